using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WelraRix.Components.Classes;

namespace WelraRix.App.Forms.Dynamic.Helpers
{
    /// <summary>
    /// Asks for the fields of a new row of a dynamic form's table (the form model's fields, in
    /// list order) and adds the row, under a temporary key, to the table. The new-record
    /// parameters (an object whose properties name columns, e.g. the parent's key) fill their
    /// columns and are not asked for; fields left empty take their defaults. NewRow is the row
    /// added, or null when the user cancels.
    /// </summary>
    public class NewRecordForm : XtraForm
    {
        private readonly TableLayoutPanel _Fields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(8) };
        private DataTable _Table;
        private object _NewRecordParams;
        private DynamicEventHelper _Helper;

        public NewRecordForm()
        {
            Text = "New record";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(420, 480);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
            var cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new SimpleButton { Text = "OK" };
            ok.Click += Ok_Click;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(_Fields);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public DataRow NewRow { get; private set; }

        public void ShowAsDialogue(Form parent, DynamicEventHelper helper, DataTable dt, object newRecordParams)
        {
            _Table = dt;
            _NewRecordParams = newRecordParams;
            _Helper = helper;
            var fixedColumns = newRecordParams?.GetType().GetProperties().Select(p => p.Name).ToList() ?? new System.Collections.Generic.List<string>();
            Text = "New " + (helper.FormModel?.FormCaption ?? dt.TableName);
            var fields = (helper.FormModel?.Fields ?? new System.Collections.Generic.List<App_API.DynamicForms.DynamicFormModel.FieldDef>())
                .Where(f => dt.Columns.Contains(f.FieldName) && !f.FieldName.Equals("PrimaryKey", StringComparison.OrdinalIgnoreCase)
                    && !fixedColumns.Contains(f.FieldName, StringComparer.OrdinalIgnoreCase))
                .OrderBy(f => f.ListOrder);
            foreach (var field in fields)
            {
                _Fields.Controls.Add(new Label { Text = string.IsNullOrEmpty(field.Caption) ? field.FieldName : field.Caption, AutoSize = true, Anchor = AnchorStyles.Left });
                // A lookup field offers the list the detail panel offers it.
                var lookUp = new[] { "list", "list-enum", "list-fk", "list-string" }.Contains(field.Editor?.ToLower()) ? new LookUpEdit { Name = field.FieldName, Width = 240 } : null;
                if (lookUp != null)
                    _ = DynamicPanelHelper.LoadList(helper.DynamicFormAPI, field, lookUp);
                _Fields.Controls.Add(field.DataType == typeof(bool) ? (Control)new CheckEdit { Name = field.FieldName, Checked = true.Equals(field.DefaultValue) } : lookUp ?? new TextEdit { Name = field.FieldName, Width = 240 });
            }
            // An empty last row takes the panel's spare height, so the last field's label stays beside its editor.
            _Fields.Controls.Add(new Label());
            ShowDialog(parent);
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            var row = _Table.NewRow();
            if (_Helper?.FormModel != null)
            {
                DynamicBindingHelper.SetDefaults(_Helper.FormModel, row);
            }
            if (_Table.Columns.Contains("PrimaryKey"))
            {
                row["PrimaryKey"] = App.Cache.NextTemporaryKey;
            }
            foreach (var property in _NewRecordParams?.GetType().GetProperties().Where(p => _Table.Columns.Contains(p.Name)) ?? Enumerable.Empty<System.Reflection.PropertyInfo>())
            {
                row[property.Name] = property.GetValue(_NewRecordParams) ?? DBNull.Value;
            }
            foreach (var check in _Fields.Controls.OfType<CheckEdit>())
            {
                row[check.Name] = check.Checked;
            }
            foreach (var edit in _Fields.Controls.OfType<TextEdit>().Where(p => !string.IsNullOrEmpty(p.Text)))
            {
                var column = _Table.Columns[edit.Name];
                try
                {
                    row[column] = Convert.ChangeType(edit.EditValue, column.DataType, CultureInfo.CurrentCulture);
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
                {
                    NxDialogExtra.Exclamation(this, $"'{edit.Text}' is not a valid value for {column.ColumnName}.", Text);
                    edit.Focus();
                    return;
                }
            }
            _Table.Rows.Add(row);
            NewRow = row;
            DialogResult = DialogResult.OK;
        }
    }
}
