/*
 * Builds a DevExpress vertical grid from dynamic form field definitions and then fills its list
 * editors from the API. FormatVGrid styles the grid and clears its rows. It then groups the
 * grid-active fields into optional category rows and gives each field an editor row whose
 * RepositoryItem comes from CreateEditor, with the FieldDef stored in the row's Tag. LoadLists
 * must run after FormatVGrid. It walks the rows through AllEditorRows and uses each row's Tag and
 * RowEdit to choose the API call that fills that editor's items. An optional draw handler colours
 * values that differ from the DataRow's original version.
 */
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using WelraRix.App.App_API.DynamicForms;
using WelraRix.Base.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Dynamic.Helpers {
    /// <summary>
    /// Stateless static helpers; the only state they touch is the grid passed in, meaning its rows,
    /// repository items and the draw handler attached to it.
    /// </summary>
    class DynamicVGridHelper {
        /// <summary>
        /// Shows one record at a time with a single small indent and no root indent, so
        /// uncategorised rows line up with the category headers; FormatVGrid applies this before
        /// building rows.
        /// </summary>
        public static void Stylise(VGridControl vGrid) {
            vGrid.OptionsView.MinRowAutoHeight = 25;
            vGrid.OptionsView.CategoryLevelIndentStyle = DevExpress.XtraVerticalGrid.CategoryLevelIndentStyle.Single;
            vGrid.OptionsView.ShowRootLevelIndent = false;
            vGrid.OptionsView.LevelIndent = 5;
            vGrid.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            vGrid.ScrollVisibility = DevExpress.XtraVerticalGrid.ScrollVisibility.Auto;
        }

        /// <summary>
        /// Rebuilds the row set from scratch: rows are cleared first, so the result depends only on
        /// the Fields passed in.
        /// </summary>
        public static void FormatVGrid(VGridControl vGrid, List<DynamicFormModel.FieldDef> Fields, bool withRowHeighlight) {
            Stylise(vGrid);
            vGrid.Rows.Clear();

            // The highlight handler is attached only on request; without it, edited values are
            // drawn like any other value.
            if (withRowHeighlight) {
                vGrid.CustomDrawRowValueCell += VGrid_CustomDrawRowValueCell;
            }

            // Loop through all available groups
            foreach (var group in Fields.Where(p=>p.GridActive).ToList().GroupBy(p => p.Group)) {
                // Stays null for a group whose key fails HasValue, so that group's fields are
                // added at the top level instead of under a header.
                CategoryRow catRow = null;
                if (group.Key.HasValue()) {
                    // Create group header, only if the group has a name
                    catRow = new CategoryRow(group.Key);
                    vGrid.Rows.Add(catRow);
                }
                // Within a group, rows follow ListOrder, while the groups themselves keep the
                // order in which they first appear in Fields.
                foreach (var fld in group.OrderBy(p => p.ListOrder)) {
                    string caption = fld.Caption ?? "";
                    // A caption that starts with a hyphen has its leading hyphens removed and is
                    // then passed through TextAfter on the next hyphen. fld.Caption is known to be
                    // non-null here because caption began with "-".
                    if (caption.StartsWith("-")) {
                        caption = fld.Caption.TrimStart('-').TextAfter("-");
                    }
                    var editorRow = new EditorRow();
                    editorRow.Properties.FieldName = fld.FieldName;
                    editorRow.Properties.Caption = caption;
                    // The row name is "col" plus the field name, so a field named Amount gives the
                    // row "colAmount".
                    editorRow.Name = $"col{fld.FieldName}";
                    editorRow.Properties.ToolTip = fld.Description;
                    // LoadLists reads this FieldDef back to decide how to fill the editor, so a
                    // row without it is skipped there.
                    editorRow.Tag = fld;
                    // A field can be grid-active yet hidden when PanelActive is false; the row
                    // still exists, and HideEmptyParentRows can later hide a category whose rows
                    // are all hidden.
                    editorRow.Properties.ReadOnly = fld.IsLocked;
                    editorRow.Visible = fld.PanelActive;
                    // CreateEditor returns null for an editor key it does not recognise, and such
                    // a field gets no row at all.
                    var editor = CreateEditor(fld);

                    // Add row to applicable group
                    if (editor != null) {
                        // Add the relevant editor (RepositoryItem) to the set so it can be used for 
                        // this particular EditorRow
                        vGrid.RepositoryItems.Add(editor);
                        // this is slow if the datasource is populated - but is needed because we will add selectable options to this
                        editorRow.Properties.RowEdit = editor;

                        // Rows in a named group go under its header. Top-level rows are explicitly
                        // made editable, while child rows keep the default AllowEdit.
                        if (catRow != null) {
                            catRow.ChildRows.Add(editorRow);
                        } else {
                            editorRow.Properties.AllowEdit = true;
                            vGrid.Rows.Add(editorRow);
                        }
                    }
                }
            }
        }

        public static void FormatVGrid(VGridControl vGrid, DynamicFormModel layout, bool withRowHeighlight) {
            FormatVGrid(vGrid, layout.Fields, withRowHeighlight);
        }

        /// <summary>
        /// Maps the field's editor key to a new RepositoryItem. ToLower makes the match
        /// case-insensitive, so "Date" and "date" both give a date editor. A null key becomes ""
        /// and falls to the default case, which returns null. Each call creates a fresh instance,
        /// so no two rows share an editor.
        /// </summary>
        internal static RepositoryItem CreateEditor(DynamicFormModel.FieldDef fld) {
            // Create a new editor for this particular property field
            var editorType = (fld.Editor ?? "").ToLower();
            switch (editorType) {
                case "chk":
                    return new RepositoryItemCheckEdit() {
                        AutoHeight = false,
                        Name = "vgrid" + fld.FieldName
                    };
                // A free-text combo box with no items yet; LoadLists fills it with the distinct
                // values already stored for this field.
                case "list-self":
                    return new RepositoryItemComboBox() {
                        Name = "vgrid" + fld.FieldName,
                    };
                // These four keys get the same lookup editor, and LoadLists picks the data source
                // by the key. Null input is allowed only when the field allows DB nulls.
                case "list":
                case "list-enum":
                case "list-fk":
                case "list-string":
                    return new RepositoryItemLookUpEdit() {
                        AutoHeight = false,
                        Name = "vgrid" + fld.FieldName,
                        NullText = editorType = "",
                        NullValuePrompt = editorType,
                        AllowMouseWheel = false,
                        AllowNullInput = fld.AllowDbNull ? DefaultBoolean.True : DefaultBoolean.False,
                    };
                // These three keys share one checked combo with no select-all item; LoadLists
                // fills the items for "picker" and "pick-list" from the field's PossibleAnswers.
                case "pick-list":
                case "picker-csv":
                case "picker": //Checkbox list (like list)
                    return new RepositoryItemCheckedComboBoxEdit() {
                        AutoHeight = true,
                        ItemAutoHeight = true,
                        AllowNullInput = DefaultBoolean.True,
                        AllowMouseWheel = false,
                        SelectAllItemVisible = false,
                    };
                // A checked combo for flag-style values, created here with no items.
                case "bit-enum":
                    return new RepositoryItemCheckedComboBoxEdit() {
                        AutoHeight = false,
                        Name = "vgrid" + fld.FieldName,
                        NullText = editorType = "",
                        NullValuePrompt = editorType,
                    };

                // The display shows an abbreviated day name, the day without a leading zero, an
                // abbreviated month name and a four-digit year.
                case "date":
                    return new RepositoryItemDateEdit() {
                        AutoHeight = false,
                        Name = "vgrid" + fld.FieldName,
                        DisplayFormat = {
                            FormatString = "ddd d MMM yyyy",
                            FormatType = DevExpress.Utils.FormatType.DateTime,
                        }
                    };
                // The display shows the time as 24-hour hours and minutes only.
                case "time":
                    return new RepositoryItemTimeEdit() {
                        AutoHeight = false,
                        Name = "vgrid" + fld.FieldName,
                        DisplayFormat = {
                            FormatString = "HH:mm",
                            FormatType = DevExpress.Utils.FormatType.DateTime,
                        }
                    };
                // Uses the same date display as "date", followed by the hour without a leading
                // zero and minutes.
                case "datetime":
                    return new RepositoryItemDateEdit() {
                        AutoHeight = false,
                        Name = "vgrid" + fld.FieldName,
                        DisplayFormat = {
                            FormatString = "ddd d MMM yyyy H:mm",
                            FormatType = DevExpress.Utils.FormatType.DateTime,
                        }
                    };
                // Both spellings are accepted. The colour is stored as an integer value rather
                // than a Color object, so the bound column holds a number.
                case "color":
                case "colour":
                    return new RepositoryItemColorPickEdit() {
                        AutoHeight = false,
                        Name = "vgrid" + fld.FieldName,
                        StoreColorAsInteger = true
                    };

                // Both memo keys give a popup memo editor drawn without its icon.
                case "memo":
                case "memo2":
                    return new RepositoryItemMemoExEdit() {
                        AutoHeight = false,
                        Name = "vgrid" + fld.FieldName,
                        ShowIcon = false,
                    };

                // MaxLength comes from the field's Length. A field whose name matches "password"
                // through _Same shows '*' for each typed character.
                case "text":
                    RepositoryItemTextEdit newtb = new RepositoryItemTextEdit() {
                        Name = "vgrid" + fld.FieldName,
                        MaxLength = fld.Length,
                    };
                    if (fld.FieldName._Same("password", true)) {
                        newtb.PasswordChar = '*';
                    }
                    return newtb;

                // Behaves like "text" but adds an editor button, and also masks password fields.
                case "textbtn":
                    var newbtn = new RepositoryItemButtonEdit() {
                        Name = "vgrid" + fld.FieldName,
                        MaxLength = fld.Length,
                    };
                    if (fld.FieldName._Same("password", true)) {
                        newbtn.PasswordChar = '*';
                    }
                    return newbtn;

                // A regular-expression mask accepts letters, digits and hyphens (\x2D) at a length
                // from 2 up to the field's Length. For Length 10 the mask is
                // ([a-zA-Z0-9]|\x2D){2,10}. Input that breaks the mask makes the editor beep.
                case "code":
                    var newcd = new RepositoryItemTextEdit {
                        Name = "vgrid" + fld.FieldName,
                        MaxLength = fld.Length,
                    };
                    newcd.Mask.MaskType = MaskType.RegEx;
                    newcd.Mask.EditMask = @"([a-zA-Z0-9]|\x2D){2," + fld.Length.ToString() + "}";
                    newcd.Mask.BeepOnError = true;
                    return newcd;

                // The three integer keys produce identical editors; nothing in this method tells
                // the ">=0" or ">0" variants apart.
                case "int":
                case "int>=0":
                case "int>0":
                    return new RepositoryItemTextEdit() {
                        AutoHeight = false,
                        Name = "vgrid" + fld.FieldName,
                        AllowNullInput = fld.AllowDbNull ? DefaultBoolean.True : DefaultBoolean.False,
                        Mask = { EditMask = "n2" },
                    };

                // P0 means a percentage with no decimal places, while "percent2" below uses P2 for
                // two.
                case "percent":
                    return new RepositoryItemTextEdit() {
                        AutoHeight = false,
                        Name = "vgrid" + fld.FieldName,
                        AllowNullInput = fld.AllowDbNull ? DefaultBoolean.True : DefaultBoolean.False,
                        Mask = { EditMask = "P0" },
                    };

                case "percent2":
                    return new RepositoryItemTextEdit() {
                        AutoHeight = false,
                        Name = "vgrid" + fld.FieldName,
                        AllowNullInput = fld.AllowDbNull ? DefaultBoolean.True : DefaultBoolean.False,
                        Mask = { EditMask = "P2" },
                    };

                // The edit mask is currency with two decimals, and the display uses the culture's
                // default currency format "c".
                case "currency":
                    return new RepositoryItemTextEdit() {
                        AutoHeight = false,
                        Name = "vgrid" + fld.FieldName,
                        AllowNullInput = fld.AllowDbNull ? DefaultBoolean.True : DefaultBoolean.False,
                        Mask = { EditMask = "c2" },
                        DisplayFormat = {
                            FormatString = "c",
                            FormatType = DevExpress.Utils.FormatType.Numeric,
                        }
                    };

                // Same as "currency" except that editing allows four decimal places; the display
                // still uses the default "c" format.
                case "currency4":
                    return new RepositoryItemTextEdit() {
                        AutoHeight = false,
                        Name = "vgrid" + fld.FieldName,
                        AllowNullInput = fld.AllowDbNull ? DefaultBoolean.True : DefaultBoolean.False,
                        Mask = { EditMask = "c4" },
                        DisplayFormat = {
                            FormatString = "c",
                            FormatType = DevExpress.Utils.FormatType.Numeric,
                        }
                    };

                // The null tells FormatVGrid to leave this field out of the grid.
                default:
                    return null;
            }//switch
        }

        /// <summary>
        /// Highlight cells that have changed and can be saved
        /// </summary>
        private static void VGrid_CustomDrawRowValueCell(object sender, CustomDrawRowValueCellEventArgs e) {
            // The handler uses the grid's BindingSource to find the DataTable row shown at the
            // current Position. It paints the cell PaleGreen when the field's Original and current
            // values differ by Equals. Added rows have no Original version and deleted rows are
            // skipped, so only modified existing rows are highlighted.
            var vGrid = e.Row.Grid as VGridControl;
            var field = e.Row.Properties.FieldName;
            var source = vGrid.DataSource as BindingSource;
            if (source == null) {
                return;
            }
            var data = source.DataSource as DataTable;

            if (data != null && data.Rows.Count > 0) {
                if (field.HasValue()) {
                    var row = data.Rows[source.Position];
                    if (row.RowState != DataRowState.Deleted && row.HasVersion(DataRowVersion.Original)) {
                        var oval = row[field, DataRowVersion.Original];
                        var nval = row[field];
                        if (!oval.Equals(nval)) {
                            e.Appearance.BackColor = Color.PaleGreen;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Unwraps a grid to its DataSource and then a BindingSource to its DataTable. Any other
        /// object, or a BindingSource over something that is not a DataTable, yields null.
        /// </summary>
        private static DataTable FindDataTable(object obj) {
            if (obj is VGridControl) {
                // the datasource is defined in the grid as a BindingSource
                obj = ((VGridControl)obj).DataSource;
            }
            if (obj is BindingSource) {
                // The BindingSource contains the actual DataSource
                return ((BindingSource)obj).DataSource as DataTable;
            }
            return null;
        }

        /// <summary>
        /// Flattens the grid into its editor rows in depth-first order, matching the order they are
        /// shown. Category rows themselves are not included.
        /// </summary>
        public static List<EditorRow> AllEditorRows(VGridControl vGrid) {
            //rows in the top of the vgrid are easy to deal with

            // Any property groups on the vGrid must be evaluated recursively
            var editorRows = new List<EditorRow>();
            foreach (var row in vGrid.Rows) {
                ResolveEditorRows(row, ref editorRows);
            }
            return editorRows;
        }

        /// <summary>
        /// Certain rows are category rows, and each can have child rows
        /// This method detects these category rows and hides them if none of their child rows are visible
        /// </summary>
        public static void HideEmptyParentRows(VGridControl vGrid) {
            // Only checks top-level category rows. A category with no children, or whose children
            // are all hidden, is hidden; call this after row visibility has been set.
            foreach (var row in vGrid.Rows) {
                if (row is CategoryRow) {
                    row.Visible = row.ChildRows.Any(p => p.Visible);
                }
            }
        }
        /// <summary>
        /// Recursion stops at editor rows and descends only through category rows; rows of any
        /// other type add nothing.
        /// </summary>
        private static void ResolveEditorRows(BaseRow row, ref List<EditorRow> editorRows) {
            if (row is EditorRow) {
                editorRows.Add(row as EditorRow);
                return;
            }
            if (row is CategoryRow) {
                foreach (var scanRow in row.ChildRows) {
                    ResolveEditorRows(scanRow, ref editorRows);
                }
            }
        }

        /// <summary>
        /// Convenience overload that takes the object name from the layout.
        /// </summary>
        public static async Task LoadLists(DynamicFormModel layout, VGridControl vGrid, DynamicFormAPI API) {

            await LoadLists(layout.ObjectName, vGrid, API);
        }
        /// <summary>
        /// Requests run one after another, awaited row by row, so each list row costs one API round
        /// trip in sequence. Each branch needs both the editor type and the field's Editor key to
        /// match; any other row is left unchanged. LoadLists must follow FormatVGrid, because it
        /// relies on the Tag and RowEdit set there.
        /// </summary>
        public static async Task LoadLists(string layoutObjectName, VGridControl vGrid, DynamicFormAPI API) {

            var vgRows = AllEditorRows(vGrid);
            foreach (EditorRow row in vgRows) {
                DynamicFormModel.FieldDef fieldDef = row.Tag as DynamicFormModel.FieldDef;
                if (fieldDef != null) {
                    // Every request uses the text before and after the underscore in the layout's
                    // object name as the object name and the variant.
                    string objectName = layoutObjectName.TextBefore("_");
                    string variant = layoutObjectName.TextAfter("_");
                    if (row.Properties.RowEdit is RepositoryItemLookUpEdit && fieldDef.Editor._Same("list-enum", true)) {
                        // For object Order, variant Retail and field Status, this requests
                        // "Order/enumFor/Status?variant=Retail".
                        var url = $"{objectName}/enumFor/{fieldDef.FieldName}?variant={variant}";
                        var src = await API.Get_List(url);
                        var listCombo = (RepositoryItemLookUpEdit)row.Properties.RowEdit;
                        listCombo.DataSource = src;
                        // The item's Key is stored in the field and its Value is shown. The Data1
                        // and Data2 columns are added only when at least one item has a value for
                        // them, so empty columns never appear.
                        listCombo.ValueMember = "Key";
                        listCombo.DisplayMember = "Value";
                        listCombo.ShowHeader = false;
                        listCombo.ShowFooter = false;
                        listCombo.ShowLines = true;
                        listCombo.Columns.Add(new LookUpColumnInfo("Value"));
                        if (src.Any(p => p.Data1._HasValue())) {
                            listCombo.Columns.Add(new LookUpColumnInfo("Data1"));
                        }
                        if (src.Any(p => p.Data2._HasValue())) {
                            listCombo.Columns.Add(new LookUpColumnInfo("Data2"));
                        }
                    } else if (row.Properties.RowEdit is RepositoryItemLookUpEdit && fieldDef.Editor._Same("list-fk", true)) {
                        // Foreign-key items come from a dedicated API call and are bound like the
                        // enum list, except that the footer setting is left as it is.
                        var src = await API.Get_ListFk(fieldDef.FieldName, objectName, variant);
                        var listCombo = (RepositoryItemLookUpEdit)row.Properties.RowEdit;
                        listCombo.DataSource = src;
                        listCombo.ValueMember = "Key";
                        listCombo.DisplayMember = "Value";
                        listCombo.ShowHeader = false;
                        listCombo.ShowLines = true;
                        listCombo.Columns.Add(new LookUpColumnInfo("Value"));
                        if (src.Any(p => p.Data1._HasValue())) {
                            listCombo.Columns.Add(new LookUpColumnInfo("Data1"));
                        }
                        if (src.Any(p => p.Data2._HasValue())) {
                            listCombo.Columns.Add(new LookUpColumnInfo("Data2"));
                        }
                    }
                    else if (row.Properties.RowEdit is RepositoryItemLookUpEdit && fieldDef.Editor._Same("list", true)) {
                        List<ListItemModel> src = null; // no values at this point, but later on we'll load strings with it
                        var listData = (RepositoryItemLookUpEdit)row.Properties.RowEdit;
                        listData.DataSource = src;
                        listData.DisplayMember = "Value";
                        // When values come from the server, the stored value is the item's Key,
                        // and the request uses the lower-cased field name.
                        if (fieldDef.PossibleAnswers.Empty()) {  // If possible answers hasn't been fetched by now, try to get it from the database - only gets triggered for user defined tables on the client side (since properties list has already been populated on the server side)
                            var singularObject = fieldDef.FieldName.ToLower();
                            var url = $"{objectName}/listFor/{singularObject}?variant={variant}";
                            src = await API.Get_List(url);
                            listData.ValueMember = "Key";
                        } else {
                            // Splits PossibleAnswers on '|' into items with only Value set, and
                            // Value is also what gets stored; "Red|Green" gives two items that
                            // store "Red" and "Green".
                            src = StringEx.Split(fieldDef.PossibleAnswers, '|').Select(p => new ListItemModel() { Value = p }).ToList();
                            listData.ValueMember = "Value";
                        }
                        listData.DataSource = src;
                        listData.ShowHeader = false;
                        listData.ShowFooter = false;
                        listData.ShowLines = true;
                        listData.Columns.Add(new LookUpColumnInfo("Value"));
                        if (src.Any(p => p.Data1._HasValue())) {
                            listData.Columns.Add(new LookUpColumnInfo("Data1"));
                        }
                        if (src.Any(p => p.Data2._HasValue())) {
                            listData.Columns.Add(new LookUpColumnInfo("Data2"));
                        }
                    } else if (row.Properties.RowEdit is RepositoryItemLookUpEdit && (fieldDef.Editor._Same("list-string", true) || fieldDef.Editor._Same("array", true))) {
                        var url = $"{objectName}/ArrayFor/{fieldDef.FieldName}?variant={variant}";
                        var arrayCombo = (RepositoryItemLookUpEdit)row.Properties.RowEdit;
                        // The array result is bound as it comes back; no value or display members
                        // are set in this branch.
                        var src = await API.Get_Array(url);
                        arrayCombo.DataSource = src;
                    } else if (row.Properties.RowEdit is RepositoryItemComboBox && fieldDef.Editor._Same("list-self", true)) {
                        var combo = row.Properties.RowEdit as RepositoryItemComboBox;
                        var src = await API.Get_DistinctList(objectName, fieldDef.FieldName);
                        // Old items are cleared before adding, so reloading replaces the
                        // suggestions instead of appending to them.
                        combo.Items.Clear();
                        src.ForEach(p => combo.Items.Add(p));
                    } else if (row.Properties.RowEdit is RepositoryItemCheckedComboBoxEdit && fieldDef.Editor._Same("picker", true)) {
                        var combo = row.Properties.RowEdit as RepositoryItemCheckedComboBoxEdit;
                        // Each '|'-separated answer is used as both the caption and the stored
                        // value.
                        var possibleAnswers = StringEx.Split(fieldDef.PossibleAnswers, '|');
                        combo.Items.Clear();
                        foreach (var ans in possibleAnswers) {
                            string caption = ans;
                            string value = ans;
                            combo.Items.Add(caption, value);
                        }
                    } else if (row.Properties.RowEdit is RepositoryItemCheckedComboBoxEdit && fieldDef.Editor._Same("pick-list", true)) {
                        var combo = row.Properties.RowEdit as RepositoryItemCheckedComboBoxEdit;
                        var possibleAnswers = StringEx.Split(fieldDef.PossibleAnswers, '|');
                        combo.Items.Clear();
                        foreach (var ans in possibleAnswers) {
                            // Each answer is split at ":" into a stored value and a shown
                            // description, and an empty description falls back to the value. Items
                            // are added enabled and in the indeterminate check state.
                            var key = ans.TextBefore(":");
                            var val = ans.TextAfter(":");
                            if (val._NullOrEmpty()) { val = key; }
                            combo.Items.Add(key, val, CheckState.Indeterminate, true);
                        }
                    }
                }
            }
        }

    }
}
