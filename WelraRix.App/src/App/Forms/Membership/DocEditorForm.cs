/*
 * Lets the user pick a document template and e-mail it to a set of person memberships, while a
 * read-only grid shows the merge data the server returns for them. Another form supplies the
 * membership keys through PokeAsync with a Poke_Membership payload, and any other payload is
 * ignored. PokeAsync stores the keys and then loads the template names and the merge data.
 * SendAsync later reads those stored keys and the selected template, so sending before any
 * accepted poke finds no keys and only warns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Session;
using WelraRix.Components.Classes;
using WelraRix.InternalAPI;
using WelraRix.Server.Database.BusinessObjects;

namespace WelraRix.App.Forms.Document
{
    /// <summary>
    /// Mail merge for memberships: another screen pokes it the memberships (Poke_Membership); the
    /// screen shows their merge data and the document templates, and sends the chosen template to
    /// each membership by e-mail through the server.
    /// </summary>
    public class DocEditorForm : NxForm
    {
        public class Poke_Membership
        {
            public List<int> Fk_PersonMemberships { get; set; }
        }

        private readonly DocumentAPI _DocumentAPI = new DocumentAPI(App_Session.HttpClientApi);
        private readonly ComboBox cboTemplate = new ComboBox();
        private readonly DataGridView gridData = new DataGridView();
        private readonly Button btnSend = new Button();
        /// <summary>
        /// Holds the keys from the last accepted poke. It starts empty and is never set to null, so
        /// the Any check in SendAsync is always safe to call.
        /// </summary>
        private List<int> _Fk_PersonMemberships = new List<int>();

        public DocEditorForm()
        {
            this.Text = "Documents";
            this.ClientSize = new Size(640, 420);
            cboTemplate.Name = "cboTemplate";
            cboTemplate.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTemplate.Location = new Point(12, 12);
            cboTemplate.Width = 300;
            btnSend.Name = "btnSend";
            btnSend.Text = "Send e-mail";
            btnSend.Location = new Point(320, 11);
            btnSend.Width = 100;
            btnSend.Click += async (s, e) => await SendAsync();
            gridData.Name = "gridData";
            gridData.Location = new Point(12, 44);
            gridData.Size = new Size(616, 364);
            gridData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridData.ReadOnly = true;
            gridData.AllowUserToAddRows = false;
            this.Controls.AddRange(new Control[] { cboTemplate, btnSend, gridData });
        }

        public override async Task PokeAsync(Form sender, object data, object result)
        {
            var poke = data as Poke_Membership;
            if (poke == null)
                return;
            // A null key list becomes empty, so the grid query gets an empty string and sending is
            // refused.
            _Fk_PersonMemberships = poke.Fk_PersonMemberships ?? new List<int>();
            try
            {
                // A null template list is swapped for an empty one, so the combo box is bound to
                // no items.
                cboTemplate.DataSource = await _DocumentAPI.Get_TemplateNames() ?? new List<DocumentBO.ListItem>();
                // The keys go to the server as one comma-separated string, so keys 3 and 8 are
                // sent as "3,8".
                gridData.DataSource = await _DocumentAPI.Get_MembershipData(string.Join(",", _Fk_PersonMemberships));
            }
            catch (Exception ex)
            {
                // The keys stored above stay in place even when either load fails, so a later send
                // still targets them.
                NxDialogExtra.Critical(this, ex.Message, this.Text);
            }
        }

        private async Task SendAsync()
        {
            var template = cboTemplate.SelectedItem as DocumentBO.ListItem;
            if (template == null || !_Fk_PersonMemberships.Any())
            {
                NxDialogExtra.Exclamation(this, "Please choose a template; there must be at least one membership to send to.", this.Text);
                return;
            }
            try
            {
                // Each membership is posted in turn and awaited before the next. If one post
                // fails, the catch shows the error, the posts already made stand, and the rest are
                // skipped.
                foreach (int fk_PersonMembership in _Fk_PersonMemberships)
                {
                    await _DocumentAPI.Post_PersonMembershipGeneral(fk_PersonMembership, template.Key);
                }
                // The count is of keys, so a key listed twice is posted twice and counted twice.
                NxDialogExtra.Info(this, $"'{template.Value}' was sent to {_Fk_PersonMemberships.Count} membership(s).", this.Text);
            }
            catch (Exception ex)
            {
                NxDialogExtra.Critical(this, ex.Message, this.Text);
            }
        }
    }
}
