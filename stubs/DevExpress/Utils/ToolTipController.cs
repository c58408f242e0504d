// Stand-in for DevExpress.Utils (not served here): ToolTipController over a WinForms ToolTip, and SuperToolTip
// (title, contents and footer text). A host control that is given a controller calls AttachTo(itself).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipItem
    {
        public string Text { get; set; }
    }

    public class SuperToolTipSetupArgs
    {
        public ToolTipItem Title { get; } = new ToolTipItem();
        public ToolTipItem Contents { get; } = new ToolTipItem();
        public ToolTipItem Footer { get; } = new ToolTipItem();
        public bool ShowFooterSeparator { get; set; }
    }

    public class SuperToolTip
    {
        public string Title { get; private set; }
        public string Text { get; private set; }

        public void Setup(SuperToolTipSetupArgs args)
        {
            Title = args.Title.Text;
            Text = args.Contents.Text ?? "";
            if (!string.IsNullOrEmpty(args.Footer.Text))
            {
                // The footer is joined to the contents text, and a line of dashes stands for the
                // separator, whereas DevExpress draws the footer as its own item below a drawn
                // separator line.
                Text += (args.ShowFooterSeparator ? Environment.NewLine + "----" : "") + Environment.NewLine + args.Footer.Text;
            }
        }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo()
        {
        }

        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public ToolTipControlInfo(object obj, string text, string title)
            : this(obj, text)
        {
            Title = title;
        }

        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public Control SelectedControl { get; set; }
        public object SelectedObject { get; set; }
        public string ToolTip { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point controlMousePosition)
        {
            SelectedControl = control;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipController : Component
    {
        private readonly ToolTip tip = new ToolTip();
        private Control shownOn;

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        public object ActiveObject { get; private set; }
        /// <summary>
        /// Rounded is stored but never read, so every hint keeps the plain WinForms ToolTip shape,
        /// whereas DevExpress uses it to round the hint's corners.
        /// </summary>
        public bool Rounded { get; set; }
        public ToolTipType ToolTipType { get; set; }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        public event ToolTipControllerBeforeShowEventHandler BeforeShow;

        // Hooks a host control's mouse so that GetActiveObjectInfo is asked where the mouse rests.
        public void AttachTo(Control control)
        {
            if (control == null)
            {
                return;
            }
            control.MouseMove -= Client_MouseMove;
            control.MouseLeave -= Client_MouseLeave;
            control.MouseMove += Client_MouseMove;
            control.MouseLeave += Client_MouseLeave;
        }

        public void DetachFrom(Control control)
        {
            if (control != null)
            {
                control.MouseMove -= Client_MouseMove;
                control.MouseLeave -= Client_MouseLeave;
            }
        }

        private void Client_MouseMove(object sender, MouseEventArgs e)
        {
            var control = (Control)sender;
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, e.Location);
            GetActiveObjectInfo?.Invoke(this, args);
            if (args.Info == null)
            {
                HideHint();
                return;
            }
            if (shownOn == control && Equals(ActiveObject, args.Info.Object))
            {
                return;
            }
            ShowFor(control, args.Info.Object, args.Info.Text, args.Info.Title, args.Info.SuperTip, new Point(e.X + 12, e.Y + 18));
        }

        private void Client_MouseLeave(object sender, EventArgs e)
        {
            HideHint();
        }

        // Shows a hint for an object of a host control at a point in the control's coordinates; BeforeShow may change it.
        public void ShowFor(Control control, object activeObject, string text, string title, SuperToolTip superTip, Point clientPoint)
        {
            ActiveObject = activeObject;
            var args = new ToolTipControllerShowEventArgs
            {
                SelectedControl = control,
                SelectedObject = activeObject,
                ToolTip = text,
                Title = title,
                SuperTip = superTip,
                ToolTipType = ToolTipType
            };
            BeforeShow?.Invoke(this, args);
            Show(args, control, clientPoint);
        }

        public void ShowHint(ToolTipControllerShowEventArgs args, Point screenPoint)
        {
            Control host = args.SelectedControl ?? Form.ActiveForm;
            if (host == null)
            {
                return;
            }
            Show(args, host, host.PointToClient(screenPoint));
        }

        public void ShowHint(string text, Point screenPoint)
        {
            ShowHint(new ToolTipControllerShowEventArgs { ToolTip = text }, screenPoint);
        }

        public void HideHint()
        {
            if (shownOn != null && !shownOn.IsDisposed)
            {
                tip.Hide(shownOn);
            }
            shownOn = null;
            ActiveObject = null;
        }

        private void Show(ToolTipControllerShowEventArgs args, Control control, Point clientPoint)
        {
            // The ToolTipType in the arguments is not read, so the hint is always one WinForms
            // ToolTip, whereas DevExpress uses it to choose between a standard hint and a super
            // tip.
            string text = args.SuperTip != null ? args.SuperTip.Text : args.ToolTip;
            string title = args.SuperTip != null ? args.SuperTip.Title : args.Title;
            if (string.IsNullOrEmpty(text) && string.IsNullOrEmpty(title))
            {
                HideHint();
                return;
            }
            tip.ToolTipTitle = title ?? "";
            shownOn = control;
            // The hint hides after a fixed 5000 ms.
            tip.Show(string.IsNullOrEmpty(text) ? title : text, control, clientPoint, 5000);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                tip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
