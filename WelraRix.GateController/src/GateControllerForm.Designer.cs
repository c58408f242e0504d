using System.Drawing;
using System.Windows.Forms;

namespace WelraRix.GateController.GUI
{
    partial class GateControllerForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer tmrReset;
        private TableLayoutPanel tableLayoutPanel;
        private TextBox txtScanData;
        private System.Windows.Forms.Timer tmrKeepFocus;
        private PictureBox pictureBox;
        private Label lblMainCaption;
        private Label lblSubCaption;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GateControllerForm));
            this.tmrReset = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel = new TableLayoutPanel();
            this.txtScanData = new TextBox();
            this.lblMainCaption = new Label();
            this.lblSubCaption = new Label();
            this.tmrKeepFocus = new System.Windows.Forms.Timer(this.components);
            this.pictureBox = new PictureBox();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tmrReset
            // 
            this.tmrReset.Interval = 10000;
            this.tmrReset.Tick += new System.EventHandler(this.tmrReset_Tick);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 5;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            this.tableLayoutPanel.Controls.Add(this.txtScanData, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.pictureBox, 4, 0);
            this.tableLayoutPanel.Controls.Add(this.lblMainCaption, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.lblSubCaption, 0, 2);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new Size(784, 429);
            this.tableLayoutPanel.TabIndex = 21;
            // 
            // txtScanData
            // 
            this.txtScanData.BackColor = Color.WhiteSmoke;
            this.txtScanData.BorderStyle = BorderStyle.None;
            this.tableLayoutPanel.SetColumnSpan(this.txtScanData, 2);
            this.txtScanData.Dock = DockStyle.Fill;
            this.txtScanData.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtScanData.Location = new Point(50, 409);
            this.txtScanData.Margin = new Padding(0);
            this.txtScanData.Name = "txtScanData";
            this.txtScanData.Size = new Size(434, 19);
            this.txtScanData.TabIndex = 30;
            this.txtScanData.TextAlign = HorizontalAlignment.Center;
            this.txtScanData.KeyPress += new KeyPressEventHandler(this.txtScanData_KeyPress);
            // 
            // lblMainCaption
            // 
            this.tableLayoutPanel.SetColumnSpan(this.lblMainCaption, 4);
            this.lblMainCaption.Dock = DockStyle.Fill;
            this.lblMainCaption.Font = new Font("Calibri", 60F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMainCaption.ForeColor = Color.Black;
            this.lblMainCaption.Location = new Point(0, 5);
            this.lblMainCaption.Margin = new Padding(0);
            this.lblMainCaption.Name = "lblMainCaption";
            this.lblMainCaption.Padding = new Padding(0, 10, 0, 0);
            this.lblMainCaption.Size = new Size(534, 202);
            this.lblMainCaption.TabIndex = 32;
            this.lblMainCaption.Text = "Please contact \r\noffice";
            this.lblMainCaption.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblSubCaption
            // 
            this.lblSubCaption.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.lblSubCaption, 4);
            this.lblSubCaption.Dock = DockStyle.Fill;
            this.lblSubCaption.Font = new Font("Calibri", 30F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSubCaption.Location = new Point(0, 207);
            this.lblSubCaption.Margin = new Padding(0);
            this.lblSubCaption.Name = "lblSubCaption";
            this.lblSubCaption.Size = new Size(534, 202);
            this.lblSubCaption.TabIndex = 33;
            this.lblSubCaption.Text = "label2 label2 label2 label2 label2 label2 label2 label2 label2 label2 ";
            this.lblSubCaption.TextAlign = ContentAlignment.TopCenter;
            // 
            // tmrKeepFocus
            // 
            this.tmrKeepFocus.Tick += new System.EventHandler(this.tmrKeepFocus_Tick);
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = Color.White;
            this.pictureBox.BackgroundImage = global::WelraRix.GateController.Properties.Resources.ScanFaceDown2;
            this.pictureBox.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox.Dock = DockStyle.Fill;
            this.pictureBox.Location = new Point(537, 3);
            this.pictureBox.Name = "pictureBox";
            this.tableLayoutPanel.SetRowSpan(this.pictureBox, 4);
            this.pictureBox.Size = new Size(244, 423);
            this.pictureBox.TabIndex = 31;
            this.pictureBox.TabStop = false;
            // 
            // GateControllerForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(784, 429);
            this.Controls.Add(this.tableLayoutPanel);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GateControllerForm";
            this.FormClosing += new FormClosingEventHandler(this.GateControllerForm_FormClosing);
            this.Load += new System.EventHandler(this.GateControllerForm_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
