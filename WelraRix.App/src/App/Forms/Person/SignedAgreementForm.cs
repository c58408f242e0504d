/*
 * Shows the agreements one person has signed and opens any of them as a PDF. PokeAsync takes the
 * person from the poke, fetches that person's agreements through CheckinAPI and binds them to the
 * list. Double-clicking the list or pressing Open runs OpenSelected, which fetches the chosen
 * agreement's PDF as base64, writes it to the temp folder and starts it. Both steps catch any
 * exception and show it in a critical dialog, so an error never leaves the form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Session;
using WelraRix.Components.Classes;
using WelraRix.InternalAPI;
using WelraRix.Server.Database.BusinessObjects;

namespace WelraRix.App.Forms.Person
{
    /// <summary>
    /// The agreements a person has signed. Another screen pokes it a Poke_Person; the list shows
    /// each agreement with its date and the selected one opens as the PDF the server renders.
    /// </summary>
    public class SignedAgreementForm : NxForm
    {
        public class Poke_Person
        {
            public int Fk_Person { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// One API client, built on the session's shared HttpClient, serves both the list load and
        /// the PDF fetch.
        /// </summary>
        private readonly CheckinAPI _CheckinAPI = new CheckinAPI(App_Session.HttpClientApi);
        private readonly ListBox lstAgreements = new ListBox();
        private readonly Button btnOpen = new Button();

        public SignedAgreementForm()
        {
            this.Text = "Signed agreements";
            this.ClientSize = new Size(480, 360);
            lstAgreements.Name = "lstAgreements";
            lstAgreements.Location = new Point(12, 12);
            lstAgreements.Size = new Size(456, 300);
            lstAgreements.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // The list and the button both call OpenSelected, so they act on the selected item in
            // the same way.
            lstAgreements.DoubleClick += async (s, e) => await OpenSelected();
            btnOpen.Name = "btnOpen";
            btnOpen.Text = "Open";
            btnOpen.Location = new Point(12, 322);
            btnOpen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnOpen.Click += async (s, e) => await OpenSelected();
            this.Controls.Add(lstAgreements);
            this.Controls.Add(btnOpen);
        }

        public int Fk_Person { get; private set; }

        public override async Task PokeAsync(Form sender, object data, object result)
        {
            // Any other payload, including null, is ignored, and the list and title stay as they
            // were.
            var poke = data as Poke_Person;
            if (poke == null)
                return;
            Fk_Person = poke.Fk_Person;
            this.Text = "Signed agreements - " + poke.Name;
            try
            {
                List<CheckinBO.Agreement> agreements = await _CheckinAPI.Get_AgreementsForPerson(poke.Fk_Person);
                // A null result binds an empty list, which clears the list instead of keeping the
                // previous person's agreements.
                lstAgreements.DataSource = agreements ?? new List<CheckinBO.Agreement>();
                // Each row shows the date in the general short date and time format, then two
                // spaces, then the context. Items that are not agreements keep their default text.
                lstAgreements.Format += (s, e) =>
                {
                    var agreement = e.ListItem as CheckinBO.Agreement;
                    if (agreement != null)
                        e.Value = agreement.DateAdded.ToString("g") + "  " + agreement.Context;
                };
            }
            catch (Exception ex)
            {
                NxDialogExtra.Critical(this, ex.Message, "Signed agreements");
            }
        }

        private async Task OpenSelected()
        {
            var agreement = lstAgreements.SelectedItem as CheckinBO.Agreement;
            if (agreement == null)
                return;
            try
            {
                string base64 = await _CheckinAPI.Get_Pdf_Base64(agreement.Fk_SignedAgreement);
                // The file name is keyed on the signed agreement's key, so opening the same
                // agreement again overwrites the same file rather than adding a copy.
                string file = Path.Combine(Path.GetTempPath(), $"SignedAgreement_{agreement.Fk_SignedAgreement}.pdf");
                // A null base64 string becomes an empty byte array, so an empty file is written.
                // Malformed base64 throws FormatException, which the catch below shows.
                File.WriteAllBytes(file, Convert.FromBase64String(base64 ?? ""));
                Process.Start(file);
            }
            catch (Exception ex)
            {
                NxDialogExtra.Critical(this, ex.Message, "Signed agreements");
            }
        }
    }
}
