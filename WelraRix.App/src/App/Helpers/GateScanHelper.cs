/*
 * Runs gate scans against the server and reports the outcome in dialogs, either for one scan or
 * for a batch of sale items. Both public methods go through CheckSingleGateScan, which sends one
 * request per scan and returns the reply's texts plus a failed flag. The batch method turns each
 * item's key into scan data, sorts the items into passed and failed lists, and builds one combined
 * dialog from them.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.DTO.Application;
using WelraRix.DTO.Public;


namespace WelraRix.App.Helpers
{
    public class GateScanHelper
    {
        /// <summary>
        /// Checks multiple scans (eg Admission sheets which are usually printed per universe, not per ticket.) 
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="pk_PosTransaction"></param>
        /// <param name="scanItems"></param>
        /// <param name="showSuccess"></param>
        public void CheckMultipleAdmissionTickets(System.Windows.Forms.IWin32Window owner, List<Data.POS.PosTransactionObj.Item> scanItems, int pk_PosTransaction, bool showSuccess)
        {
            var failures = new List<Result>();
            var successes = new List<Result>();
            foreach (var scanItem in scanItems)
            {
                // Each item is scanned by its own key, so an item with key 1234 sends "pti=1234";
                // one server request is made per item.
                var scanData = $"pti={scanItem.Pk_PosTransItem}";

                // CheckSingleGateScan returns true when the scan failed (an error or warning came
                // back), so a failed scan is added to failures and a passed one to successes.
                if (CheckSingleGateScan(scanData, out var messages, out var deviceName, out var pk_ItemUsage))
                {
                    // The device name and item usage id returned by the scan are not used in the
                    // batch report; only the joined message text is kept per item.
                    failures.Add(new Result
                    {
                        Pk_PosTransItem = scanItem.Pk_PosTransItem,
                        Message = messages.Join(Environment.NewLine, true)
                    });
                }
                else
                {
                    successes.Add(new Result
                    {
                        Pk_PosTransItem = scanItem.Pk_PosTransItem,
                        Message = messages.Join(Environment.NewLine, true)
                    });
                }
            }

            // Display one message for each group of pti ids that failed
            if (failures.Any())
            {
                // Grouping on the joined text puts items with identical messages on one line: if
                // items 10 and 11 both fail with the same error, a single FAILURE entry lists #10,
                // #11.
                var allFailures = failures.GroupBy(p => p.Message).ToList();
                var msgs = new List<string>();

                // Display one message for the set that succeeded
                if (successes.Any())
                {
                    string successfulPtisList = successes.Select(p => "#" + p.Pk_PosTransItem).ToList().ToCSV();
                    msgs.Add($"<b>SUCCESS</b>:{successes.Count} Tickets scanned OK ({successfulPtisList}){Environment.NewLine}------------------------------------------------------------------{Environment.NewLine}");
                }
                foreach (var messageGroup in allFailures)
                {
                    string ptiList = messageGroup.Select(p => "#" + p.Pk_PosTransItem).ToList().ToCSV();
                    msgs.Add($"<b>FAILURE</b>:{messageGroup.Key} (Ticket:{ptiList}){Environment.NewLine}------------------------------------------------------------------{Environment.NewLine}");
                }

                var msg = msgs.Join(Environment.NewLine, true);
                NxDialogExtra.Critical(owner, msg, $"Total {scanItems.Count} Tickets for Sale #{pk_PosTransaction}. <b>{failures.Count()}</b> scans <b>FAILED</b>. <b>{successes.Count()}</b> scans <b>SUCCEEDED</b>.");
                // Returning here keeps the success dialog from following a failure report, even
                // when showSuccess is true.
                return;
            }

            // An empty item list also reaches this point with no failures, so an empty batch with
            // showSuccess reports all scans successful.
            if (showSuccess)
            {
                NxDialogExtra.Success(owner, "Success!", "All scans were <b>SUCCESSFUL</b>");
            }
        }

        /// <summary>
        /// Sends one scan with this machine's till name as the device and gathers the reply's
        /// Message, Warning and Error texts in that order. Returns true when an Error or Warning
        /// came back, so a reply with only a Message counts as passed. Duplicates are removed, so a
        /// Warning equal to the Error appears once.
        /// </summary>
        private bool CheckSingleGateScan(string scanData, out List<string> results, out string deviceName, out int? pk_ItemUsage)
        {
            results = new List<string>();
            var request = new GateScanDTO
            {
                ScanData = scanData,
                DeviceName = App.Session.SettingsMachine.TillName
            };

            var reply = (GateScanDTO)App.Communication.DoAppRequest(request, AppRoutes.Application_CheckGateScan, true, false, 0).ResponseDTO;
            if (reply.Message.HasValue())
            {
                results.Add(reply.Message);
            }
            if (reply.Warning.HasValue())
            {
                results.Add(reply.Warning);
            }
            if (reply.Error.HasValue())
            {
                results.Add(reply.Error);
            }

            var failed = reply.Error.HasValue() || reply.Warning.HasValue();
            deviceName = reply.DeviceName;
            pk_ItemUsage = reply.Pk_ItemUsage;
            results = results.Distinct().ToList();
            return failed;
        }

        /// <summary>
        /// Check a single scan and display results
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="scanData"></param>
        /// <param name="showSuccess"></param>
        public void CheckGateScan(System.Windows.Forms.IWin32Window owner, string scanData, bool showSuccess)
        {
            var failed = CheckSingleGateScan(scanData, out var messages, out string deviceName, out int? pk_ItemUsage);

            // On failure the texts get three blank lines and a further-information block with the
            // device name from the reply and the scan data that was sent.
            if (failed)
            {
                messages.Add("");
                messages.Add("");
                messages.Add("");
                messages.Add("-----------------------Further Information------------------------------");
                messages.Add($"Device: {deviceName}");
                messages.Add($"Scan Data: {scanData}");
                // pk_ItemUsage is nullable, so a null id compares false here and the line is left
                // out, as is an id of 0.
                if (pk_ItemUsage > 0)
                {
                    messages.Add($"Item Usage ID: {pk_ItemUsage}");
                }
            }

            var msg = messages.Join(Environment.NewLine, true);
            if(failed)
            {
                NxDialogExtra.Critical(owner, msg, $"The scan <b>FAILED</b>");
                return;
            }
            // A passing scan shows a dialog only when showSuccess is set; its body is the server's
            // texts, which may be empty.
            if(showSuccess)
            {
                NxDialogExtra.Success(owner, msg, $"The scan was <b>SUCCESSFUL</b>");
            }            
        }

        /// <summary>
        /// Pairs a sale item key with its joined scan messages; the message text serves as the
        /// grouping key in the batch report.
        /// </summary>
        private class Result
        {
            public int Pk_PosTransItem { get; set; }
            public string Message { get; set; }
        }
    }
}
