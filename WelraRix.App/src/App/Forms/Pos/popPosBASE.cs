/*
 * A DevExpress layout form base: a picture on the left, room for fields to its right, and OK and
 * Cancel along the bottom. OK runs ValidateInput and closes the form with OK only if it passes.
 * Cancel closes the form straight away through its DialogResult.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// Base of the POS popups: a layout with a picture on the left, the popup's own fields on the
    /// right (added by the popup's designer to layoutControlGroup1 from x = 140) and large OK and
    /// Cancel buttons along the bottom.
    /// </summary>
    public class popPosBASE : XtraForm
    {
        protected DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        protected LayoutControlGroup layoutControlGroup1;
        protected PictureBox pictureBox1;
        protected LayoutControlItem bwo;
        protected EmptySpaceItem emptySpaceItem2;
        protected EmptySpaceItem emptySpaceItem3;
        protected SimpleButton btnOK;
        protected SimpleButton btnCancel;
        private LayoutControlItem layoutOK;
        private LayoutControlItem layoutCancel;

        public popPosBASE()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.pictureBox1 = new PictureBox();
            this.bwo = new LayoutControlItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.emptySpaceItem3 = new EmptySpaceItem();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.layoutOK = new LayoutControlItem();
            this.layoutCancel = new LayoutControlItem();
            ((ISupportInitialize)this.dataLayoutControl1).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((ISupportInitialize)this.layoutControlGroup1).BeginInit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.bwo).BeginInit();
            ((ISupportInitialize)this.emptySpaceItem2).BeginInit();
            ((ISupportInitialize)this.emptySpaceItem3).BeginInit();
            ((ISupportInitialize)this.layoutOK).BeginInit();
            ((ISupportInitialize)this.layoutCancel).BeginInit();
            this.SuspendLayout();
            //
            // dataLayoutControl1
            //
            this.dataLayoutControl1.Controls.Add(this.pictureBox1);
            this.dataLayoutControl1.Controls.Add(this.btnOK);
            this.dataLayoutControl1.Controls.Add(this.btnCancel);
            this.dataLayoutControl1.Dock = DockStyle.Fill;
            this.dataLayoutControl1.Location = new Point(0, 0);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.Root = this.layoutControlGroup1;
            this.dataLayoutControl1.Size = new Size(361, 200);
            this.dataLayoutControl1.TabIndex = 0;
            //
            // layoutControlGroup1
            //
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { this.bwo, this.emptySpaceItem2, this.emptySpaceItem3, this.layoutOK, this.layoutCancel });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new Size(361, 200);
            this.layoutControlGroup1.TextVisible = false;
            //
            // pictureBox1
            //
            this.pictureBox1.Location = new Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(136, 136);
            this.pictureBox1.TabStop = false;
            //
            // bwo: the picture
            //
            this.bwo.Control = this.pictureBox1;
            this.bwo.Location = new Point(0, 0);
            this.bwo.Name = "bwo";
            this.bwo.Size = new Size(140, 140);
            this.bwo.TextVisible = false;
            //
            // emptySpaceItem2: below the popup's fields
            //
            this.emptySpaceItem2.Location = new Point(140, 94);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new Size(201, 46);
            //
            // emptySpaceItem3: left of the buttons
            //
            this.emptySpaceItem3.Location = new Point(0, 140);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new Size(141, 40);
            //
            // btnOK
            //
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 100;
            this.btnOK.Text = "OK";
            this.btnOK.Click += this.BtnOK_Click;
            this.layoutOK.Control = this.btnOK;
            this.layoutOK.Location = new Point(141, 140);
            this.layoutOK.Name = "layoutOK";
            this.layoutOK.Size = new Size(100, 40);
            this.layoutOK.TextVisible = false;
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 101;
            this.btnCancel.Text = "Cancel";
            this.layoutCancel.Control = this.btnCancel;
            this.layoutCancel.Location = new Point(241, 140);
            this.layoutCancel.Name = "layoutCancel";
            this.layoutCancel.Size = new Size(100, 40);
            this.layoutCancel.TextVisible = false;
            //
            // popPosBASE
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(361, 200);
            this.Controls.Add(this.dataLayoutControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "popPosBASE";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)this.dataLayoutControl1).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((ISupportInitialize)this.layoutControlGroup1).EndInit();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.bwo).EndInit();
            ((ISupportInitialize)this.emptySpaceItem2).EndInit();
            ((ISupportInitialize)this.emptySpaceItem3).EndInit();
            ((ISupportInitialize)this.layoutOK).EndInit();
            ((ISupportInitialize)this.layoutCancel).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Whether the entered values may be accepted; a popup says why when they are not.
        /// </summary>
        protected virtual bool ValidateInput()
        {
            return true;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it; when validation fails nothing is set
            // and the form stays open.
            if (this.ValidateInput())
                this.DialogResult = DialogResult.OK;
        }
    }
}
