using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WelraRix.App.Forms.Dynamic.Helpers; 

/// <summary>
/// Simple modal Dialog Window. Asks the user to either save
/// the return the form to edit mode. Buttons are called Edit, Cancel, Save.
/// owner will respond to ether
/// Edit: DialogResult = DialogResult.Retry
/// Save: DialogResult = DialogResult.Yes
/// Cancel: DialogResult = DialogResult.Cancel
/// </summary>
public class ConfirmSaveForm : XtraForm
{
    private System.ComponentModel.IContainer components = null;

    private SimpleButton EditButton;

    private SimpleButton SaveButton;
    /// <summary>
    /// Named CloseButton but labelled Cancel. Closing from the title bar also yields Cancel.
    /// </summary>
    private SimpleButton CloseButton;
    public ConfirmSaveForm()
    {
        InitializeComponent();
        // CenterParent takes effect when shown modally with an owner. Each button closes the
        // dialog with its own result.
        this.StartPosition = FormStartPosition.CenterParent;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmSaveForm));
        this.EditButton = new DevExpress.XtraEditors.SimpleButton();
        this.SaveButton = new DevExpress.XtraEditors.SimpleButton();
        this.CloseButton = new DevExpress.XtraEditors.SimpleButton();
        this.SuspendLayout();
        // 
        // EditButton
        // 
        this.EditButton.DialogResult = System.Windows.Forms.DialogResult.Retry;
        this.EditButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.ImageOptions.Image")));
        this.EditButton.Location = new System.Drawing.Point(119, 12);
        this.EditButton.Name = "EditButton";
        this.EditButton.Size = new System.Drawing.Size(90, 40);
        this.EditButton.TabIndex = 11;
        this.EditButton.Text = "Edit";
        // 
        // SaveButton
        // 
        this.SaveButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
        this.SaveButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("SaveButton.ImageOptions.Image")));
        this.SaveButton.Location = new System.Drawing.Point(12, 12);
        this.SaveButton.Name = "SaveButton";
        this.SaveButton.Size = new System.Drawing.Size(89, 40);
        this.SaveButton.TabIndex = 9;
        this.SaveButton.Text = "Save";
        // 
        // CloseButton
        // 
        this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.CloseButton.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cancel_32x32;
        this.CloseButton.Location = new System.Drawing.Point(228, 12);
        this.CloseButton.Name = "CloseButton";
        this.CloseButton.Size = new System.Drawing.Size(90, 40);
        this.CloseButton.TabIndex = 10;
        this.CloseButton.Text = "Cancel";
        // 
        // ConfirmSaveForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(330, 66);
        this.Controls.Add(this.EditButton);
        this.Controls.Add(this.SaveButton);
        this.Controls.Add(this.CloseButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
        this.Name = "ConfirmSaveForm";
        this.Text = "Confirm changes";
        this.ResumeLayout(false);

    }

    #endregion
}
