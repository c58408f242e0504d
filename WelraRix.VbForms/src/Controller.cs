using WelraRix.Components.GUI;
using WelraRix.Data;
using System;

namespace WelraRix.VbForms
{
    /// <summary>
    /// Entry points host the application calls; only logon, disposal, the option analysis data, the record set raw data and
    /// the screen-ID FormExecute return normally, the rest throw NotImplementedException.
    /// </summary>
    public class Controller : IDisposable
    {
        /// <summary>
        /// Never raised by this class, so subscribers receive no UI-enabled notifications.
        /// </summary>
        public event ClientLogicInRequestEventHandler ClientLogicInRequest;

        public object MdiParentForm { get; set; }
        public string LogonResult { get; set; }

        public void AbortRequest()
        {
            throw new NotImplementedException();
        }

        public string DbFilePath()
        {
            throw new NotImplementedException();
        }

        public void Dispose()
        {

        }

        public void FormExecute(FormEx pForm, string pSourceScreen, string pParameterType, ref object rParameters)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Does nothing for any screen ID, unlike the string-keyed overload, so callers continue
        /// without an exception.
        /// </summary>
        public void FormExecute(FormEx pForm, int screenID)
        {

        }

        public void NotifyListener(FormEx pForm, string pKey, string pSourceScreen, ref object pData)
        {
            throw new NotImplementedException();
        }

        public FormEx ShowForm(string screenKey, string ibisProgCode, int sysMenuID, bool showAsMDIChild = true)
        {
            // The message box is shown before the throw, so the user sees which screen key failed
            // even if the caller catches the exception.
            System.Windows.Forms.MessageBox.Show("Using WelraRix.Forms.Stub, VB6 forms not implemented. " + screenKey);
            throw new NotImplementedException();
        }

        public void SynchroniseDb()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Every argument is ignored; the session returned is freshly constructed with default
        /// values.
        /// </summary>
        public UserSessionData LogonInitialiseNx(object pParentForm, string pSvrCode, object nxEngine, object appUserData, string settingsPathMaster, string settingsPath, bool IsTerminalServer)
        {
            return new UserSessionData();
        }

        /// <summary>
        /// The items as the raw data of a record set (NxData.RawData) that a VB6 screen reads: a
        /// column for each "Name;Type" of the field list (NxData's type codes, L a whole number as
        /// N), a row for each item with the value of its property of that name (none left empty).
        /// </summary>
        public object BuildDatasetRawData(string fields, object obj)
        {
            var data = new WelraRix.VB.Comms.NxData();
            var names = new System.Collections.Generic.List<string>();
            foreach (string field in fields.Split(','))
            {
                string[] parts = field.Split(';');
                string type = parts.Length > 1 ? parts[1].Trim().ToUpper() : "S";
                names.Add(parts[0].Trim());
                data.AddField(parts[0].Trim(), type == "L" ? "N" : type);
            }
            data.Name = "Items";
            foreach (object item in (System.Collections.IEnumerable)obj)
            {
                data.AddNew();
                foreach (string name in names)
                {
                    object value = item.GetType().GetProperty(name, System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)?.GetValue(item, null);
                    if (value == null)
                    {
                        continue;
                    }
                    switch (data.FieldType(name))
                    {
                        case 4:
                            data.set_FieldAsLong(name, Convert.ToInt32(value));
                            break;
                        case 8:
                            data.set_FieldAsDate(name, Convert.ToDateTime(value));
                            break;
                        case 5:
                            data.set_FieldAsCurrency(name, Convert.ToDecimal(value));
                            break;
                        case 1:
                            data.set_FieldAsBoolean(name, Convert.ToBoolean(value));
                            break;
                        default:
                            data.set_FieldAsString(name, Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                            break;
                    }
                }
            }
            return data.RawData;
        }

        /// <summary>
        /// The option analysis rows of the bookings from pStartDate to pEndDate, asked of the server.
        /// </summary>
        public System.Collections.Generic.List<View_OptionAnalysisRow> NxGetOptionAnalysisData(DateTime pStartDate, DateTime pEndDate)
        {
            string path = $"app/Analysis/OptionAnalysis?startDate={pStartDate:yyyy-MM-dd}&endDate={pEndDate:yyyy-MM-dd}";
            return System.Threading.Tasks.Task.Run(async () =>
            {
                var response = await WelraRix.App.Session.App_Session.HttpClientDbApi.GetAsync(path);
                response.EnsureSuccessStatusCode();
                return await System.Net.Http.HttpContentExtensions.ReadAsAsync<System.Collections.Generic.List<View_OptionAnalysisRow>>(response.Content);
            }).Result;
        }

        public delegate void ClientLogicInRequestEventHandler(bool uiEnabled);
    }
}
