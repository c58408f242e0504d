/*
 * Edits one resource availability in a dialog whose table of label and editor rows is built in
 * code. ShowAsDialogue copies the record's values into the editors and shows the dialog.
 * ValidateInput writes the edited values back only once a listed resource is chosen. When no
 * resource is chosen it sets a message, returns false and leaves the record untouched.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelraRix.App.Forms.Shell;
using static WelraRix.Server.Database.BusinessObjects.ResourceBO;

namespace WelraRix.App.Forms.Operations
{
    /// <summary>
    /// Edits one resource availability: which resource, when, its places, manager and note. OK
    /// writes the entries back into the ServiceResAvail shown.
    /// </summary>
    public class popServiceResAvail : popBase
    {
        private readonly TableLayoutPanel _table;
        private readonly LookUpEdit dlbResource = new LookUpEdit();
        private readonly DateEdit dateAvail = new DateEdit();
        private readonly TimeEdit timeAvail = new TimeEdit();
        private readonly SpinEdit spinMaxSpace = new SpinEdit();
        private readonly TextEdit txtManager = new TextEdit();
        private readonly TextEdit txtNote = new TextEdit();
        private readonly List<ServiceResource> _Resources;
        /// <summary>
        /// Set by ShowAsDialogue; ValidateInput writes into it, so ShowAsDialogue must come first.
        /// </summary>
        private ServiceResAvail _ServiceResAvail;

        public popServiceResAvail(List<ServiceResource> resources)
        {
            this.Text = "Resource availability";
            // A null list becomes empty, so no resource can be chosen and ValidateInput always
            // fails.
            _Resources = resources ?? new List<ServiceResource>();
            // The lookup's value is the resource key, which ValidateInput matches against the
            // list.
            dlbResource.Properties.ValueMember = nameof(ServiceResource.Fk_ServiceResource);
            dlbResource.Properties.DisplayMember = nameof(ServiceResource.ResourceName);
            dlbResource.Properties.DataSource = _Resources;

            _table = new TableLayoutPanel { ColumnCount = 2 };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow("Resource", dlbResource, "dlbResource");
            AddRow("Date", dateAvail, "dateAvail");
            AddRow("Time", timeAvail, "timeAvail");
            AddRow("Places", spinMaxSpace, "spinMaxSpace");
            AddRow("Manager", txtManager, "txtManager");
            AddRow("Note", txtNote, "txtNote");
            // Height follows the row count: six rows of 28 give 168.
            this.SetEditor(_table, 340, _table.RowCount * 28);
        }

        /// <summary>
        /// Each call appends a row at index RowCount and then increments it, so rows appear in call
        /// order, with captions in column 0 and editors in column 1.
        /// </summary>
        private void AddRow(string caption, Control editor, string name)
        {
            editor.Name = name;
            editor.Dock = DockStyle.Fill;
            _table.RowStyles.Add(new RowStyle(SizeType.Absolute, 28));
            _table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, _table.RowCount);
            _table.Controls.Add(editor, 1, _table.RowCount);
            _table.RowCount++;
        }

        public DialogResult ShowAsDialogue(ServiceResAvail serviceResAvail, Form owner = null)
        {
            _ServiceResAvail = serviceResAvail;
            // A key of 0 is shown as no selection, so the dialog cannot be accepted until a
            // resource is picked.
            dlbResource.EditValue = serviceResAvail.Fk_ServiceResource == 0 ? (object)null : serviceResAvail.Fk_ServiceResource;
            dateAvail.DateTime = serviceResAvail.DateTime.Date;
            // Only the time of day from this editor is used when saving.
            timeAvail.Time = serviceResAvail.DateTime;
            spinMaxSpace.Value = serviceResAvail.MaxSpace;
            txtManager.EditValue = serviceResAvail.Manager;
            txtNote.EditValue = serviceResAvail.Note;
            return this.ShowOver(owner);
        }

        protected override bool ValidateInput()
        {
            // Equals compares the boxed key with the lookup value by value; null matches no
            // resource.
            var resource = _Resources.FirstOrDefault(p => Equals(p.Fk_ServiceResource, dlbResource.EditValue));
            if (resource == null)
            {
                this.SetMessage("Select a resource.");
                return false;
            }
            _ServiceResAvail.Fk_ServiceResource = resource.Fk_ServiceResource;
            _ServiceResAvail.ResourceName = resource.ResourceName;
            _ServiceResAvail.Group = resource.Group;
            // The date editor's day at midnight plus a time of 14:30 gives that day at 14:30.
            _ServiceResAvail.DateTime = dateAvail.DateTime.Date + timeAvail.Time.TimeOfDay;
            // The cast drops any fraction, so 3.7 becomes 3.
            _ServiceResAvail.MaxSpace = (int)spinMaxSpace.Value;
            _ServiceResAvail.Manager = txtManager.Text;
            _ServiceResAvail.Note = txtNote.Text;
            return true;
        }
    }
}
