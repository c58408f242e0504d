// Stand-in for DevExpress.XtraGrid.Views.Base (not served here): the buttons of a ButtonEdit column editor, drawn in
// each cell of the column (beside a drop-down editor's list, its own buttons); a click on one raises the repository
// item's ButtonPressed and ButtonClick and the button's Click.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract partial class ColumnView
    {
        // The column editor when it is a plain button editor (not a spin or time editor), or a drop-down editor
        // with buttons of its own beside its drop-down button.
        private static RepositoryItemButtonEdit CellButtonEditor(RepositoryItem editor)
        {
            var b = editor as RepositoryItemButtonEdit;
            if (b is RepositoryItemPopupBase)
            {
                foreach (EditorButton button in b.Buttons)
                {
                    if (button.Visible && !IsDropButton(button))
                    {
                        return b;
                    }
                }
                return null;
            }
            return b == null || b is RepositoryItemSpinEdit || b is RepositoryItemTimeEdit ? null : b;
        }

        // A drop-down editor's own drop-down button: the cell opens its list on a click anywhere else.
        private static bool IsDropButton(EditorButton b)
        {
            return b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown;
        }

        // The visible buttons of a cell with their bounds: left buttons from the left edge, the others from the right
        // edge; with the text hidden the buttons share the whole cell.
        private static List<KeyValuePair<EditorButton, Rectangle>> CellButtons(RepositoryItemButtonEdit editor, Rectangle cell)
        {
            var result = new List<KeyValuePair<EditorButton, Rectangle>>();
            var shown = new List<EditorButton>();
            foreach (EditorButton b in editor.Buttons)
            {
                if (b.Visible && !(editor is RepositoryItemPopupBase && IsDropButton(b)))
                {
                    shown.Add(b);
                }
            }
            if (shown.Count == 0)
            {
                return result;
            }
            bool fill = editor.TextEditStyle == TextEditStyles.HideTextEditor;
            int left = cell.Left, right = cell.Right;
            for (int i = 0; i < shown.Count; i++)
            {
                EditorButton b = shown[i];
                int width = fill ? (cell.Width - (left - cell.Left)) / (shown.Count - i) : ButtonWidth(b, cell);
                if (fill || b.IsLeft)
                {
                    result.Add(new KeyValuePair<EditorButton, Rectangle>(b, new Rectangle(left, cell.Top, width, cell.Height)));
                    left += width;
                }
            }
            // The right-hand buttons keep their order, the last one at the cell's right edge.
            for (int i = shown.Count - 1; i >= 0 && !fill; i--)
            {
                EditorButton b = shown[i];
                if (!b.IsLeft)
                {
                    int width = ButtonWidth(b, cell);
                    result.Add(new KeyValuePair<EditorButton, Rectangle>(b, new Rectangle(right - width, cell.Top, width, cell.Height)));
                    right -= width;
                }
            }
            return result;
        }

        // The part of a cell between its left and right buttons.
        private static Rectangle CellTextBounds(List<KeyValuePair<EditorButton, Rectangle>> buttons, Rectangle cell)
        {
            int left = cell.Left, right = cell.Right;
            foreach (var b in buttons)
            {
                if (b.Key.IsLeft)
                {
                    left = Math.Max(left, b.Value.Right);
                }
                else
                {
                    right = Math.Min(right, b.Value.Left);
                }
            }
            return new Rectangle(left, cell.Top, Math.Max(0, right - left), cell.Height);
        }

        private static int ButtonWidth(EditorButton b, Rectangle cell)
        {
            return b.Width > 0 ? b.Width : Math.Max(18, cell.Height);
        }

        private bool PaintButtonCell(DataGridViewCellPaintingEventArgs e, RepositoryItemButtonEdit editor)
        {
            var buttons = CellButtons(editor, e.CellBounds);
            if (buttons.Count == 0)
            {
                return false;
            }
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            e.PaintBackground(e.ClipBounds, selected);
            // Mono paints a selected cell's background in its plain colour, under text in the selection's colour.
            using (var back = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
            {
                e.Graphics.FillRectangle(back, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
            }
            if (editor.TextEditStyle != TextEditStyles.HideTextEditor)
            {
                Rectangle text = CellTextBounds(buttons, e.CellBounds);
                text.Inflate(-2, 0);
                TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, text,
                    selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFlags(e.CellStyle.Alignment));
            }
            foreach (var b in buttons)
            {
                Rectangle r = b.Value;
                r.Inflate(-1, -1);
                ControlPaint.DrawButton(e.Graphics, r, b.Key.Enabled ? ButtonState.Normal : ButtonState.Inactive);
                Image image = b.Key.Image;
                if (image != null)
                {
                    e.Graphics.DrawImage(image, r.X + (r.Width - image.Width) / 2, r.Y + (r.Height - image.Height) / 2, image.Width, image.Height);
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, b.Key.DisplayCaption, e.CellStyle.Font, r, b.Key.Enabled ? SystemColors.ControlText : SystemColors.GrayText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                }
            }
            e.Handled = true;
            return true;
        }

        // The enabled button under a point of the grid in a data cell, with the cell's editor.
        private EditorButton CellButtonAt(int columnIndex, int rowIndex, Point gridPoint, out RepositoryItemButtonEdit editor)
        {
            editor = null;
            int h = HandleAt(rowIndex);
            GridColumn c = ColumnAt(columnIndex);
            if (c == null || !IsDataRow(h))
            {
                return null;
            }
            editor = CellButtonEditor(GetCellEditor(h, c));
            if (editor == null)
            {
                return null;
            }
            foreach (var b in CellButtons(editor, Grid.GetCellDisplayRectangle(columnIndex, rowIndex, false)))
            {
                if (b.Value.Contains(gridPoint) && b.Key.Enabled)
                {
                    return b.Key;
                }
            }
            return null;
        }

        // A click on a cell's button focuses that cell's row and column, then raises the editor's button events once
        // the grid has done with the click, so a dialog a handler opens doesn't leave the cell's click to start its editor.
        private bool ClickCellButton(int columnIndex, int rowIndex, Point gridPoint)
        {
            RepositoryItemButtonEdit editor;
            EditorButton button = CellButtonAt(columnIndex, rowIndex, gridPoint, out editor);
            if (button == null)
            {
                return false;
            }
            if (Grid.IsCurrentCellInEditMode)
            {
                Grid.EndEdit();
            }
            Grid.CurrentCell = Grid[columnIndex, rowIndex];
            int h = HandleAt(rowIndex);
            if (FocusedRowHandle != h)
            {
                FocusedRowHandle = h;
            }
            Grid.BeginInvoke(new Action(() =>
            {
                var args = new ButtonPressedEventArgs(button);
                editor.RaiseButtonPressed(this, args);
                editor.RaiseButtonClick(this, args);
                button.RaiseClick();
            }));
            return true;
        }
    }
}
