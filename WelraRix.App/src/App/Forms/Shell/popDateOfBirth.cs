/*
 * Reads a typed date of birth in day/month/year order and accepts it only if it parses and falls
 * between 120 years before today and today. The constructor can prefill the box with a given date
 * in the same format. ShowAsDialogue opens the popup. Only ValidateInput sets Date, and only for
 * an entry that passes, so Date stays at its default after Cancel.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WelraRix.Components.Classes;

namespace WelraRix.App.Forms.Shell
{
    /// <summary>
    /// Asks for a date of birth, typed as a date; it may not be in the future nor over 120 years
    /// ago. Date holds it after OK.
    /// </summary>
    public class popDateOfBirth : popBase
    {
        private const string DateFormat = "dd/MM/yyyy";
        private readonly TextEdit txtDate;

        public popDateOfBirth(DateTime? dateOfBirth = null)
        {
            this.Text = "Date of birth";
            this.txtDate = new TextEdit();
            this.txtDate.Name = "txtDate";
            this.txtDate.Properties.NullValuePrompt = DateFormat.ToLowerInvariant();
            if (dateOfBirth.HasValue)
                this.txtDate.EditValue = dateOfBirth.Value.ToString(DateFormat, CultureInfo.InvariantCulture);
            this.SetMessage("Date of birth (" + DateFormat.ToLowerInvariant() + ")");
            this.SetEditor(this.txtDate, 200, 24);
        }

        public DateTime Date { get; private set; }

        public DialogResult ShowAsDialogue(Form owner = null)
        {
            return this.ShowOver(owner);
        }

        protected override bool ValidateInput()
        {
            DateTime date;
            string text = (this.txtDate.Text ?? string.Empty).Trim();
            // The second pattern lets the day and month drop the leading zero, so 5/3/1990 reads
            // as 5 March 1990. The invariant culture makes '/' the separator.
            if (!DateTime.TryParseExact(text, new[] { DateFormat, "d/M/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                NxDialogExtra.Exclamation(this, "Please enter the date of birth as " + DateFormat.ToLowerInvariant() + ".", this.Text);
                return false;
            }
            // The parsed date has no time of day, so today's date itself passes the first test.
            if (date > DateTime.Today || date < DateTime.Today.AddYears(-120))
            {
                NxDialogExtra.Exclamation(this, "That date of birth is not possible.", this.Text);
                return false;
            }
            this.Date = date;
            return true;
        }
    }
}
