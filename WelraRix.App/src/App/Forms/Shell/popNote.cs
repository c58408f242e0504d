using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Shell
{
    /// <summary>
    /// Edits a free-text note; Note holds the text after OK.
    /// </summary>
    public class popNote : popBase
    {
        private readonly MemoEdit txtNote;

        public popNote()
        {
            this.Text = "Note";
            this.txtNote = new MemoEdit();
            this.txtNote.Name = "txtNote";
            this.SetEditor(this.txtNote, 380, 150);
            // Enter starts a new line in the note rather than pressing OK.
            this.AcceptButton = null;
        }

        public string Note
        {
            get { return this.txtNote.Text; }
        }

        public DialogResult ShowAsDialog(string note, string caption = "Note", Form owner = null)
        {
            this.Text = caption ?? "Note";
            this.txtNote.EditValue = note;
            return this.ShowOver(owner);
        }
    }
}
