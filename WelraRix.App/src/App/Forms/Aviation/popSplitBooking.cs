/*
 * Lets the user tick travellers on a list the caller owns. The grid edits each BookingPerson's
 * Selected flag directly, so after an OK close the caller reads the choices from its own list.
 * Closing with Cancel or Esc does not undo ticks already committed to the objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WelraRix.App.Components;
using static WelraRix.Server.Database.BusinessObjects.AviationBO;

namespace WelraRix.App.Forms.Aviation
{
    /// <summary>
    /// Picks the travellers who move to a new booking: each ticked row has Selected set on the
    /// caller's BookingPerson; OK closes with DialogResult.OK.
    /// </summary>
    public class popSplitBooking : PopupForm2
    {
        private readonly DataGridView PeopleGrid = new DataGridView();
        /// <summary>
        /// The Split button has no DialogResult of its own. The form closes only when
        /// OkButton_Click sets OK after committing the grid edit.
        /// </summary>
        private readonly Button OkButton = new Button { Text = "Split", DialogResult = DialogResult.None };
        private readonly Button CancelBtn = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        private List<BookingPerson> _People;

        public popSplitBooking()
        {
            Text = "Split booking: tick the people for the new booking";
            Width = 520;
            Height = 400;
            PeopleGrid.Dock = DockStyle.Fill;
            PeopleGrid.AutoGenerateColumns = false;
            PeopleGrid.AllowUserToAddRows = false;
            PeopleGrid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = nameof(BookingPerson.Selected), HeaderText = "Move", Width = 50 });
            PeopleGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(BookingPerson.PersonName), HeaderText = "Name", ReadOnly = true, Width = 220 });
            PeopleGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(BookingPerson.OptionCode), HeaderText = "Option", ReadOnly = true, Width = 150 });
            // Right-to-left flow puts the first added button, Cancel, at the far right, with Split
            // to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(CancelBtn);
            buttons.Controls.Add(OkButton);
            Controls.Add(PeopleGrid);
            Controls.Add(buttons);
            CancelButton = CancelBtn;
            OkButton.Click += OkButton_Click;
        }

        public void ShowAsDialogue(List<BookingPerson> people)
        {
            _People = people;
            // Every flag is cleared before binding, so ticks left from an earlier use of the same
            // list never reappear. The people list must not be null.
            _People.ForEach(p => p.Selected = false);
            PeopleGrid.DataSource = new BindingSource { DataSource = _People };
            ShowAsDialogue();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // A checkbox click stays in edit mode until the cell is left, so EndEdit pushes the
            // last tick into Selected before the result is set.
            PeopleGrid.EndEdit();
            DialogResult = DialogResult.OK;
        }
    }
}
