using System;
using System.Windows.Forms;

namespace WelraRix.Updater
{
    partial class UpdaterForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdaterForm));
            this.lstFiles = new System.Windows.Forms.ListBox();
            this.btnTryAgain = new System.Windows.Forms.Button();
            this.btnMore = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblZipFileName = new System.Windows.Forms.Label();
            this.tmrAction = new System.Windows.Forms.Timer(this.components);
            this.bwInstallArchive = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // lstFiles
            // 
            this.lstFiles.FormattingEnabled = true;
            this.lstFiles.Location = new System.Drawing.Point(11, 88);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new System.Drawing.Size(488, 238);
            this.lstFiles.TabIndex = 0;
            // 
            // btnTryAgain
            // 
            this.btnTryAgain.Location = new System.Drawing.Point(408, 10);
            this.btnTryAgain.Name = "btnTryAgain";
            this.btnTryAgain.Size = new System.Drawing.Size(91, 25);
            this.btnTryAgain.TabIndex = 1;
            this.btnTryAgain.Text = "Try again";
            this.btnTryAgain.UseVisualStyleBackColor = true;
            this.btnTryAgain.Click += new System.EventHandler(this.btnTryAgain_Click);
            // 
            // btnMore
            // 
            this.btnMore.Location = new System.Drawing.Point(408, 41);
            this.btnMore.Name = "btnMore";
            this.btnMore.Size = new System.Drawing.Size(91, 23);
            this.btnMore.TabIndex = 3;
            this.btnMore.Text = "More >>";
            this.btnMore.UseVisualStyleBackColor = true;
            this.btnMore.Click += new System.EventHandler(this.btnMore_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(390, 23);
            this.progressBar1.TabIndex = 4;
            // 
            // lblZipFileName
            // 
            this.lblZipFileName.AutoSize = true;
            this.lblZipFileName.Location = new System.Drawing.Point(12, 46);
            this.lblZipFileName.Name = "lblZipFileName";
            this.lblZipFileName.Size = new System.Drawing.Size(52, 13);
            this.lblZipFileName.TabIndex = 5;
            this.lblZipFileName.Text = "File name";
            // 
            // tmrAction
            // 
            this.tmrAction.Tick += new System.EventHandler(this.tmrAction_Tick);
            // 
            // bwInstallArchive
            // 
            this.bwInstallArchive.WorkerReportsProgress = true;
            this.bwInstallArchive.WorkerSupportsCancellation = true;
            // 
            // UpdaterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 338);
            this.Controls.Add(this.lblZipFileName);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnMore);
            this.Controls.Add(this.btnTryAgain);
            this.Controls.Add(this.lstFiles);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UpdaterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WelraRix Updater";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpdaterForm_FormClosing);
            this.Load += new System.EventHandler(this.UpdaterForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lstFiles;
        private System.Windows.Forms.Button btnTryAgain;
        private System.Windows.Forms.Button btnMore;
        private System.Windows.Forms.ProgressBar progressBar1;
        internal System.Windows.Forms.Label lblZipFileName;
        private Timer tmrAction;
        private System.ComponentModel.BackgroundWorker bwInstallArchive;

    }
}
