/*
 * Lets the user pick staff for a list of required person slots, checking each slot's required
 * certificates. ShowAsDialogue keeps only staff who are at work and loads them, along with the
 * slots, into the two binding sources. The focused slot in the upper grid drives the styling of
 * the staff grid: staff missing any certificate the slot needs are greyed out. Clicking a staff
 * row fills the focused slot and moves to the next one. After the last slot, the form sets
 * DialogResult to OK only if no staff member fills two slots.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WelraRix.App.Components;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using static WelraRix.Server.Database.BusinessObjects.AviationBO;

namespace WelraRix.App.Forms.Aviation
{

    public partial class popSelectStaff : PopupForm2
    {
        public popSelectStaff(
        )
        {
            InitializeComponent();

            // The views exist only after InitializeComponent, so the handlers are attached here.
            StaffGridView.MouseDown += StaffGridView_MouseDown;
            StaffGridView.RowCellStyle += StaffGridView_RowCellStyle;
            PersonGroupGridView.FocusedRowChanged += PersonGroupGridView_FocusedRowChanged;
        }

        private void StaffGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {


            var view = sender as GridView;

            // This runs for every cell drawn, so the certificate check repeats per cell of each
            // visible staff row.
            var staff = view.GetRow(e.RowHandle) as Staff;

            if (staff != null)
            {

                // Eligibility depends on the focused slot, which is why a change of focus
                // refreshes this grid.
                var personDetail = PersonGroupGridView.GetFocusedRow() as PersonDetail;

                if (personDetail != null)
                {
                    var missingCerts = GetMissingCerts(staff, personDetail);

                    if (missingCerts.HasValue())
                    {
                        e.Appearance.ForeColor = Color.Gray;
                    }
                    else if (e.Column == colPublicName1)
                    {
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                }
             

            }
        }

        /// <summary>
        /// Returns the slot's required certificates that the staff member's Certifications list
        /// lacks, joined with ", ". It returns null when nothing is missing. For example, required
        /// "A,B" against certifications "B" gives "A".
        /// </summary>
        private string GetMissingCerts(Staff staff, PersonDetail personDetail)
        {

            string result = null;

            var requiredCerts = personDetail.CertsRequired.SplitCsv(false);

            foreach (string cert in requiredCerts)
            {                    
                if (!staff.Certifications.InCsvList(cert))
                {
                    result = result._Append(cert, ", ");
                }
            }

            return result;
        }

        private void PersonGroupGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Forces every staff row to be restyled against the newly focused slot's certificates.
            StaffGridView.RefreshData();
        }

        private void StaffGridView_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            // A click outside any data row gives no Staff, so the check below just ignores it.
            GridHitInfo info = view.CalcHitInfo(e.Location);

            Staff staff = view.GetRow(info.RowHandle) as Staff;

            PersonDetail personDetail = PersonGroupGridView.GetFocusedRow() as PersonDetail;

            if (staff == null | personDetail == null) return;

            string missingCerts = GetMissingCerts(staff, personDetail);

            if (missingCerts._HasValue())
            {

                var message = $"Staff member '{staff.PublicName}' can not be used.\r\n\r\n Missing the certificate: {missingCerts}";

                NxDialog.Critical(this, message, "Can't use staff person");
                return;
            }

            // Writes straight into the PersonDetail held in the slot list, so CheckAllocationOK
            // sees the change.
            personDetail.PersonName = staff.PublicName;
            personDetail.Fk_Staff = staff.Fk_Staff;

            // move to next person
            if (PersonGroupGridView.RowCount == PersonGroupGridView.FocusedRowHandle + 1)
            {

                // this is the last one
                if (CheckAllocationOK())
                {
                    // Reached only once the focused slot is the last row and no staff member fills
                    // two slots.
                    DialogResult = DialogResult.OK;

                }
             

            }
            else
            {
                // Moving focus raises FocusedRowChanged, which restyles the staff grid for the
                // next slot.
                PersonGroupGridView.FocusedRowHandle = PersonGroupGridView.FocusedRowHandle + 1;
            }
        }

        public void ShowAsDialogue(List<Staff> staff, List<PersonDetail> personDetails)

        {

            var staffAtWork = (from p in staff where p.AtWork select p).ToList();

            var staffFinal = (from p in staffAtWork orderby p.PublicName select p).ToList();

            StaffBS.DataSource = staffFinal;

            StaffRequiredBS.DataSource = personDetails;
           

            ShowAsDialogue();
        }

        private bool CheckAllocationOK()
        {
            // Groups every slot by Fk_Staff and fails if any value appears in two or more slots.
            var staffAllocatedTwice = (from p in (StaffRequiredBS.DataSource as List<PersonDetail>) group p by p.Fk_Staff into q where q.Count() >= 2 select q).Any();

            if (staffAllocatedTwice)
            {

               
               
                        NxDialogExtra.Critical(this, "You have allocated the same staff person to two different options", "Invalid staff allocation");
                        return false;
                    }

            return true;
        }
    }

}
