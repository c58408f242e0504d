/*
 * Edits the text of one day note and saves it on the server when OK is pressed. ShowAsDialogue
 * stores the note and shows its date and current text. ValidateInput rejects blank text, copies
 * the text and the current user onto the note, then saves it and stores the key the server
 * returns.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Session;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.ItineraryBO;

namespace WelraRix.App.Forms.Service
{
    /// <summary>
    /// Writes or changes a note for a day; OK saves it on the server.
    /// </summary>
    public class popDayNote : popBase
    {
        private readonly ItineraryAPI _ItineraryAPI = new ItineraryAPI(App_Session.HttpClientApi);
        private readonly MemoEdit txtNote = new MemoEdit { Name = "txtNote" };
        private DayNote _DayNote;

        public popDayNote()
        {
            this.Text = "Day note";
            this.SetEditor(this.txtNote, 360, 120);
        }

        public DialogResult ShowAsDialogue(DayNote dayNote, Form owner = null)
        {
            _DayNote = dayNote;
            // The note's own date is shown so the user can see which day is being written for.
            this.SetMessage($"Note for {dayNote.DateTime:dddd d MMMM yyyy}");
            txtNote.EditValue = dayNote.Note;
            return this.ShowOver(owner);
        }

        protected override bool ValidateInput()
        {
            if (string.IsNullOrWhiteSpace(txtNote.Text))
            {
                this.SetMessage("Write the note.");
                return false;
            }
            _DayNote.Note = txtNote.Text;
            // These are set before the save, so the note object holds the new text and user even
            // when the save fails.
            _DayNote.UserCode = App.CurrentUserCode;
            try
            {
                // The async API call runs on a pool thread, and the UI thread waits for its
                // result. The returned key is stored on the note, so a new note gets its key here.
                _DayNote.Fk_DayNote = System.Threading.Tasks.Task.Run(() => _ItineraryAPI.Put_DayNote(_DayNote)).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                // The innermost exception's message is shown, and the popup stays on validation
                // failure.
                this.SetMessage(ex.GetBaseException().Message);
                return false;
            }
            return true;
        }
    }
}
