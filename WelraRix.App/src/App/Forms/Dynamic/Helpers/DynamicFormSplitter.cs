/*
 * Lets the user drag a layout group sideways to resize a layout item, like a vertical splitter.
 * Pressing the mouse on the group records the cursor X and the item's width. Each later move over
 * the layout control sets the width to that start width plus the X offset. Releasing the button or
 * leaving the control resets the recorded X to zero, which ends the drag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;


namespace WelraRix.App.Forms.Dynamic.Helpers
{
    public class DynamicFormSplitter
    {
        private int _Splitter_XMouseDown;
        private int _StartWidth;
        private LayoutControlItem _LeftHandPanel;
        private LayoutControl _LayoutControl;
        /// <summary>
        /// Captured once in the constructor, so the cursor hit test uses the group's bounds as they
        /// were at construction.
        /// </summary>
        Rectangle _PanelBounds;
        public DynamicFormSplitter(LayoutControl layoutControl, LayoutControlGroup panel, LayoutControlItem gridContainer)
        {
            panel.MouseDown += SidePanelLayoutGroup_MouseDown;
            panel.MouseUp += SidePanelLayoutGroup_MouseUp;
            layoutControl.MouseMove += LayoutControl_MouseMove;
            layoutControl.MouseLeave += LayoutControl_MouseLeave;
            _LeftHandPanel = gridContainer;
            _LayoutControl = layoutControl;
            _PanelBounds = panel.Bounds;
        }

        private void LayoutControl_MouseLeave(object sender, EventArgs e)
        {
            _Splitter_XMouseDown = 0;
        }

        private void LayoutControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (_Splitter_XMouseDown == 0)
            {
                if (_PanelBounds.Contains(e.X, e.Y))
                {
                    Cursor.Current = Cursors.VSplit;
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            if (_Splitter_XMouseDown == 0) return;
            // Example: a press at X 200 with width 300, then a move to X 250, gives width 350.
            var diff = e.X - _Splitter_XMouseDown;
            _LeftHandPanel.Width = (_StartWidth + diff);
        }


        private void SidePanelLayoutGroup_MouseUp(object sender, MouseEventArgs e)
        {
            _Splitter_XMouseDown = 0;
        }

        private void SidePanelLayoutGroup_MouseDown(object sender, MouseEventArgs e)
        {
            _Splitter_XMouseDown = e.X;
            _StartWidth = _LeftHandPanel.Width;
            Cursor.Current = Cursors.SizeWE;
        }
    }
}
