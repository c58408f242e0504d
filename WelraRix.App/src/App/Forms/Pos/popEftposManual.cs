/*
 * A modal popup that shows a manual Eftpos amount with a cash-out field. It adds both to the
 * layout inherited from popPosBASE. Callers pass the amount to ShowAsDialogue, which pre-fills the
 * fields and blocks until the popup closes, then read the two amount properties.
 */
namespace WelraRix.App.Forms.Pos
{
	public class popEftposManual : popPosBASE
	{

		private System.ComponentModel.IContainer components;

		private UiControls.TextEx txtCash;
		private UiControls.TextEx txtAmount;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
	
		public popEftposManual() : base()
		{
			// Adds the two fields to the layout control and group inherited from popPosBASE, which
			// the base constructor has already built.
			InitializeComponent();
		}

		/// <summary>
		/// Modal: returns only once the popup closes, so callers read AmountEftpos and AmountCash
		/// afterwards.
		/// </summary>
		public void ShowAsDialogue(decimal amount)
		{
			// Reset on every showing so a reused popup never returns amounts entered last time.
			txtAmount.EditValue = amount;
			// Cash-out defaults to zero, so closing without an entry returns 0.
			txtCash.EditValue = 0;


			//Show as Dialogue
			this.ShowDialog(App.Forms.MdiParent);
		}

		/// <summary>
		/// Both values come from currency-masked numeric fields.
		/// </summary>
		public decimal AmountEftpos => txtAmount.Value;
		public decimal AmountCash => txtCash.Value;
		 

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not on the finalizer path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			txtAmount = new WelraRix.App.UiControls.TextEx();
			layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			txtCash = new WelraRix.App.UiControls.TextEx();
			layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
			emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)dataLayoutControl1).BeginInit();
			dataLayoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
			((System.ComponentModel.ISupportInitialize)bwo).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
			((System.ComponentModel.ISupportInitialize)txtAmount.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)txtCash.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem5).BeginInit();
			SuspendLayout();
			// 
			// dataLayoutControl1
			// 
			dataLayoutControl1.Controls.Add(txtCash);
			dataLayoutControl1.Controls.Add(txtAmount);
			dataLayoutControl1.Controls.SetChildIndex(txtAmount, 0);
			dataLayoutControl1.Controls.SetChildIndex(txtCash, 0);
			dataLayoutControl1.Controls.SetChildIndex(pictureBox1, 0);
			// 
			// emptySpaceItem2
			// 
			emptySpaceItem2.Location = new System.Drawing.Point(140, 94);
			emptySpaceItem2.Size = new System.Drawing.Size(201, 46);
			// 
			// pictureBox1
			// 
			pictureBox1.BackgroundImage = Properties.Resources.Money3;
			pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			// 
			// layoutControlGroup1
			// 
			layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, emptySpaceItem4, emptySpaceItem5 });
			// 
			// txtAmount
			// 
			txtAmount._NoHighLight = false;
			txtAmount._SetStyle = UiControls.TextEx.StyleE.Select_Style;
			txtAmount.Location = new System.Drawing.Point(199, 48);
			txtAmount.Name = "txtAmount";
			txtAmount.Properties.Mask.EditMask = "c";
			txtAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			txtAmount.Properties.Mask.UseMaskAsDisplayFormat = true;
			txtAmount.Size = new System.Drawing.Size(150, 20);
			txtAmount.StyleController = dataLayoutControl1;
			txtAmount.TabIndex = 10;
			// 
			// layoutControlItem1
			// 
			layoutControlItem1.Control = txtAmount;
			layoutControlItem1.CustomizationFormText = "Amount";
			layoutControlItem1.Location = new System.Drawing.Point(140, 36);
			layoutControlItem1.Name = "layoutControlItem1";
			layoutControlItem1.Size = new System.Drawing.Size(201, 24);
			layoutControlItem1.Text = "Amount";
			layoutControlItem1.TextSize = new System.Drawing.Size(43, 13);
			// 
			// txtCash
			// 
			txtCash._NoHighLight = false;
			txtCash._SetStyle = UiControls.TextEx.StyleE.Select_Style;
			txtCash.Location = new System.Drawing.Point(199, 82);
			txtCash.Name = "txtCash";
			txtCash.Properties.Mask.EditMask = "c";
			txtCash.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			txtCash.Properties.Mask.UseMaskAsDisplayFormat = true;
			txtCash.Size = new System.Drawing.Size(150, 20);
			txtCash.StyleController = dataLayoutControl1;
			txtCash.TabIndex = 11;
			// 
			// layoutControlItem2
			// 
			layoutControlItem2.Control = txtCash;
			layoutControlItem2.CustomizationFormText = "Cash out";
			layoutControlItem2.Location = new System.Drawing.Point(140, 70);
			layoutControlItem2.Name = "layoutControlItem2";
			layoutControlItem2.Size = new System.Drawing.Size(201, 24);
			layoutControlItem2.Text = "Cash out";
			layoutControlItem2.TextSize = new System.Drawing.Size(43, 13);
			// 
			// emptySpaceItem4
			// 
			emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
			emptySpaceItem4.Location = new System.Drawing.Point(140, 0);
			emptySpaceItem4.Name = "emptySpaceItem4";
			emptySpaceItem4.Size = new System.Drawing.Size(201, 36);
			emptySpaceItem4.Text = "emptySpaceItem4";
			emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
			// 
			// emptySpaceItem5
			// 
			emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
			emptySpaceItem5.Location = new System.Drawing.Point(140, 60);
			emptySpaceItem5.Name = "emptySpaceItem5";
			emptySpaceItem5.Size = new System.Drawing.Size(201, 10);
			emptySpaceItem5.Text = "emptySpaceItem5";
			emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
			// 
			// popEftposManual
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(361, 200);
			Name = "popEftposManual";
			Text = "Eftpos Manual";
			((System.ComponentModel.ISupportInitialize)dataLayoutControl1).EndInit();
			dataLayoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
			((System.ComponentModel.ISupportInitialize)bwo).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
			((System.ComponentModel.ISupportInitialize)txtAmount.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)txtCash.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem5).EndInit();
			ResumeLayout(false);

		}
		#endregion
	}
}
