namespace Ibis.App.Components
{
	partial class PopupForm
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		protected DevExpress.XtraLayout.LayoutControl LayoutControl;
		protected DevExpress.XtraLayout.LayoutControlGroup LayoutMain;
		protected DevExpress.XtraLayout.LayoutControlItem LayoutClose;
		protected DevExpress.XtraLayout.LayoutControlItem LayoutOK;
		protected DevExpress.XtraEditors.SimpleButton btnClose;
		protected DevExpress.XtraEditors.SimpleButton btnOK;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupForm));
			this.LayoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.LayoutMain = new DevExpress.XtraLayout.LayoutControlGroup();
			this.LayoutClose = new DevExpress.XtraLayout.LayoutControlItem();
			this.LayoutOK = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)(this.LayoutControl)).BeginInit();
			this.LayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LayoutMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutClose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutOK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			this.SuspendLayout();
			// 
			// LayoutControl
			// 
			this.LayoutControl.Controls.Add(this.btnClose);
			this.LayoutControl.Controls.Add(this.btnOK);
			this.LayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LayoutControl.Location = new System.Drawing.Point(0, 0);
			this.LayoutControl.Name = "LayoutControl";
			this.LayoutControl.Root = this.LayoutMain;
			this.LayoutControl.Size = new System.Drawing.Size(429, 205);
			this.LayoutControl.TabIndex = 4;
			this.LayoutControl.Text = "layoutControl1";
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(97, 13);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(81, 29);
			this.btnClose.StyleController = this.LayoutControl;
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(13, 13);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 29);
			this.btnOK.StyleController = this.LayoutControl;
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			// 
			// LayoutMain
			// 
			this.LayoutMain.CustomizationFormText = "layoutControlGroup1";
			this.LayoutMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.LayoutClose,
			this.LayoutOK});
			this.LayoutMain.Location = new System.Drawing.Point(0, 0);
			this.LayoutMain.Name = "LayoutMain";
			this.LayoutMain.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.LayoutMain.Size = new System.Drawing.Size(429, 205);
			this.LayoutMain.Text = "LayoutMain";
			this.LayoutMain.TextVisible = false;
			// 
			// LayoutClose
			// 
			this.LayoutClose.Control = this.btnClose;
			this.LayoutClose.CustomizationFormText = "layoutControlItem1";
			this.LayoutClose.Location = new System.Drawing.Point(84, 0);
			this.LayoutClose.MaxSize = new System.Drawing.Size(85, 33);
			this.LayoutClose.MinSize = new System.Drawing.Size(85, 33);
			this.LayoutClose.Name = "LayoutClose";
			this.LayoutClose.Size = new System.Drawing.Size(323, 183);
			this.LayoutClose.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.LayoutClose.Text = "LayoutClose";
			this.LayoutClose.TextSize = new System.Drawing.Size(0, 0);
			this.LayoutClose.TextToControlDistance = 0;
			this.LayoutClose.TextVisible = false;
			// 
			// LayoutOK
			// 
			this.LayoutOK.Control = this.btnOK;
			this.LayoutOK.CustomizationFormText = "layoutControlItem2";
			this.LayoutOK.Location = new System.Drawing.Point(0, 0);
			this.LayoutOK.MaxSize = new System.Drawing.Size(84, 33);
			this.LayoutOK.MinSize = new System.Drawing.Size(84, 33);
			this.LayoutOK.Name = "LayoutOK";
			this.LayoutOK.Size = new System.Drawing.Size(84, 183);
			this.LayoutOK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.LayoutOK.Text = "LayoutOK";
			this.LayoutOK.TextSize = new System.Drawing.Size(0, 0);
			this.LayoutOK.TextToControlDistance = 0;
			this.LayoutOK.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(427, 154);
			this.emptySpaceItem1.Text = "emptySpaceItem1";
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// PopupForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(429, 205);
			this.Controls.Add(this.LayoutControl);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PopupForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.LayoutControl)).EndInit();
			this.LayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.LayoutMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutClose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutOK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
