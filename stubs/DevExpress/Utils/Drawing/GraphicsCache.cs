// Stand-in for DevExpress.Utils.Drawing (not served here): GraphicsCache, a Graphics with cached brushes and pens.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache : IDisposable
    {
        private readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();
        private readonly Dictionary<KeyValuePair<Color, float>, Pen> pens = new Dictionary<KeyValuePair<Color, float>, Pen>();

        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public GraphicsCache(PaintEventArgs e)
            : this(e.Graphics)
        {
        }

        public Graphics Graphics { get; }

        public Brush GetSolidBrush(Color color)
        {
            SolidBrush b;
            if (!brushes.TryGetValue(color, out b))
            {
                b = new SolidBrush(color);
                brushes[color] = b;
            }
            return b;
        }

        public Pen GetPen(Color color, int width = 1)
        {
            Pen p;
            var key = new KeyValuePair<Color, float>(color, width);
            if (!pens.TryGetValue(key, out p))
            {
                p = new Pen(color, width);
                pens[key] = p;
            }
            return p;
        }

        public void DrawRectangle(Pen pen, Rectangle r)
        {
            Graphics.DrawRectangle(pen, r);
        }

        public void FillRectangle(Brush brush, Rectangle r)
        {
            Graphics.FillRectangle(brush, r);
        }

        public void FillRectangle(Color color, Rectangle r)
        {
            Graphics.FillRectangle(GetSolidBrush(color), r);
        }

        public void DrawLine(int x1, int y1, int x2, int y2, Color color, int thickness)
        {
            Graphics.DrawLine(GetPen(color, thickness), x1, y1, x2, y2);
        }

        public void DrawLine(Pen pen, Point p1, Point p2)
        {
            Graphics.DrawLine(pen, p1, p2);
        }

        public void DrawString(string text, Font font, Brush brush, Rectangle r, StringFormat format)
        {
            Graphics.DrawString(text, font, brush, r, format);
        }

        public void DrawString(string text, Font font, Brush brush, Rectangle r)
        {
            Graphics.DrawString(text, font, brush, r);
        }

        public void Dispose()
        {
            foreach (var b in brushes.Values)
            {
                b.Dispose();
            }
            foreach (var p in pens.Values)
            {
                p.Dispose();
            }
            brushes.Clear();
            pens.Clear();
        }
    }
}
