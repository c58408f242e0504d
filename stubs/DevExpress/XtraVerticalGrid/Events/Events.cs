// Stand-in for DevExpress.XtraVerticalGrid.Events (not served here): the custom-draw events of a VGridControl.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Events
{
    public class CustomDrawRowValueCellEventArgs : EventArgs
    {
        public CustomDrawRowValueCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, BaseRow row, object cellValue, string cellText)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
            Row = row;
            CellValue = cellValue;
            CellText = cellText;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public BaseRow Row { get; }
        public object CellValue { get; }
        public string CellText { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawRowValueCellEventHandler(object sender, CustomDrawRowValueCellEventArgs e);

    public class CustomDrawRowHeaderCellEventArgs : EventArgs
    {
        private readonly Action<CustomDrawRowHeaderCellEventArgs> _draw;
        private bool _drawn;

        public CustomDrawRowHeaderCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, BaseRow row, string caption, Action<CustomDrawRowHeaderCellEventArgs> draw)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
            Row = row;
            Caption = caption;
            _draw = draw;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public BaseRow Row { get; }
        public string Caption { get; set; }
        public bool Handled { get; set; }

        public void DefaultDraw()
        {
            if (!_drawn)
            {
                _drawn = true;
                _draw(this);
            }
            Handled = true;
        }
    }

    public delegate void CustomDrawRowHeaderCellEventHandler(object sender, CustomDrawRowHeaderCellEventArgs e);
}
