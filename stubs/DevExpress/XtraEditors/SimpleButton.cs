// Stand-in for DevExpress.XtraEditors (not served here): SimpleButton (a Button with appearance and image
// options), CheckButton (a push-like CheckBox, grouped by GroupIndex) and DropDownButton (a button with a
// drop-down arrow that shows its DXPopupMenu).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraEditors
{
    public class SimpleButtonImageOptions : ImageOptions
    {
        internal event EventHandler Changed;

        private ImageLocation location;
        private int imageToTextIndent = -1;

        public ImageLocation Location { get { return location; } set { location = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int ImageToTextIndent { get { return imageToTextIndent; } set { imageToTextIndent = value; Changed?.Invoke(this, EventArgs.Empty); } }

        public new Image Image
        {
            get { return base.Image; }
            set { base.Image = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    internal static class ButtonLook
    {
        private static readonly ToolTip Tips = new ToolTip();

        public static void SetToolTip(Control c, string text)
        {
            Tips.SetToolTip(c, string.IsNullOrEmpty(text) ? null : text);
        }

        public static void ApplyImage(ButtonBase button, SimpleButtonImageOptions options, object imageList, int imageIndex)
        {
            Image image = options.Image;
            var collection = imageList as ImageCollection;
            if (image == null && collection != null && imageIndex >= 0 && imageIndex < collection.Images.Count)
            {
                image = collection.Images[imageIndex];
            }
            var list = imageList as ImageList;
            if (image == null && list != null && imageIndex >= 0 && imageIndex < list.Images.Count)
            {
                image = list.Images[imageIndex];
            }
            button.Image = image;
            // This stub draws TopLeft and TopRight like TopCenter, BottomRight like MiddleRight,
            // and BottomLeft like the default image-before-text layout; in DevExpress the image
            // goes to the position each value names.
            switch (options.Location)
            {
                case ImageLocation.MiddleCenter:
                    button.ImageAlign = ContentAlignment.MiddleCenter;
                    button.TextImageRelation = TextImageRelation.Overlay;
                    break;
                case ImageLocation.TopCenter:
                case ImageLocation.TopLeft:
                case ImageLocation.TopRight:
                    button.ImageAlign = ContentAlignment.TopCenter;
                    button.TextImageRelation = TextImageRelation.ImageAboveText;
                    break;
                case ImageLocation.MiddleRight:
                case ImageLocation.BottomRight:
                    button.ImageAlign = ContentAlignment.MiddleRight;
                    button.TextImageRelation = TextImageRelation.TextBeforeImage;
                    break;
                case ImageLocation.BottomCenter:
                    button.ImageAlign = ContentAlignment.BottomCenter;
                    button.TextImageRelation = TextImageRelation.TextAboveImage;
                    break;
                default:
                    button.ImageAlign = ContentAlignment.MiddleLeft;
                    button.TextImageRelation = image != null && !string.IsNullOrEmpty(button.Text) ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay;
                    break;
            }
        }

        public static void ApplyAppearance(ButtonBase button, AppearanceObject appearance)
        {
            if (appearance.Options.UseFont)
            {
                button.Font = appearance.Font;
            }
            if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty)
            {
                button.ForeColor = appearance.ForeColor;
            }
            if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty)
            {
                button.BackColor = appearance.BackColor;
                button.UseVisualStyleBackColor = false;
            }
            else if (!appearance.Options.UseBackColor && !button.UseVisualStyleBackColor)
            {
                // The colour is taken off again (set to Color.Empty): the button's own look is back.
                button.ResetBackColor();
                button.UseVisualStyleBackColor = true;
            }
            if (appearance.Options.UseTextOptions && appearance.TextOptions.HAlignment != HorzAlignment.Default)
            {
                button.TextAlign = appearance.TextOptions.GetContentAlignment();
            }
        }
    }

    public class SimpleButton : Button, IButtonControl
    {
        private object imageList;
        private int imageIndex = -1;
        private string toolTip;
        private DefaultBoolean allowHtmlDraw;
        private string htmlText;

        public SimpleButton()
        {
            UseVisualStyleBackColor = true;
            ImageOptions.Changed += (s, e) => ApplyImage();
            Appearance.Changed += (s, e) => ButtonLook.ApplyAppearance(this, Appearance);
        }

        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// These three are only stored in this stub, so the button keeps its normal look when
        /// disabled, hovered or pressed; DevExpress applies each of them in its state.
        /// </summary>
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public IStyleController StyleController { get; set; }
        /// <summary>
        /// Only stored in this stub, so the button still takes focus when clicked; in DevExpress,
        /// false keeps it from taking focus.
        /// </summary>
        public bool AllowFocus { get; set; } = true;

        public DefaultBoolean AllowHtmlDraw
        {
            get { return allowHtmlDraw; }
            set
            {
                allowHtmlDraw = value;
                if (htmlText != null)
                {
                    Text = htmlText;
                }
            }
        }

        // A caption allowing HTML is shown without its markup.
        public override string Text
        {
            get { return base.Text; }
            set
            {
                htmlText = value;
                base.Text = allowHtmlDraw == DefaultBoolean.True ? HtmlText.ToPlain(value) : value;
            }
        }

        public new Image Image
        {
            get { return ImageOptions.Image; }
            set { ImageOptions.Image = value; }
        }

        public new object ImageList
        {
            get { return imageList; }
            set { imageList = value; ApplyImage(); }
        }

        public new int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; ApplyImage(); }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; ButtonLook.SetToolTip(this, value); }
        }

        private void ApplyImage()
        {
            ButtonLook.ApplyImage(this, ImageOptions, imageList, imageIndex);
        }

        // A form's accept or cancel button clicks even when hidden, as long as it is enabled.
        void IButtonControl.PerformClick()
        {
            if (Enabled)
            {
                OnClick(EventArgs.Empty);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ApplyImage();
        }
    }

    public class CheckButton : CheckBox
    {
        private int groupIndex = -1;
        private string toolTip;

        public CheckButton()
        {
            Appearance = System.Windows.Forms.Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            UseVisualStyleBackColor = true;
            ImageOptions.Changed += (s, e) => ButtonLook.ApplyImage(this, ImageOptions, null, -1);
        }

        public CheckButton(bool check)
            : this()
        {
            Checked = check;
        }

        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public IStyleController StyleController { get; set; }
        /// <summary>
        /// Only stored in this stub, so a caption with markup is shown with its tags; DevExpress
        /// renders it as HTML when this is True.
        /// </summary>
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public bool AllowAllUnchecked { get; set; }

        public int GroupIndex
        {
            get { return groupIndex; }
            set { groupIndex = value; UncheckOthers(); }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; ButtonLook.SetToolTip(this, value); }
        }

        protected override void OnClick(EventArgs e)
        {
            if (groupIndex >= 0 && Checked && !AllowAllUnchecked)
            {
                base.OnClick(EventArgs.Empty);
                Checked = true;
                return;
            }
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            UncheckOthers();
            base.OnCheckedChanged(e);
        }

        // A checked button of a group unchecks the others of its group beside it.
        private void UncheckOthers()
        {
            if (!Checked || groupIndex < 0 || Parent == null)
            {
                return;
            }
            foreach (Control c in Parent.Controls)
            {
                var other = c as CheckButton;
                if (other != null && other != this && other.groupIndex == groupIndex && other.Checked)
                {
                    other.Checked = false;
                }
            }
        }
    }

    public class DropDownButton : SimpleButton
    {
        private const int ArrowWidth = 16;
        private DropDownArrowStyle arrowStyle;

        public DXPopupMenu DropDownControl { get; set; }

        public DropDownArrowStyle DropDownArrowStyle
        {
            get { return arrowStyle; }
            set { arrowStyle = value; Invalidate(); }
        }

        public bool ShowArrowButton
        {
            get { return arrowStyle != DropDownArrowStyle.Hide; }
        }

        public event EventHandler ArrowButtonClick;

        private bool pressedOnArrow;

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            pressedOnArrow = ShowArrowButton && mevent.X >= Width - ArrowWidth;
            base.OnMouseDown(mevent);
        }

        protected override void OnClick(EventArgs e)
        {
            if (pressedOnArrow)
            {
                pressedOnArrow = false;
                ArrowButtonClick?.Invoke(this, EventArgs.Empty);
                ShowDropDown();
                return;
            }
            base.OnClick(e);
            // With the arrow hidden or merged into the button, a click opens the drop-down after the Click handlers.
            if (arrowStyle == DropDownArrowStyle.Hide || arrowStyle == DropDownArrowStyle.Show)
            {
                ShowDropDown();
            }
        }

        public void ShowDropDown()
        {
            DropDownControl?.ShowPopup(this, new Point(0, Height));
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (!ShowArrowButton)
            {
                return;
            }
            int x = Width - ArrowWidth;
            int cy = Height / 2;
            using (var pen = new Pen(SystemColors.ControlDark))
            {
                pevent.Graphics.DrawLine(pen, x, 4, x, Height - 5);
            }
            var arrow = new[] { new Point(x + 4, cy - 2), new Point(x + 12, cy - 2), new Point(x + 8, cy + 2) };
            pevent.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, arrow);
        }
    }
}
