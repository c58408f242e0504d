/*
 * Lets the user pick an existing person or create one, with controls placed at fixed coordinates.
 * A search calls PersonAPI for up to 50 matches and removes excluded keys. Choosing a row by
 * double-click or Select, or adding a new person through PersonAPI, sets Fk_Person and closes with
 * OK. Failures show a dialog and keep the form open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WelraRix.App.Components;
using WelraRix.App.Session;
using WelraRix.Components.Classes;
using WelraRix.InternalAPI;
using WelraRix.Server.Database.BusinessObjects;

namespace WelraRix.App.Forms.Person
{
    /// <summary>
    /// Picks a person: the user searches by name, e-mail or phone and chooses one of the people
    /// found, or types the name of a new person and adds it. Fk_Person holds the person after OK.
    /// People whose key is in the list given to ShowAsDialogue are left out of the results.
    /// </summary>
    public class AddPersonForm : PopupForm2
    {
        /// <summary>
        /// Uses the session's shared HTTP client for both searching and adding.
        /// </summary>
        private readonly PersonAPI _PersonAPI = new PersonAPI(App_Session.HttpClientApi);
        /// <summary>
        /// Filled by ShowAsDialogue and read by SearchAsync when filtering results.
        /// </summary>
        private readonly List<int> _Excluded = new List<int>();

        private readonly TextEdit txtSearch = new TextEdit();
        private readonly SimpleButton btnSearch = new SimpleButton();
        private readonly ListBox lstResults = new ListBox();
        private readonly TextEdit txtFirstName = new TextEdit();
        private readonly TextEdit txtLastName = new TextEdit();
        private readonly TextEdit txtEmail = new TextEdit();
        private readonly TextEdit txtPhone = new TextEdit();
        private readonly SimpleButton btnAddNew = new SimpleButton();
        private readonly SimpleButton btnSelect = new SimpleButton();
        private readonly SimpleButton btnCancel = new SimpleButton();

        public AddPersonForm() : this("Select", "")
        {
        }

        /// <summary>
        /// The mode prefixes the title, so "Select" gives "Select a person"; searchText prefills
        /// the search box.
        /// </summary>
        public AddPersonForm(string mode, string searchText = "")
        {
            this.Text = mode + " a person";
            this.ClientSize = new Size(460, 430);

            AddLabel("Find (name, e-mail or phone)", 12, 12);
            Place(txtSearch, "txtSearch", 12, 32, 340);
            txtSearch.Text = searchText ?? "";
            // Handled stops the Enter key from being processed further once it starts a search.
            txtSearch.KeyDown += async (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; await SearchAsync(); } };
            Place(btnSearch, "btnSearch", 360, 30, 88, "Search");
            btnSearch.Click += async (s, e) => await SearchAsync();

            lstResults.Name = "lstResults";
            lstResults.Location = new Point(12, 62);
            lstResults.Size = new Size(436, 170);
            // Each result row shows its FullName property.
            lstResults.DisplayMember = "FullName";
            lstResults.DoubleClick += (s, e) => SelectFound();
            this.Controls.Add(lstResults);

            AddLabel("New person", 12, 244);
            AddLabel("First name", 12, 268);
            Place(txtFirstName, "txtFirstName", 100, 266, 348);
            AddLabel("Last name", 12, 296);
            Place(txtLastName, "txtLastName", 100, 294, 348);
            AddLabel("E-mail", 12, 324);
            Place(txtEmail, "txtEmail", 100, 322, 348);
            AddLabel("Phone", 12, 352);
            Place(txtPhone, "txtPhone", 100, 350, 348);

            Place(btnAddNew, "btnAddNew", 12, 390, 110, "Add new");
            btnAddNew.Click += async (s, e) => await AddNewAsync();
            Place(btnSelect, "btnSelect", 262, 390, 90, "Select");
            btnSelect.Click += (s, e) => SelectFound();
            Place(btnCancel, "btnCancel", 358, 390, 90, "Cancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            // Escape and the Cancel button both close the form with Cancel, leaving Fk_Person
            // unchanged.
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// Stays 0 unless a person is selected or added.
        /// </summary>
        public int Fk_Person { get; private set; }

        /// <summary>
        /// Shows the picker modally; the people whose keys are in exclude are not offered.
        /// </summary>
        public Task ShowAsDialogue(List<int> exclude = null)
        {
            // Clearing first keeps exclusions from an earlier call out of this one.
            _Excluded.Clear();
            if (exclude != null)
                _Excluded.AddRange(exclude);
            // With prefilled text, the search runs once the form is on screen.
            if (!string.IsNullOrWhiteSpace(txtSearch.Text))
                this.Shown += async (s, e) => await SearchAsync();
            base.ShowAsDialogue();
            // The returned task is already complete, so awaiting it adds no wait beyond the base
            // call.
            return Task.FromResult(0);
        }

        private async Task SearchAsync()
        {
            string text = (txtSearch.Text ?? "").Trim();
            // An empty or blank box gives a warning and makes no API call.
            if (text.Length == 0)
            {
                NxDialogExtra.Exclamation(this, "Please type part of a name, e-mail or phone number to search for.", "Find a person");
                return;
            }
            try
            {
                var found = await _PersonAPI.Get_Search(text, 50);
                // A null reply shows an empty list; excluded people are removed locally, so fewer
                // than 50 rows may appear.
                lstResults.DataSource = (found ?? new List<PersonBO.Search>()).Where(p => !_Excluded.Contains(p.Fk_Person)).ToList();
            }
            catch (Exception ex)
            {
                // On failure the message is shown and the previous results stay in the list.
                NxDialogExtra.Critical(this, ex.Message, "Find a person");
            }
        }

        private void SelectFound()
        {
            var person = lstResults.SelectedItem as PersonBO.Search;
            // Nothing selected means nothing to return, so the form stays open.
            if (person == null)
            {
                NxDialogExtra.Exclamation(this, "Please search for and select a person first.", "Select a person");
                return;
            }
            Fk_Person = person.Fk_Person;
            DialogResult = DialogResult.OK;
        }

        private async Task AddNewAsync()
        {
            string firstName = (txtFirstName.Text ?? "").Trim();
            string lastName = (txtLastName.Text ?? "").Trim();
            // Both names are required after trimming; e-mail and phone may be empty.
            if (firstName.Length == 0 || lastName.Length == 0)
            {
                NxDialogExtra.Exclamation(this, "Please enter the new person's first and last name.", "Add a person");
                return;
            }
            try
            {
                var result = await _PersonAPI.Put_New(new PersonBO.Person
                {
                    FirstName = firstName,
                    LastName = lastName,
                    Email = (txtEmail.Text ?? "").Trim(),
                    PhoneMobile = (txtPhone.Text ?? "").Trim(),
                    Active = true,
                });
                // A missing reply or a key of 0 means the person was not created. The shown text
                // prefers _Message, then Message, then a fixed sentence.
                if (result == null || result.Fk_Person == 0)
                {
                    NxDialogExtra.Critical(this, result?._Message ?? result?.Message ?? "The person was not added.", "Add a person");
                    return;
                }
                Fk_Person = result.Fk_Person;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                NxDialogExtra.Critical(this, ex.Message, "Add a person");
            }
        }

        private void AddLabel(string text, int x, int y)
        {
            // The label sits 3 pixels lower than an editor at the same y.
            this.Controls.Add(new Label { Text = text, Location = new Point(x, y + 3), AutoSize = true });
        }

        private void Place(Control control, string name, int x, int y, int width, string text = null)
        {
            control.Name = name;
            control.Location = new Point(x, y);
            control.Width = width;
            // Text is set only when given, so editors placed without it keep their content.
            if (text != null)
                control.Text = text;
            this.Controls.Add(control);
        }
    }
}
