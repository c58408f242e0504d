/*
 * Fills in a new service run chosen by the user. The constructor builds three labelled rows:
 * service, time and places. ShowAsDialogue takes the ServiceAvail to fill and preloads its time
 * and places. ValidateInput checks the choices and only then writes the service, the time of day,
 * the places and the edit flag into that same object. ShowAsDialogue must be called before
 * ValidateInput, because ValidateInput writes into the object that ShowAsDialogue stored.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelraRix.App.Forms.Shell;
using static WelraRix.Server.Database.BusinessObjects.ServiceBO;

namespace WelraRix.App.Forms.Service
{
    /// <summary>
    /// Adds a run of a service: which service, its time and places. OK writes them into the
    /// ServiceAvail shown (its date stays as the caller set it).
    /// </summary>
    public class popAddServiceAvail : popBase
    {
        private readonly TableLayoutPanel _table;
        private readonly LookUpEdit dlbService = new LookUpEdit();
        private readonly TimeEdit timeService = new TimeEdit();
        private readonly SpinEdit spinMaxPlaces = new SpinEdit();
        /// <summary>
        /// The full list, inactive services included. Lookups in ValidateInput search this list.
        /// </summary>
        private readonly List<WelraRix.Server.Database.BusinessObjects.ServiceBO.Service> _Services;
        private ServiceAvail _ServiceAvail;

        public popAddServiceAvail(List<WelraRix.Server.Database.BusinessObjects.ServiceBO.Service> services)
        {
            this.Text = "Add service";
            // A null list becomes an empty one, so the lookup shows no services and validation
            // always fails on the service row.
            _Services = services ?? new List<WelraRix.Server.Database.BusinessObjects.ServiceBO.Service>();
            dlbService.Properties.ValueMember = "Fk_Service";
            dlbService.Properties.DisplayMember = "FullName";
            // Only active services are offered for selection.
            dlbService.Properties.DataSource = _Services.Where(p => p.Active).ToList();

            _table = new TableLayoutPanel { ColumnCount = 2 };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow("Service", dlbService, "dlbService");
            AddRow("Time", timeService, "timeService");
            AddRow("Places", spinMaxPlaces, "spinMaxPlaces");
            // The height follows the row count: three rows of 28 give 84.
            this.SetEditor(_table, 340, _table.RowCount * 28);
        }

        private void AddRow(string caption, Control editor, string name)
        {
            editor.Name = name;
            editor.Dock = DockStyle.Fill;
            _table.RowStyles.Add(new RowStyle(SizeType.Absolute, 28));
            // RowCount is used as the index of the next free row before it is increased, so rows
            // fill 0, 1, 2 in call order.
            _table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, _table.RowCount);
            _table.Controls.Add(editor, 1, _table.RowCount);
            _table.RowCount++;
        }

        /// <param name="templateName">The day template the run goes into; null for a day.</param>
        public DialogResult ShowAsDialogue(ServiceAvail serviceAvail, string templateName, Form owner = null)
        {
            _ServiceAvail = serviceAvail;
            this.SetMessage(templateName == null ? $"New service on {serviceAvail.ServiceDateTime:ddd d MMM yyyy}" : $"New service in template {templateName}");
            timeService.Time = serviceAvail.ServiceDateTime;
            spinMaxPlaces.Value = serviceAvail.MaxPlaces;
            return this.ShowOver(owner);
        }

        protected override bool ValidateInput()
        {
            // Equals compares the boxed lookup value with the key, so an empty lookup (null
            // EditValue) finds no service.
            var service = _Services.FirstOrDefault(p => Equals(p.Fk_Service, dlbService.EditValue));
            if (service == null)
            {
                this.SetMessage("Select a service.");
                return false;
            }
            if (spinMaxPlaces.Value < 1)
            {
                this.SetMessage("Enter the places (1 or more).");
                return false;
            }
            _ServiceAvail.Fk_Service = service.Fk_Service;
            _ServiceAvail.ServiceCode = service.Code;
            // Keeps the caller's date and replaces only the time. For example, 14 Mar 00:00 with
            // 09:30 picked becomes 14 Mar 09:30.
            _ServiceAvail.ServiceDateTime = _ServiceAvail.ServiceDateTime.Date + timeService.Time.TimeOfDay;
            // The spin value is decimal; the cast keeps the whole part, so 12.7 becomes 12.
            _ServiceAvail.MaxPlaces = (int)spinMaxPlaces.Value;
            // Marks the run as changed for the code that reads it after OK.
            _ServiceAvail.IsEdited = true;
            return true;
        }
    }
}
