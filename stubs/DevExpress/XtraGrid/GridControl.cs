// Stand-in for DevExpress.XtraGrid (not served here): GridControl hosting a DataGridView; its MainView
// (a GridView) fills the DataGridView from DataSource and raises the view's events.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize, DevExpress.XtraEditors.ISearchControlClient
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;

        private object dataSource;
        private BaseView mainView;
        private int initCount;
        private ToolTipController toolTipController;

        public GridControl()
        {
            Grid = new GridDataView();
            Grid.Dock = DockStyle.Fill;
            Footer = new Panel { Dock = DockStyle.Bottom, Height = 22, Visible = false, BackColor = SystemColors.Control };
            Caption = new Label { Dock = DockStyle.Top, Height = 22, Visible = false, TextAlign = ContentAlignment.MiddleCenter, BackColor = SystemColors.ControlLight };
            FindPanel = new Panel { Dock = DockStyle.Top, Height = 28, Visible = false, Padding = new Padding(4) };
            FindBox = new TextBox { Dock = DockStyle.Fill };
            FindPanel.Controls.Add(FindBox);
            Controls.Add(Grid);
            Controls.Add(Footer);
            Controls.Add(FindPanel);
            Controls.Add(Caption);
            ViewCollection = new ViewRepositoryCollection(this);
            LevelTree = new GridLevelNode();
            Size = new Size(400, 200);

            Grid.KeyDown += (s, e) => OnKeyDown(e);
            Grid.KeyUp += (s, e) => OnKeyUp(e);
            Grid.KeyPress += (s, e) => OnKeyPress(e);
            Grid.Click += (s, e) => OnClick(e);
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Grid.MouseDown += (s, e) => OnMouseDown(ToClient(e));
            Grid.MouseUp += (s, e) => OnMouseUp(ToClient(e));
            Grid.MouseMove += (s, e) => OnMouseMove(ToClient(e));
            Grid.DragEnter += (s, e) => OnDragEnter(e);
            Grid.DragOver += (s, e) => OnDragOver(e);
            Grid.DragDrop += (s, e) => OnDragDrop(e);
            Grid.DragLeave += (s, e) => OnDragLeave(e);
        }

        // A SearchControl whose Client is this grid filters its rows as the find panel does.
        void DevExpress.XtraEditors.ISearchControlClient.ApplyFindFilter(string filterText)
        {
            FindBox.Text = filterText ?? "";
        }

        internal GridDataView Grid { get; }
        internal Panel Footer { get; }
        internal Label Caption { get; }
        internal Panel FindPanel { get; }
        internal TextBox FindBox { get; }

        public ViewRepositoryCollection ViewCollection { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();
        public GridLevelNode LevelTree { get; }
        public bool ShowOnlyPredefinedDetails { get; set; }
        // A controller given to the grid asks for its hints where the mouse rests on the grid.
        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set
            {
                toolTipController?.DetachFrom(this);
                toolTipController = value;
                value?.AttachTo(this);
            }
        }

        public event KeyEventHandler EditorKeyUp;
        public event ViewOperationEventHandler ViewRegistered;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (ReferenceEquals(dataSource, value))
                {
                    return;
                }
                dataSource = value;
                (mainView as ColumnView)?.OnDataSourceChanged();
            }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value)
                {
                    return;
                }
                (mainView as ColumnView)?.Detach();
                mainView = value;
                if (mainView != null)
                {
                    if (!ViewCollection.Contains(mainView))
                    {
                        ViewCollection.Add(mainView);
                    }
                    if (mainView.GridControl != this)
                    {
                        mainView.GridControl = this;
                    }
                    (mainView as ColumnView)?.Attach();
                }
            }
        }

        /// <summary>
        /// Always the main view in this stub; in DevExpress the focused view can be a detail view
        /// that is open within a master row.
        /// </summary>
        public BaseView DefaultView
        {
            get { return mainView; }
        }

        public BaseView FocusedView
        {
            get { return mainView; }
        }

        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set { base.AllowDrop = value; Grid.AllowDrop = value; }
        }

        internal bool IsInitializing
        {
            get { return initCount > 0; }
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0)
            {
                (mainView as ColumnView)?.Attach();
            }
        }

        public void ForceInitialize()
        {
            (mainView as ColumnView)?.Attach();
        }

        public void RefreshDataSource()
        {
            (mainView as ColumnView)?.RefreshData();
        }

        public void ExportToXlsx(string filePath)
        {
            (mainView as ColumnView)?.ExportToXlsx(filePath);
        }

        /// <summary>
        /// The options are ignored in this stub, and the export runs as the one-argument overload
        /// does, while DevExpress applies them to the file it writes.
        /// </summary>
        public void ExportToXlsx(string filePath, DevExpress.XtraPrinting.XlsxExportOptionsEx options)
        {
            (mainView as ColumnView)?.ExportToXlsx(filePath);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Grid.Focus();
        }

        // A list given straight to DataSource follows the position kept by the form's BindingContext once the grid is on the form.
        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            if (dataSource != null && !(dataSource is ICurrencyManagerProvider))
            {
                (mainView as ColumnView)?.OnDataSourceChanged();
            }
        }

        internal void RaiseEditorKeyUp(KeyEventArgs e)
        {
            EditorKeyUp?.Invoke(this, e);
        }

        internal void RaiseViewRegistered(BaseView view)
        {
            ViewRegistered?.Invoke(this, new ViewOperationEventArgs(view));
        }

        // The DataGridView sits inside the control; its mouse points are given in the control's own coordinates.
        internal MouseEventArgs ToClient(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + Grid.Left, e.Y + Grid.Top, e.Delta);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                (mainView as ColumnView)?.Detach();
            }
            base.Dispose(disposing);
        }
    }

    // The DataGridView the grid shows; double buffered, as the views repaint it often. Mono's DataGridView raises
    // no RowValidating, so it asks CanLeaveRow before a press or a key moves the current
    // row, and keeps the row when told no.
    internal class GridDataView : DataGridView
    {
        private bool keyMove, keptRow, leaving;

        public GridDataView()
        {
            DoubleBuffered = true;
        }

        internal Func<bool> CanLeaveRow { get; set; }

        private bool MayMoveTo(int rowIndex)
        {
            return rowIndex < 0 || rowIndex == CurrentCellAddress.Y || CurrentCellAddress.Y < 0 || CanLeaveRow == null || CanLeaveRow();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (MayMoveTo(HitTest(e.X, e.Y).RowIndex))
            {
                base.OnMouseDown(e);
            }
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            keyMove = true;
            keptRow = false;
            try
            {
                return base.ProcessDataGridViewKey(e);
            }
            finally
            {
                keyMove = false;
                // Mono clears the selection when the move is refused.
                if (keptRow)
                {
                    CurrentRow.Selected = true;
                }
            }
        }

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            if (keyMove && !MayMoveTo(rowIndex))
            {
                keptRow = true;
                return false;
            }
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }

        // Leaving ends the cell's edit; Mono, removing the focused editor, would select the grid again while the focus
        // moves on, and the control clicked would show entered but take no keys: the grid is not selected while left.
        protected override void OnLeave(EventArgs e)
        {
            leaving = true;
            base.OnLeave(e);
            leaving = false;
        }

        protected override void Select(bool directed, bool forward)
        {
            if (!leaving)
            {
                base.Select(directed, forward);
            }
        }
    }

    public class GridControlNavigator
    {
        public Padding Margin { get; set; }
        public bool Visible { get; set; }
    }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        private readonly GridControl owner;

        internal ViewRepositoryCollection(GridControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView v in views)
            {
                if (!Contains(v))
                {
                    Add(v);
                }
            }
        }

        protected override void InsertItem(int index, BaseView item)
        {
            base.InsertItem(index, item);
            owner.RaiseViewRegistered(item);
        }
    }

    public class GridLevelNode
    {
        public GridLevelNode()
        {
            Nodes = new GridLevelNodeCollection();
        }

        public GridLevelNodeCollection Nodes { get; }
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
    }

    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes)
        {
            foreach (GridLevelNode n in nodes)
            {
                Add(n);
            }
        }
    }

    public class ViewOperationEventArgs : EventArgs
    {
        public ViewOperationEventArgs(BaseView view)
        {
            View = view;
        }

        public BaseView View { get; }
    }

    public delegate void ViewOperationEventHandler(object sender, ViewOperationEventArgs e);

    public enum ColumnGroupInterval
    {
        Default,
        Value,
        Date,
        DateMonth,
        DateYear,
        DateRange,
        Alphabetical,
        DisplayText
    }

    public enum ColumnSortMode
    {
        Default,
        Value,
        DisplayText,
        Custom
    }
}
