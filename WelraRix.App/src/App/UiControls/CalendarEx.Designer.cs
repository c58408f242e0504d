namespace WelraRix.App.UiControls
{
    partial class CalendarEx
    {
        private System.ComponentModel.IContainer components = null;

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
            this.monthCalendar = new DevExpress.XtraScheduler.DateNavigator();
            this.textBox = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.monthCalendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthCalendar.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // monthCalendar
            // 
            this.monthCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.monthCalendar.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.monthCalendar.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Default;
            this.monthCalendar.DateTime = new System.DateTime(2026, 11, 18, 0, 0, 0, 0);
            this.monthCalendar.EditValue = new System.DateTime(2026, 11, 18, 0, 0, 0, 0);
            this.monthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.monthCalendar.Location = new System.Drawing.Point(0, 32);
            this.monthCalendar.Margin = new System.Windows.Forms.Padding(0);
            this.monthCalendar.Name = "monthCalendar";
            this.monthCalendar.ShowTodayButton = false;
            this.monthCalendar.ShowWeekNumbers = false;
            this.monthCalendar.Size = new System.Drawing.Size(337, 256);
            this.monthCalendar.TabIndex = 0;
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.EnterMoveNextControl = true;
            this.textBox.Location = new System.Drawing.Point(0, 0);
            this.textBox.Margin = new System.Windows.Forms.Padding(0);
            this.textBox.Name = "textBox";
            this.textBox.Properties.BeepOnError = true;
            this.textBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.textBox.Properties.DisplayFormat.FormatString = "ddd   d MMM yyyy";
            this.textBox.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.textBox.Properties.EditFormat.FormatString = "d/M/Y";
            this.textBox.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.textBox.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.DateTimeMaskManager));
            this.textBox.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textBox.Properties.MaskSettings.Set("mask", "dd/MM/yyyy");
            this.textBox.Size = new System.Drawing.Size(337, 22);
            this.textBox.TabIndex = 1;
            // 
            // CalendarEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.monthCalendar);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "CalendarEx";
            this.Size = new System.Drawing.Size(337, 289);
            ((System.ComponentModel.ISupportInitialize)(this.monthCalendar.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthCalendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraScheduler.DateNavigator monthCalendar;
        private DevExpress.XtraEditors.ButtonEdit textBox;
    }
}
