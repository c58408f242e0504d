/*
 * Shows one person in a popup with two tabs: a read-only grid bound to the person record, and a
 * Details grid whose rows are built at runtime from the person's detail entries, captioned from a
 * list of questions. ShowAsDialogue stores the person key before opening the dialog modally, and
 * the Shown handler reads that stored key, so the key must be set before the form is shown.
 */
using DevExpress.XtraEditors;
using static WelraRix.Server.Database.BusinessObjects.PersonBO;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelraRix.InternalAPI;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid.Rows;

namespace WelraRix.App.Forms.Aviation
{
    public partial class popPerson : WelraRix.App.Components.PopupForm2
    {
        PersonAPI _PersonAPI = new PersonAPI(App_Session.HttpClientApi);

        /// <summary>
        /// Person key read by PopPerson_Shown; stays 0 unless ShowAsDialogue sets it first.
        /// </summary>
        int _Fk_Person;
        public popPerson()
        {
            InitializeComponent();
            TabGroup.SelectedTabPage = layoutControlGroup2;
            this.Shown += PopPerson_Shown;
        }

        public void ShowAsDialogue(int fk_Person)
        {
            _Fk_Person = fk_Person;
            this.ShowDialog(App.Forms.MdiParent);
        }

        /// <summary>
        /// Runs after the form is visible, so the dialog opens empty and fills once the three
        /// awaited calls return in sequence. Any exception while loading is caught and shown
        /// in a message box.
        /// </summary>
        private async void PopPerson_Shown(object sender, EventArgs e)
        {
            try
            {
                var _Person = await _PersonAPI.Get_Person(_Fk_Person);
                var _PersonDetails = await _PersonAPI.Get_Details(_Fk_Person);
                var _PersonQuestions = await _PersonAPI.Get_Questions();

                PersonBS.DataSource = _Person;


                // Removes the placeholder rows from the designer, so the grid holds only detail
                // rows, ordered by Code.
                DetailVGrid.Rows.Clear();
                foreach (var dtl in _PersonDetails.OrderBy(p=>p.Code))
                {
                    var row = new EditorRow();
                    row.Name = $"rowDetail{dtl.Code}";
                    // A detail with no matching question keeps an unset caption.
                    var question = _PersonQuestions.Where(p => p.Code._SameTim(dtl.Code)).FirstOrDefault();
                    if(question != null)
                    {
                        row.Properties.Caption = StringEx.FirstWithValue(question.Question, dtl.Code);
                    }
                    // Values that pass IsIsoDate are reformatted with the same pattern the
                    // designer gives the DateTimeAdded row; all other values are shown as-is.
                    if (dtl.Value.IsIsoDate())
                    {
                        var date = DateTime.Parse(dtl.Value);
                        row.Properties.Value = date.ToString("ddd d MMM yyyy");
                    }
                    else
                    {
                        row.Properties.Value = dtl.Value;
                    }
                    if(dtl.Alert)
                    {
                        row.AppearanceCell.BackColor = Color.LightSalmon;
                        // The back colour takes effect only when UseBackColor is set alongside it.
                        row.AppearanceCell.Options.UseBackColor = true;
                    }
                    row.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    DetailVGrid.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, "Person not loaded");
            }
        }

        private void PersonVGrid_Click(object sender, EventArgs e)
        {

        }
    }
}
