// Stand-in for DevExpress.XtraGrid.Views.Grid (not served here): GridView, the table view of a GridControl, with
// its options and appearances; the rows, columns and events come from ColumnView.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        public GridView()
        {
            OptionsView.NewItemRowPositionChanged = RefreshData;
            OptionsBehavior.EditableChanged = () => { OnColumnsChanged(); RefreshData(); };
            // The empty area takes a colour set while the grid shows rows at once, not at the next rebuild.
            Appearance.Empty.Changed += (s, e) => { if (IsAttached && !Appearance.Empty.BackColor.IsEmpty) GridControl.Grid.BackgroundColor = Appearance.Empty.BackColor; };
        }

        public GridView(GridControl grid) : this()
        {
            GridControl = grid;
        }

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsEditForm OptionsEditForm { get; } = new GridOptionsEditForm();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsHint OptionsHint { get; } = new GridOptionsHint();
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";
        public string GroupPanelText { get; set; } = "";
        public int GroupRowHeight { get; set; } = -1;
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public string ViewCaption { get; set; } = "";
        public int ViewCaptionHeight { get; set; } = -1;
        public string PreviewFieldName { get; set; } = "";
        public int PreviewIndent { get; set; } = -1;
        public int DetailVerticalIndent { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public ScrollStyleFlags ScrollStyle { get; set; }

        /// <summary>
        /// Only GridView can raise this field-like event, and nothing in this class does, so its
        /// handlers never run in this stub. DevExpress raises it after a master row has been
        /// expanded.
        /// </summary>
        public event CustomMasterRowEventHandler MasterRowExpanded;

        // Master-detail is shown in its plainest form: a row has no detail view to open.
        public BaseView GetDetailView(int rowHandle, int relationIndex)
        {
            return null;
        }

        /// <summary>
        /// In this stub, both ExpandMasterRow overloads have empty bodies, so no row opens and no
        /// event fires. In DevExpress, they expand the row's detail view.
        /// </summary>
        public void ExpandMasterRow(int rowHandle)
        {
        }

        public void ExpandMasterRow(int rowHandle, int relationIndex)
        {
        }

        internal override bool AllowEditing
        {
            get { return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly; }
        }

        internal override bool MultiSelectOn
        {
            get { return OptionsSelection.MultiSelect; }
        }

        internal override bool AutoExpandGroups
        {
            get { return OptionsBehavior.AutoExpandAllGroups; }
        }

        internal override bool ShowGroupedColumnsOn
        {
            get { return OptionsView.ShowGroupedColumns; }
        }

        internal override bool AllowSortOn
        {
            get { return OptionsCustomization.AllowSort; }
        }

        internal override bool ColumnAutoWidthOn
        {
            get { return OptionsView.ColumnAutoWidth; }
        }

        internal override bool NewItemRowOn
        {
            get { return OptionsView.NewItemRowPosition != NewItemRowPosition.None && OptionsBehavior.AllowAddRows != DefaultBoolean.False; }
        }

        internal override string PreviewField
        {
            get { return OptionsView.ShowPreview ? PreviewFieldName : null; }
        }

        internal override bool ShowFooterOn
        {
            get { return OptionsView.ShowFooter; }
        }

        internal override bool FocusedRowAppearanceOn
        {
            get { return OptionsSelection.EnableAppearanceFocusedRow; }
        }

        internal override string GroupFormatText
        {
            get { return GroupFormat; }
        }

        internal override GridGroupSummaryItemCollection GroupSummaryItems
        {
            get { return GroupSummary; }
        }

        internal override AppearanceObject GroupRowAppearance
        {
            get { return Appearance.GroupRow; }
        }

        internal override AppearanceObject FooterAppearance
        {
            get { return Appearance.FooterPanel; }
        }

        internal override AppearanceObject FocusedRowAppearance
        {
            get { return Appearance.FocusedRow; }
        }

        internal override void ApplyViewOptions(DataGridView grid)
        {
            bool horz = OptionsView.ShowHorizontalLines != DefaultBoolean.False;
            bool vert = OptionsView.ShowVerticalLines != DefaultBoolean.False;
            grid.CellBorderStyle = horz && vert ? DataGridViewCellBorderStyle.Single
                : horz ? DataGridViewCellBorderStyle.SingleHorizontal
                : vert ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            if (ColumnPanelRowHeight > 4)
            {
                grid.ColumnHeadersHeight = ColumnPanelRowHeight;
            }
            grid.RowTemplate.Height = RowHeight > 4 ? RowHeight : Math.Max(22, grid.Font.Height + 9);
            // Always and Auto both map to DataGridView scroll bars, and those appear only when
            // rows or columns overflow. So Always behaves like Auto here, whereas DevExpress keeps
            // an Always bar on screen.
            grid.ScrollBars = HorzScrollVisibility == ScrollVisibility.Never
                ? (VertScrollVisibility == ScrollVisibility.Never ? ScrollBars.None : ScrollBars.Vertical)
                : (VertScrollVisibility == ScrollVisibility.Never ? ScrollBars.Horizontal : ScrollBars.Both);
            if (Appearance.Empty.Options.UseBackColor && !Appearance.Empty.BackColor.IsEmpty)
            {
                grid.BackgroundColor = Appearance.Empty.BackColor;
            }
            if (Appearance.HeaderPanel.Options.UseFont)
            {
                grid.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
            }
            grid.ColumnHeadersDefaultCellStyle.Alignment = ToAlignment(Appearance.HeaderPanel, DataGridViewContentAlignment.MiddleLeft);
            Label caption = GridControl.Caption;
            caption.Visible = OptionsView.ShowViewCaption;
            caption.Text = ViewCaption;
            caption.Height = ViewCaptionHeight > 4 ? ViewCaptionHeight : 22;
            if (Appearance.ViewCaption.Options.UseBackColor && !Appearance.ViewCaption.BackColor.IsEmpty)
            {
                caption.BackColor = Appearance.ViewCaption.BackColor;
            }
        }

        internal override void ApplyRowAppearance(int rowHandle, int visibleIndex, AppearanceObject target)
        {
            Merge(target, Appearance.Row);
            if (OptionsView.EnableAppearanceEvenRow && visibleIndex % 2 == 1)
            {
                Merge(target, Appearance.EvenRow);
            }
            if (OptionsView.EnableAppearanceOddRow && visibleIndex % 2 == 0)
            {
                Merge(target, Appearance.OddRow);
            }
        }
    }

    public class GridViewAppearances
    {
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
    }

    public class GridOptionsView
    {
        public bool AllowCellMerge { get; set; }
        public bool AutoCalcPreviewLineCount { get; set; }
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        private NewItemRowPosition newItemRowPosition;
        internal Action NewItemRowPositionChanged;

        // The new item row shows or goes at once.
        public NewItemRowPosition NewItemRowPosition
        {
            get { return newItemRowPosition; }
            set
            {
                if (newItemRowPosition != value)
                {
                    newItemRowPosition = value;
                    NewItemRowPositionChanged?.Invoke();
                }
            }
        }
        public bool RowAutoHeight { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; } = DefaultBoolean.Default;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowPreview { get; set; }
        public DefaultBoolean ShowPreviewRowLines { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean ShowVerticalLines { get; set; } = DefaultBoolean.Default;
        public bool ShowViewCaption { get; set; }
    }

    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
        public bool AutoExpandAllGroups { get; set; }
        private bool editable = true;
        internal Action EditableChanged;

        // The new item row shows or goes, and the columns open or close to editing, at once.
        public bool Editable
        {
            get { return editable; }
            set
            {
                if (editable != value)
                {
                    editable = value;
                    EditableChanged?.Invoke();
                }
            }
        }
        public bool ReadOnly { get; set; }
    }

    public class GridOptionsSelection
    {
        public int CheckBoxSelectorColumnWidth { get; set; }
        public string CheckBoxSelectorField { get; set; } = "";
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public DefaultBoolean EnableAppearanceHotTrackedRow { get; set; }
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool ResetSelectionClickOutsideCheckboxSelector { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool CustomizationFormSearchBoxVisible { get; set; }
    }

    public class GridOptionsDetail
    {
        public bool AllowOnlyOneMasterRowExpanded { get; set; }
        public bool EnableMasterViewMode { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
        public DefaultBoolean ShowEmbeddedDetailIndent { get; set; }
        public bool SmartDetailExpand { get; set; } = true;
    }

    public class GridOptionsEditForm
    {
        public int PopupEditFormWidth { get; set; }
    }

    public class GridOptionsFilter
    {
        public DefaultBoolean AllowAutoFilterConditionChange { get; set; }
    }

    public class GridOptionsHint
    {
        public bool ShowCellHints { get; set; } = true;
    }

    public enum DrawFocusRectStyle
    {
        None,
        CellFocus,
        RowFocus,
        RowFullFocus
    }

    public enum GridMenuType
    {
        User,
        Summary,
        Column,
        Group,
        Row,
        AutoFilter
    }

    public enum GridMultiSelectMode
    {
        RowSelect,
        CellSelect,
        CheckBoxRowSelect
    }

    public enum GroupFooterShowMode
    {
        Hidden,
        VisibleIfExpanded,
        VisibleAlways
    }

    public enum NewItemRowPosition
    {
        None,
        Top,
        Bottom
    }

    [Flags]
    public enum ScrollStyleFlags
    {
        None = 0,
        LiveHorzScroll = 1,
        LiveVertScroll = 2,
        Default = 3
    }
}
