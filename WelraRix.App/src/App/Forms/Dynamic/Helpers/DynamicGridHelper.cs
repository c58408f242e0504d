using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using WelraRix.App.App_API.DynamicForms;
using WelraRix.Base.Extensions;
using System.Linq;
using System.Threading.Tasks;

namespace WelraRix.App.Forms.Dynamic.Helpers {
    /// <summary>
    /// The grid counterpart of DynamicVGridHelper: a grid's look, its columns from a dynamic form
    /// model (one per field shown in grids, with the field's editor), the lists of its list
    /// columns and the layout saved for it on the server.
    /// </summary>
    static class DynamicGridHelper {
        /// <summary>
        /// The grid's look: no group panel, no focused-cell shading; a striped grid shades every
        /// other row. Whether its cells edit stays with the caller's designer and columns.
        /// </summary>
        public static void Stylise(this GridControl grid, bool isStriped = false) {
            if (grid.MainView is GridView view) {
                view.OptionsView.ShowGroupPanel = false;
                view.OptionsView.EnableAppearanceOddRow = isStriped;
                view.OptionsView.ColumnAutoWidth = false;
                view.OptionsSelection.EnableAppearanceFocusedCell = false;
            }
        }

        public static Task FormatGrid(this GridControl grid, DynamicFormModel model) {
            if (grid.MainView is GridView view) {
                view.Columns.Clear();
                foreach (var fld in model.Fields.Where(p => p.GridActive).OrderBy(p => p.ListOrder)) {
                    var column = view.Columns.AddVisible(fld.FieldName, fld.Caption ?? fld.FieldName);
                    column.Name = $"col{fld.FieldName}";
                    column.Tag = fld;
                    column.OptionsColumn.ReadOnly = fld.IsLocked;
                    if (int.TryParse(fld.ColWidth, out int width) && width > 0) {
                        column.Width = width;
                    }
                    var editor = DynamicVGridHelper.CreateEditor(fld);
                    if (editor != null) {
                        grid.RepositoryItems.Add(editor);
                        column.ColumnEdit = editor;
                    }
                }
            }
            return Task.CompletedTask;
        }

        public static Task LoadLists(DynamicFormModel layout, GridControl grid, DynamicFormAPI API) {
            return LoadLists(layout, grid.MainView as GridView, API);
        }

        /// <summary>
        /// Fills the lookup lists of the view's list columns (list-enum and list-fk from the
        /// server, list from the field's possible answers "A|B|C" or else the server's list).
        /// </summary>
        public static async Task LoadLists(DynamicFormModel layout, GridView view, DynamicFormAPI API) {
            if (view == null) {
                return;
            }
            string objectName = layout.ObjectName.TextBefore("_");
            string variant = layout.ObjectName.TextAfter("_");
            foreach (GridColumn column in view.Columns) {
                var fieldDef = column.Tag as DynamicFormModel.FieldDef;
                if (fieldDef == null || !(column.ColumnEdit is RepositoryItemLookUpEdit lookUp)) {
                    continue;
                }
                System.Collections.Generic.List<ListItemModel> src;
                if (fieldDef.Editor._Same("list-enum", true)) {
                    src = await API.Get_List($"{objectName}/enumFor/{fieldDef.FieldName}?variant={variant}");
                } else if (fieldDef.Editor._Same("list-fk", true)) {
                    src = await API.Get_ListFk(fieldDef.FieldName, objectName, variant);
                } else if (fieldDef.Editor._Same("list", true) && fieldDef.PossibleAnswers.Empty()) {
                    src = await API.Get_List($"{objectName}/listFor/{fieldDef.FieldName.ToLower()}?variant={variant}");
                } else if (fieldDef.Editor._Same("list", true)) {
                    // Fixed answers have no key: the text itself is stored.
                    src = StringEx.Split(fieldDef.PossibleAnswers, '|').Select(p => new ListItemModel() { Value = p }).ToList();
                } else {
                    continue;
                }
                lookUp.DataSource = src;
                lookUp.ValueMember = src.Any(p => p.Key.HasValue) ? "Key" : "Value";
                lookUp.DisplayMember = "Value";
                lookUp.ShowHeader = false;
                lookUp.Columns.Clear();
                lookUp.Columns.Add(new LookUpColumnInfo("Value"));
            }
        }

        /// <summary>
        /// Adds "Best fit (all columns)" to a column header menu; without sort and group the
        /// menu's sort commands are taken out.
        /// </summary>
        public static void AppendHeaderMenu(GridView view, GridViewColumnMenu menu, bool showSortAndGroup) {
            if (!showSortAndGroup) {
                foreach (var item in menu.Items.Where(p => p.Caption.StartsWith("Sort") || p.Caption.StartsWith("Clear Sorting") || p.Caption.StartsWith("Group")).ToList()) {
                    menu.Items.Remove(item);
                }
            }
            menu.Items.Add(new DXMenuItem("Best fit (all columns)", (s, e) => view.BestFitColumns()) { BeginGroup = true });
        }

        /// <summary>
        /// Applies the layout saved on the server under the grid's name, if there is one: each
        /// saved column (by field name) takes its saved position, width and visibility.
        /// </summary>
        public static async Task CheckSavedLayout(GridView view, string gridName) {
            var layout = await new DynamicFormAPI().Get_GridLayout(gridName);
            if (layout == null || layout.XmlLayout.Empty()) {
                return;
            }
            var xml = System.Xml.Linq.XElement.Parse(layout.XmlLayout);
            foreach (var saved in xml.Descendants().Where(p => p.Attribute("FieldName") != null)) {
                var column = view.Columns.ColumnByFieldName((string)saved.Attribute("FieldName"));
                if (column == null) {
                    continue;
                }
                if (saved.Attribute("Width") != null) {
                    column.Width = (int)saved.Attribute("Width");
                }
                if (saved.Attribute("VisibleIndex") != null) {
                    column.VisibleIndex = (int)saved.Attribute("VisibleIndex");
                }
            }
        }
    }
}
