// Stand-in for DevExpress.XtraGrid.Views.Base (not served here): rows dragged within or between views that
// a form's BehaviorManager gave a DragDropBehavior; the behaviour's events decide what a drop does.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Behaviors;
using DevExpress.Utils.DragDrop;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract partial class ColumnView
    {
        private static ColumnView dragSource;
        private static object dragData;
        private Point dragStart = Point.Empty;
        private bool dragArmed;
        private DragDropActions dragAction;
        private InsertType dragInsert;

        // The behaviour the form's BehaviorManager keeps for this view, if any.
        internal DragDropBehavior FindDragDropBehavior()
        {
            Form form = GridControl?.FindForm();
            if (form == null)
            {
                return null;
            }
            // Only BehaviorManager fields declared on the form's own classes are searched here, so
            // a manager held by a UserControl or kept anywhere else gives this view no behaviour;
            // in DevExpress the manager attaches its behaviours to the view wherever the manager
            // itself is kept.
            for (Type t = form.GetType(); t != null && t != typeof(Form); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (typeof(BehaviorManager).IsAssignableFrom(f.FieldType))
                    {
                        DragDropBehavior b = (f.GetValue(form) as BehaviorManager)?.GetBehavior<DragDropBehavior>(this);
                        if (b != null)
                        {
                            return b;
                        }
                    }
                }
            }
            return null;
        }

        internal void PrepareDragDrop()
        {
            DragDropBehavior b = FindDragDropBehavior();
            if (b != null && b.AllowDrop)
            {
                Grid.AllowDrop = true;
                Grid.DragOver -= Grid_BehaviorDragOver;
                Grid.DragOver += Grid_BehaviorDragOver;
                Grid.DragDrop -= Grid_BehaviorDragDrop;
                Grid.DragDrop += Grid_BehaviorDragDrop;
            }
        }

        private void ArmDrag(MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = Grid.HitTest(e.X, e.Y);
            dragArmed = e.Button == MouseButtons.Left && hit.Type == DataGridViewHitTestType.Cell && IsDataRow(HandleAt(hit.RowIndex));
            dragStart = e.Location;
        }

        private void TryStartDrag(MouseEventArgs e)
        {
            if (!dragArmed || e.Button != MouseButtons.Left || Grid.IsCurrentCellInEditMode)
            {
                return;
            }
            Size min = SystemInformation.DragSize;
            if (Math.Abs(e.X - dragStart.X) < min.Width && Math.Abs(e.Y - dragStart.Y) < min.Height)
            {
                return;
            }
            dragArmed = false;
            DragDropBehavior b = FindDragDropBehavior();
            if (b == null || !b.AllowDrag)
            {
                return;
            }
            var begin = new BeginDragDropEventArgs(this, GetSelectedRows(), RowPreview(HandleAt(Grid.HitTest(dragStart.X, dragStart.Y).RowIndex)));
            if (!b.RaiseBeginDragDrop(begin))
            {
                return;
            }
            PrepareDragDrop();
            dragSource = this;
            dragData = begin.Data;
            try
            {
                Grid.DoDragDrop(new DataObject(typeof(ColumnView).FullName, begin.Data ?? new int[0]), DragDropEffects.Move | DragDropEffects.Copy);
            }
            finally
            {
                dragSource = null;
                dragData = null;
            }
        }

        // The dragged row as the grid shows it: the grid control's width, the row's height.
        private Image RowPreview(int rowHandle)
        {
            Rectangle row = GetRowBounds(rowHandle);
            var image = new Bitmap(Math.Max(1, GridControl.Width), Math.Max(1, row.Height));
            using (var whole = new Bitmap(Math.Max(1, GridControl.Width), Math.Max(1, GridControl.Height)))
            using (Graphics g = Graphics.FromImage(image))
            {
                GridControl.DrawToBitmap(whole, new Rectangle(Point.Empty, whole.Size));
                g.DrawImage(whole, new Rectangle(Point.Empty, image.Size), new Rectangle(0, row.Top, image.Width, image.Height), GraphicsUnit.Pixel);
            }
            return image;
        }

        private void Grid_BehaviorDragOver(object sender, DragEventArgs e)
        {
            DragDropBehavior b = dragSource != null ? FindDragDropBehavior() : null;
            if (b == null)
            {
                return;
            }
            var args = new DragOverEventArgs(dragSource, this, dragData, new Point(e.X, e.Y)) { Action = DragDropActions.Move, InsertType = InsertType.Before };
            b.RaiseDragOver(args);
            dragAction = args.Action;
            dragInsert = args.InsertType;
            e.Effect = DragDropBehavior.ToEffects(args.Action);
        }

        private void Grid_BehaviorDragDrop(object sender, DragEventArgs e)
        {
            DragDropBehavior b = dragSource != null ? FindDragDropBehavior() : null;
            if (b == null)
            {
                return;
            }
            b.RaiseDragDrop(new DragDropEventArgs(dragSource, this, dragData, new Point(e.X, e.Y), dragAction, dragInsert));
        }
    }
}
