/*
 * Sends a text message by turning the typed number and message into a request address and loading
 * it in an embedded WebView2, whose page shows the reply. The Send handler prefixes the number
 * with "64", URL-encodes the message, puts both into the address template and sets the browser
 * source. If the form then holds a booking entry whose stored mobile differs from the typed
 * number, the user is asked whether to store the new number on that entry. The itinerary key
 * passed to the constructor is exposed as a property.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraScheduler;
using WelraRix.App.Data.Scheduler;
using WelraRix.App.UiControls;
using Ibis.App.Components;
using WelraRix.Server.Database.BusinessObjects;
using WelraRix.App.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections.Concurrent;
using WelraRix.Definitions;
using System.Net.Http;
using WelraRix.Components.Classes;
using WelraRix.Utility;
using Newtonsoft.Json;
using System.Web;
using Microsoft.Web.WebView2.WinForms;

namespace WelraRix.App.Forms.Scheduler
{
    public class SendTextMessagePopup : PopupForm
    {
        private IContainer components;

        /// <summary>
        /// The Send handler reads and updates only the first entry; when the list is empty, the
        /// phone-update question is skipped.
        /// </summary>
        BindingList<SchedulerBookingObj> mIndividualBL = new BindingList<SchedulerBookingObj>();

        public SendTextMessagePopup(int pFk_Itinerary)
        {
            InitializeComponent();
            Fk_Itinerary = pFk_Itinerary;
        }
        public int Fk_Itinerary { get; set; }

        private void SendTextMessagePopup_Shown(object sender, EventArgs e)
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        { 

            string tURL = "My.App.SettingsBusinessUnit.SendTextMsgAddressURL";

            // Only a single leading zero is dropped before "64" is prepended, so "021 555" becomes
            // "6421 555"; inner spaces are kept and an empty box still yields "64".
            string toNumber = txtToNum.Text.Trim();
            //Check to see if number truncated leading Zero
            if (toNumber.StartsWith("0")) toNumber = toNumber.Substring(1);
            //Append Tel code with leading digits
            toNumber = "64" + toNumber;
            // The title bar shows the number in the form that is sent, for example "6421 555",
            // before the request starts.
            this.Text = "Sending to:  " + toNumber;
            // Line breaks become %0a and spaces become '+', and every other reserved character
            // is escaped, so the message cannot change the query string.
            string Msg = HttpUtility.UrlEncode(txtMsg.Text.Replace("\r\n", "\n"));

            // Replace variables values
            tURL = tURL.Replace("{ToNumber}", toNumber);
            // Substitution is plain text replacement, so the address must contain the {ToNumber}
            // and {Msg} placeholders or the values are silently left out.
            tURL = tURL.Replace("{Msg}", Msg);  

            System.Console.WriteLine(tURL);
            // Setting Source starts the request; the gateway's reply is what appears in the
            // Response pane, and nothing here waits for or checks it.
            WebView.Source = (new Uri(tURL));
            
            if (mIndividualBL.Count > 0)
            {
                // The comparison uses the raw trimmed entry, not the "64" form that was sent, so
                // the stored number keeps the user's own format.
                if (txtToNum.Text.Trim() != mIndividualBL.First().MobilePhone)

                    if (NxDialogExtra.YesNo(this, "Update customer cell phone number ?", "Update individual", true, null, null, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                    {
                        // This changes only the in-memory entry in the list; nothing in this form
                        // writes it anywhere else.
                        mIndividualBL.First().MobilePhone = txtToNum.Text.Trim();
                    }
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// The designer component container is disposed only on an explicit Dispose, not from a
        /// finalizer, and then the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the number box, the message memo and the WebView2 inside the layout control
        /// inherited from the base form. The number row is at the top, the message below it and the
        /// Response pane under that, with the inherited OK and Close buttons along the bottom. OK
        /// is relabelled Send and wired to the send handler.
        /// </summary>
        void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SendTextMessagePopup));
            txtToNum = new TextEx();
            txtMsg = new MemoEx();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            WebView = new Microsoft.Web.WebView2.WinForms.WebView2();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)LayoutControl).BeginInit();
            LayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)LayoutMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)LayoutClose).BeginInit();
            ((System.ComponentModel.ISupportInitialize)LayoutOK).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtToNum.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMsg.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)WebView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            SuspendLayout();
            // 
            // LayoutControl
            // 
            LayoutControl.Controls.Add(WebView);
            LayoutControl.Controls.Add(txtToNum);
            LayoutControl.Controls.Add(txtMsg);
            LayoutControl.Size = new Size(429, 389);
            LayoutControl.Controls.SetChildIndex(txtMsg, 0);
            LayoutControl.Controls.SetChildIndex(txtToNum, 0);
            LayoutControl.Controls.SetChildIndex(btnOK, 0);
            LayoutControl.Controls.SetChildIndex(btnClose, 0);
            LayoutControl.Controls.SetChildIndex(WebView, 0);
            // 
            // LayoutMain
            // 
            LayoutMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItem5, emptySpaceItem2, layoutControlItem1 });
            LayoutMain.Size = new Size(429, 389);
            // 
            // LayoutClose
            // 
            LayoutClose.Location = new Point(322, 334);
            LayoutClose.Size = new Size(85, 33);
            // 
            // LayoutOK
            // 
            LayoutOK.Location = new Point(238, 334);
            LayoutOK.Size = new Size(84, 33);
            // 
            // btnClose
            // 
            btnClose.Location = new Point(335, 347);
            // 
            // btnOK
            // 
            btnOK.Location = new Point(251, 347);
            btnOK.Text = "Send";
            btnOK.Click += btnOK_Click;
            // 
            // txtToNum
            // 
            txtToNum._NoHighLight = false;
            txtToNum._SetStyle = TextEx.StyleE.Select_Style;
            txtToNum.Location = new Point(77, 13);
            txtToNum.Name = "txtToNum";
            txtToNum.Size = new Size(339, 20);
            txtToNum.StyleController = LayoutControl;
            txtToNum.TabIndex = 10;
            // 
            // txtMsg
            // 
            txtMsg.HighlightIfFocused = true;
            txtMsg.Location = new Point(13, 53);
            txtMsg.Name = "txtMsg";
            txtMsg.Size = new Size(403, 133);
            txtMsg.StyleController = LayoutControl;
            txtMsg.TabIndex = 7;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = txtMsg;
            layoutControlItem2.CustomizationFormText = "Message";
            layoutControlItem2.Location = new Point(0, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(407, 153);
            layoutControlItem2.Text = "Message";
            layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem2.TextSize = new Size(52, 13);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = txtToNum;
            layoutControlItem5.CustomizationFormText = "To Number";
            layoutControlItem5.Location = new Point(0, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(407, 24);
            layoutControlItem5.Text = "To Number";
            layoutControlItem5.TextSize = new Size(52, 13);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            emptySpaceItem2.Location = new Point(0, 334);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(407, 33);
            emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // WebView
            // 
            WebView.AllowExternalDrop = true;
            WebView.CreationProperties = null;
            WebView.DefaultBackgroundColor = Color.White;
            WebView.Location = new Point(13, 214);
            WebView.Name = "WebView";
            WebView.Size = new Size(403, 129);
            WebView.TabIndex = 11;
            WebView.ZoomFactor = 1D;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = WebView;
            layoutControlItem1.Location = new Point(0, 177);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            layoutControlItem1.Size = new Size(407, 157);
            layoutControlItem1.Text = "Response";
            layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem1.TextSize = new Size(52, 13);
            // 
            // SendTextMessagePopup
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            ClientSize = new Size(429, 389);
            IconOptions.Icon = (Icon)resources.GetObject("SendTextMessagePopup.IconOptions.Icon");
            IconOptions.ShowIcon = false;
            Name = "SendTextMessagePopup";
            Text = "Send text message confirmation";
            Shown += SendTextMessagePopup_Shown;
            ((System.ComponentModel.ISupportInitialize)LayoutControl).EndInit();
            LayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)LayoutMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)LayoutClose).EndInit();
            ((System.ComponentModel.ISupportInitialize)LayoutOK).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtToNum.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtMsg.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)WebView).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ResumeLayout(false);
        }

        private MemoEx txtMsg;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private TextEx txtToNum;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2; 
        private WebView2 WebView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        #endregion

    }
}
