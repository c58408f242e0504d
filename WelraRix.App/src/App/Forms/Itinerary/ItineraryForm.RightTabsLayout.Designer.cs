namespace WelraRix.App.Forms.Itinerary
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;

    public partial class ItineraryForm
    {
        /// <summary>
        /// Root height 629 is the label rows, 19 plus 17, plus 593 for the tabs.
        /// </summary>
        private void InitializeComponentPart3()
        {
            // ListAccount
            this.ListAccount.Properties.PopupWidthMode = DevExpress.XtraEditors.PopupWidthMode.UseEditorWidth;
            this.ListAccount.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoSuggest;
            this.ListAccount.Properties.ValidateOnEnterKey = true;
            this.ListAccount.Size = new System.Drawing.Size(246, 20);
            this.ListAccount.StyleController = this.layoutControl1;

            this.ListAccount.TabIndex = 50;
            // TxtVoucher
            this.TxtVoucher._NoHighLight = false;
            this.TxtVoucher._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.TxtVoucher.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BsBooking, "VoucherRef", true));
            this.TxtVoucher.Location = new System.Drawing.Point(340, 154);

            this.TxtVoucher.Name = "TxtVoucher";

            this.TxtVoucher.Size = new System.Drawing.Size(246, 20);
            this.TxtVoucher.StyleController = this.layoutControl1;

            this.TxtVoucher.TabIndex = 49;
            // PublicNoteText
            this.PublicNoteText.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BsBooking, "OperatorNote", true));
            this.PublicNoteText.HighlightIfFocused = true;
            this.PublicNoteText.Location = new System.Drawing.Point(249, 515);

            this.PublicNoteText.Name = "PublicNoteText";

            this.PublicNoteText.Size = new System.Drawing.Size(337, 72);
            this.PublicNoteText.StyleController = this.layoutControl1;

            this.PublicNoteText.TabIndex = 48;
            // BtnClearPersonIdentifier
            this.BtnClearPersonIdentifier.Location = new System.Drawing.Point(85, 593);

            this.BtnClearPersonIdentifier.Name = "BtnClearPersonIdentifier";

            this.BtnClearPersonIdentifier.Size = new System.Drawing.Size(76, 31);
            this.BtnClearPersonIdentifier.StyleController = this.layoutControl1;

            this.BtnClearPersonIdentifier.TabIndex = 81;

            this.BtnClearPersonIdentifier.Text = "Check-out";
            this.BtnClearPersonIdentifier.Click += new System.EventHandler(this.btnClearPersonIdentifier_Click);
            // BtnReceiptToEmail
            this.BtnReceiptToEmail.Location = new System.Drawing.Point(15, 593);

            this.BtnReceiptToEmail.Name = "BtnReceiptToEmail";

            this.BtnReceiptToEmail.Size = new System.Drawing.Size(71, 31);
            this.BtnReceiptToEmail.StyleController = this.layoutControl1;

            this.BtnReceiptToEmail.TabIndex = 132;
            this.BtnReceiptToEmail.Text = "Email receipt";
            this.BtnReceiptToEmail.Click += new System.EventHandler(this.BtnReceiptToEmail_Click);
            // Root
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem46,
            this.layoutControlItem35,
            this.layoutControlItem42,
            this.TabsRHS});

            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(593, 629);
            this.Root.TextVisible = false;
            // layoutControlItem46
            this.layoutControlItem46.Control = this.lblRhsLower;
            this.layoutControlItem46.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem46.MinSize = new System.Drawing.Size(14, 17);

            this.layoutControlItem46.Name = "layoutControlItem46";

            this.layoutControlItem46.Size = new System.Drawing.Size(493, 17);
            this.layoutControlItem46.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem46.TextVisible = false;
            // layoutControlItem35
            this.layoutControlItem35.Control = this.TxtBookID;
            this.layoutControlItem35.Location = new System.Drawing.Point(493, 0);
            this.layoutControlItem35.MaxSize = new System.Drawing.Size(100, 30);
            this.layoutControlItem35.MinSize = new System.Drawing.Size(100, 30);

            this.layoutControlItem35.Name = "layoutControlItem35";

            this.layoutControlItem35.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 7, 2);
            this.layoutControlItem35.Size = new System.Drawing.Size(100, 36);
            this.layoutControlItem35.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem35.TextVisible = false;
            // layoutControlItem42
            this.layoutControlItem42.Control = this.lblRhsTop;
            this.layoutControlItem42.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem42.MinSize = new System.Drawing.Size(20, 19);

            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            this.layoutControlItem42.Size = new System.Drawing.Size(493, 19);
            this.layoutControlItem42.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem42.TextVisible = false;
            // TabsRHS
            this.TabsRHS.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.TabsRHS.Location = new System.Drawing.Point(0, 36);

            this.TabsRHS.Name = "TabsRHS";
            this.TabsRHS.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.TabsRHS.SelectedTabPage = this.TabPackage;
            this.TabsRHS.Size = new System.Drawing.Size(593, 593);
            this.TabsRHS.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 2);

            this.TabsRHS.TabPages.AddRange(new BaseLayoutItem[] {
            this.TabBooking,
            this.TabPerson,
            this.TabPackage,
            this.TabRetailItem,
            this.TabReceipt,
            this.TabGiftVoucher});
            // TabPackage
            this.TabPackage.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem34,
            this.layoutControlItem33,
            this.layoutControlItem39,
            this.layoutControlItem30,
            this.layoutControlItem40,
            this.layoutControlItem50,
            this.layoutControlItem22,
            this.layoutControlItem31,
            this.layoutControlItem32,
            this.emptySpaceItem4,
            this.layoutControlItem56,
            this.emptySpaceItem8,
            this.layoutControlItem25,
            this.LCG_GroupRate,
            this.emptySpaceItem2,
            this.LCG_PackageOptions,
            this.layoutControlItem55,
            this.layoutControlItem44,
            this.emptySpaceItem11});

            this.TabPackage.Location = new System.Drawing.Point(0, 0);

            this.TabPackage.Name = "TabPackage";

            this.TabPackage.Size = new System.Drawing.Size(587, 562);
            this.TabPackage.Text = "Package";
            // layoutControlItem34
            this.layoutControlItem34.Control = this.TxtVoucherRef;
            this.layoutControlItem34.Location = new System.Drawing.Point(251, 34);

            this.layoutControlItem34.Name = "layoutControlItem34";

            this.layoutControlItem34.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem34.Size = new System.Drawing.Size(336, 28);
            this.layoutControlItem34.Text = "Voucher";

            this.layoutControlItem34.TextSize = new System.Drawing.Size(60, 13);
            // layoutControlItem33
            this.layoutControlItem33.Control = this.ListPackageExtraInfo;
            this.layoutControlItem33.Location = new System.Drawing.Point(0, 34);

            this.layoutControlItem33.Name = "layoutControlItem33";

            this.layoutControlItem33.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem33.Size = new System.Drawing.Size(251, 28);
            this.layoutControlItem33.Text = "Extra info";

            this.layoutControlItem33.TextSize = new System.Drawing.Size(60, 13);
            // layoutControlItem39
            this.layoutControlItem39.Control = this.BtnCancelPackage;
            this.layoutControlItem39.Location = new System.Drawing.Point(0, 527);
            this.layoutControlItem39.MaxSize = new System.Drawing.Size(90, 35);
            this.layoutControlItem39.MinSize = new System.Drawing.Size(90, 35);

            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem39.Size = new System.Drawing.Size(90, 35);
            this.layoutControlItem39.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem39.TextVisible = false;
            // layoutControlItem30
            this.layoutControlItem30.Control = this.BtnCreatePackage;
            this.layoutControlItem30.Location = new System.Drawing.Point(437, 527);
            this.layoutControlItem30.MaxSize = new System.Drawing.Size(150, 35);
            this.layoutControlItem30.MinSize = new System.Drawing.Size(150, 35);

            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(150, 35);
            this.layoutControlItem30.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem30.TextVisible = false;
            // layoutControlItem40
            this.layoutControlItem40.Control = this.BtnPackageReschedule;
            this.layoutControlItem40.Location = new System.Drawing.Point(90, 527);
            this.layoutControlItem40.MaxSize = new System.Drawing.Size(90, 35);
            this.layoutControlItem40.MinSize = new System.Drawing.Size(90, 35);

            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Size = new System.Drawing.Size(90, 35);
            this.layoutControlItem40.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem40.TextVisible = false;
            // layoutControlItem50
            this.layoutControlItem50.Control = this.TreeComponents;
            this.layoutControlItem50.Location = new System.Drawing.Point(294, 90);
            this.layoutControlItem50.MinSize = new System.Drawing.Size(104, 24);

            this.layoutControlItem50.Name = "layoutControlItem50";

            this.layoutControlItem50.Size = new System.Drawing.Size(293, 437);
            this.layoutControlItem50.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem50.TextVisible = false;
            // layoutControlItem22
            this.layoutControlItem22.Control = this.ListPackagePerson;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 0);

            this.layoutControlItem22.Name = "layoutControlItem22";

            this.layoutControlItem22.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 10, 4);
            this.layoutControlItem22.Size = new System.Drawing.Size(251, 34);
            this.layoutControlItem22.Text = "Customer";

            this.layoutControlItem22.TextSize = new System.Drawing.Size(60, 13);
            // layoutControlItem31
            this.layoutControlItem31.Control = this.TxtPackageName;
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 62);

            this.layoutControlItem31.Name = "layoutControlItem31";

            this.layoutControlItem31.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem31.Size = new System.Drawing.Size(587, 28);
            this.layoutControlItem31.Text = "Name";

            this.layoutControlItem31.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem31.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // layoutControlItem32
            this.layoutControlItem32.Control = this.ListPackageAccount;
            this.layoutControlItem32.Location = new System.Drawing.Point(251, 0);

            this.layoutControlItem32.Name = "layoutControlItem32";

            this.layoutControlItem32.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 10, 4);
            this.layoutControlItem32.Size = new System.Drawing.Size(336, 34);
            this.layoutControlItem32.Text = "Account";

            this.layoutControlItem32.TextSize = new System.Drawing.Size(60, 13);
            // emptySpaceItem4
            this.emptySpaceItem4.Location = new System.Drawing.Point(294, 527);
            this.emptySpaceItem4.Name = "emptySpaceItem4";

            this.emptySpaceItem4.Size = new System.Drawing.Size(53, 35);
            // layoutControlItem56
            this.layoutControlItem56.Control = this.BtnShowPackageDetail;
            this.layoutControlItem56.Location = new System.Drawing.Point(90, 501);

            this.layoutControlItem56.Name = "layoutControlItem56";

            this.layoutControlItem56.Size = new System.Drawing.Size(204, 26);
            this.layoutControlItem56.TextVisible = false;
            // emptySpaceItem8
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 501);
            this.emptySpaceItem8.Name = "emptySpaceItem8";

            this.emptySpaceItem8.Size = new System.Drawing.Size(90, 26);
            // layoutControlItem25
            this.layoutControlItem25.Control = this.MemoNote;
            this.layoutControlItem25.Enabled = false;
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 90);
            this.layoutControlItem25.MaxSize = new System.Drawing.Size(0, 130);
            this.layoutControlItem25.MinSize = new System.Drawing.Size(14, 130);

            this.layoutControlItem25.Name = "layoutControlItem25";

            this.layoutControlItem25.Size = new System.Drawing.Size(294, 130);
            this.layoutControlItem25.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem25.TextVisible = false;
            // LCG_GroupRate
            this.LCG_GroupRate.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem10,
            this.LayoutControlQuantity,
            this.layoutControlItem37});
            this.LCG_GroupRate.Location = new System.Drawing.Point(0, 220);

            this.LCG_GroupRate.Name = "LCG_GroupRate";
            this.LCG_GroupRate.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.LCG_GroupRate.Size = new System.Drawing.Size(294, 83);
            this.LCG_GroupRate.Text = "Group rate package";
            // layoutControlItem10
            this.layoutControlItem10.Control = this.textEx4;
            this.layoutControlItem10.Location = new System.Drawing.Point(165, 0);

            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(119, 24);
            this.layoutControlItem10.Text = "x";
            this.layoutControlItem10.TextVisible = false;
            // LayoutControlQuantity
            this.LayoutControlQuantity.Control = this.NumGroupPackage;
            this.LayoutControlQuantity.Location = new System.Drawing.Point(0, 0);

            this.LayoutControlQuantity.Name = "LayoutControlQuantity";
            this.LayoutControlQuantity.Size = new System.Drawing.Size(165, 24);
            this.LayoutControlQuantity.Text = "Count";

            this.LayoutControlQuantity.TextSize = new System.Drawing.Size(60, 13);
            // layoutControlItem37
            this.layoutControlItem37.Control = this.textEx5;
            this.layoutControlItem37.Location = new System.Drawing.Point(0, 24);

            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Size = new System.Drawing.Size(284, 24);
            this.layoutControlItem37.Text = "Total";

            this.layoutControlItem37.TextSize = new System.Drawing.Size(60, 13);
            // emptySpaceItem2
            this.emptySpaceItem2.Location = new System.Drawing.Point(270, 527);
            this.emptySpaceItem2.Name = "emptySpaceItem2";

            this.emptySpaceItem2.Size = new System.Drawing.Size(24, 35);
            // LCG_PackageOptions
            this.LCG_PackageOptions.Control = this.GridPackageOptions;
            this.LCG_PackageOptions.Location = new System.Drawing.Point(0, 303);
            this.LCG_PackageOptions.MaxSize = new System.Drawing.Size(0, 176);
            this.LCG_PackageOptions.MinSize = new System.Drawing.Size(104, 176);

            this.LCG_PackageOptions.Name = "LCG_PackageOptions";

            this.LCG_PackageOptions.Size = new System.Drawing.Size(294, 176);
            this.LCG_PackageOptions.SizeConstraintsType = SizeConstraintsType.Custom;

            this.LCG_PackageOptions.TextVisible = false;
            // layoutControlItem55
            this.layoutControlItem55.Control = this.BtnPackageToPOS;
            this.layoutControlItem55.Location = new System.Drawing.Point(347, 527);
            this.layoutControlItem55.MaxSize = new System.Drawing.Size(90, 35);
            this.layoutControlItem55.MinSize = new System.Drawing.Size(90, 35);

            this.layoutControlItem55.Name = "layoutControlItem55";
            this.layoutControlItem55.Size = new System.Drawing.Size(90, 35);
            this.layoutControlItem55.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem55.TextVisible = false;
            // layoutControlItem44
            this.layoutControlItem44.Control = this.BtnInspector;
            this.layoutControlItem44.Location = new System.Drawing.Point(180, 527);
            this.layoutControlItem44.MaxSize = new System.Drawing.Size(90, 35);
            this.layoutControlItem44.MinSize = new System.Drawing.Size(90, 35);

            this.layoutControlItem44.Name = "layoutControlItem44";
            this.layoutControlItem44.Size = new System.Drawing.Size(90, 35);
            this.layoutControlItem44.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem44.TextVisible = false;
            // TabBooking
            this.TabBooking.Items.AddRange(new BaseLayoutItem[] {
            this.ListSaleTypeLayout,
            this.layoutControlItem9,
            this.layoutControlItem11,
            this.layoutControlItem26,
            this.emptySpaceItem1,
            this.layoutControlItem14,
            this.layoutControlItem23,
            this.LayoutBookingName,
            this.layoutControlItem18,
            this.ListAccountLayout,
            this.layoutControlItem17,
            this.LayoutProdDate,
            this.LayoutProdTime,
            this.LayoutPickupTime,
            this.layoutControlItem6,
            this.layoutControlItem12,
            this.LayoutAccountInfo,
            this.layoutControlItem59,
            this.layoutControlItem58,
            this.layoutPickup,
            this.layoutDropoff,
            this.LayoutMarketing,
            this.layoutDropoffTime,
            this.layoutControlItem1,
            this.emptySpaceItem9,
            this.LayoutBookingChange});

            this.TabBooking.Location = new System.Drawing.Point(0, 0);

            this.TabBooking.Name = "TabBooking";

            this.TabBooking.Size = new System.Drawing.Size(587, 562);
            this.TabBooking.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 4);
            this.TabBooking.Text = "Booking";
            // ListSaleTypeLayout
            this.ListSaleTypeLayout.Control = this.ListSaleType;
            this.ListSaleTypeLayout.Enabled = false;
            this.ListSaleTypeLayout.Location = new System.Drawing.Point(261, 58);

            this.ListSaleTypeLayout.Name = "ListSaleTypeLayout";
            this.ListSaleTypeLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.ListSaleTypeLayout.Size = new System.Drawing.Size(224, 28);
            this.ListSaleTypeLayout.Text = "Sale type";

            this.ListSaleTypeLayout.TextSize = new System.Drawing.Size(60, 13);
            // layoutControlItem9
            this.layoutControlItem9.Control = this.ListExtraInfo;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 58);

            this.layoutControlItem9.Name = "layoutControlItem9";

            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem9.Size = new System.Drawing.Size(261, 28);
            this.layoutControlItem9.Text = "Extra info";

            this.layoutControlItem9.TextSize = new System.Drawing.Size(60, 13);
            // layoutControlItem11
            this.layoutControlItem11.Control = this.TxtVoucher;
            this.layoutControlItem11.Location = new System.Drawing.Point(261, 86);

            this.layoutControlItem11.Name = "layoutControlItem11";

            this.layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem11.Size = new System.Drawing.Size(326, 28);
            this.layoutControlItem11.Text = "Voucher ref";

            this.layoutControlItem11.TextSize = new System.Drawing.Size(60, 13);
            // layoutControlItem26
            this.layoutControlItem26.Control = this.ListBookStatus;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 86);

            this.layoutControlItem26.Name = "layoutControlItem26";

            this.layoutControlItem26.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem26.Size = new System.Drawing.Size(261, 28);
            this.layoutControlItem26.Text = "Status";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(60, 13);
            // emptySpaceItem1
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 527);
            this.emptySpaceItem1.Name = "emptySpaceItem1";

            this.emptySpaceItem1.Size = new System.Drawing.Size(217, 35);
            // layoutControlItem14
            this.layoutControlItem14.Control = this.BtnSaveBooking;
            this.layoutControlItem14.Location = new System.Drawing.Point(497, 527);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(90, 35);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(90, 35);

            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(90, 35);
            this.layoutControlItem14.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem14.TextVisible = false;
            // layoutControlItem23
            this.layoutControlItem23.Control = this.TreeBooking;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 166);

            this.layoutControlItem23.Name = "layoutControlItem23";

            this.layoutControlItem23.Size = new System.Drawing.Size(587, 179);
            this.layoutControlItem23.TextVisible = false;
            // LayoutBookingName
            this.LayoutBookingName.Control = this.TxtBookName;
            this.LayoutBookingName.Location = new System.Drawing.Point(0, 114);
            this.LayoutBookingName.MinSize = new System.Drawing.Size(139, 28);

            this.LayoutBookingName.Name = "LayoutBookingName";

            this.LayoutBookingName.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.LayoutBookingName.Size = new System.Drawing.Size(261, 28);
            this.LayoutBookingName.SizeConstraintsType = SizeConstraintsType.Custom;

            this.LayoutBookingName.Text = "Name";

            this.LayoutBookingName.TextSize = new System.Drawing.Size(60, 13);
            // layoutControlItem18
            this.layoutControlItem18.Control = this.ListBookPerson;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 24);

            this.layoutControlItem18.Name = "layoutControlItem18";

            this.layoutControlItem18.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 10, 4);
            this.layoutControlItem18.Size = new System.Drawing.Size(261, 34);
            this.layoutControlItem18.Text = "Customer";

            this.layoutControlItem18.TextSize = new System.Drawing.Size(60, 13);
            // ListAccountLayout
            this.ListAccountLayout.Control = this.ListAccount;
            this.ListAccountLayout.Location = new System.Drawing.Point(261, 24);

            this.ListAccountLayout.Name = "ListAccountLayout";

            this.ListAccountLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 10, 4);
            this.ListAccountLayout.Size = new System.Drawing.Size(326, 34);
            this.ListAccountLayout.Text = "Account";

            this.ListAccountLayout.TextSize = new System.Drawing.Size(60, 13);
            // layoutControlItem17
            this.layoutControlItem17.Control = this.BtnEditBooking;
            this.layoutControlItem17.Location = new System.Drawing.Point(407, 527);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(90, 35);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(90, 35);

            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(90, 35);
            this.layoutControlItem17.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem17.TextVisible = false;
            // LayoutProdDate
            this.LayoutProdDate.Control = this.DateProd;
            this.LayoutProdDate.Location = new System.Drawing.Point(0, 345);

            this.LayoutProdDate.Name = "LayoutProdDate";

            this.LayoutProdDate.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.LayoutProdDate.Size = new System.Drawing.Size(221, 28);
            this.LayoutProdDate.Text = "Date";

            this.LayoutProdDate.TextSize = new System.Drawing.Size(60, 13);
            // LayoutProdTime
            this.LayoutProdTime.Control = this.TimeProd;
            this.LayoutProdTime.Location = new System.Drawing.Point(221, 345);

            this.LayoutProdTime.Name = "LayoutProdTime";

            this.LayoutProdTime.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.LayoutProdTime.Size = new System.Drawing.Size(131, 28);
            this.LayoutProdTime.TextVisible = false;
            // LayoutPickupTime
            this.LayoutPickupTime.Control = this.TimePickup;
            this.LayoutPickupTime.Location = new System.Drawing.Point(430, 373);
            this.LayoutPickupTime.MaxSize = new System.Drawing.Size(157, 28);
            this.LayoutPickupTime.MinSize = new System.Drawing.Size(157, 28);

            this.LayoutPickupTime.Name = "LayoutPickupTime";

            this.LayoutPickupTime.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.LayoutPickupTime.Size = new System.Drawing.Size(157, 28);
            this.LayoutPickupTime.SizeConstraintsType = SizeConstraintsType.Custom;

            this.LayoutPickupTime.Text = "Pickup time";

            this.LayoutPickupTime.TextSize = new System.Drawing.Size(60, 13);
            // layoutControlItem6
            this.layoutControlItem6.Control = this.PrivateNoteText;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 429);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 98);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(73, 98);

            this.layoutControlItem6.Name = "layoutControlItem6";

            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem6.Size = new System.Drawing.Size(242, 98);
            this.layoutControlItem6.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem6.Text = "Private note";
            this.layoutControlItem6.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            // layoutControlItem12
            this.layoutControlItem12.Control = this.PublicNoteText;
            this.layoutControlItem12.Location = new System.Drawing.Point(242, 429);

            this.layoutControlItem12.Name = "layoutControlItem12";

            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem12.Size = new System.Drawing.Size(345, 98);
            this.layoutControlItem12.Text = "Operator note";
            this.layoutControlItem12.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem12.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(69, 13);
            this.layoutControlItem12.TextToControlDistance = 5;
            // LayoutAccountInfo
            this.LayoutAccountInfo.Control = this.TextAccountInfo;
            this.LayoutAccountInfo.Location = new System.Drawing.Point(0, 142);

            this.LayoutAccountInfo.Name = "LayoutAccountInfo";

            this.LayoutAccountInfo.Size = new System.Drawing.Size(587, 24);
            this.LayoutAccountInfo.TextVisible = false;
            // layoutControlItem59
            this.layoutControlItem59.Control = this.BtnBookFunctions;
            this.layoutControlItem59.Location = new System.Drawing.Point(217, 527);
            this.layoutControlItem59.MaxSize = new System.Drawing.Size(100, 35);
            this.layoutControlItem59.MinSize = new System.Drawing.Size(100, 35);

            this.layoutControlItem59.Name = "layoutControlItem59";
            this.layoutControlItem59.Size = new System.Drawing.Size(100, 35);
            this.layoutControlItem59.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem59.TextVisible = false;
            // layoutControlItem58
            this.layoutControlItem58.Control = this.BtnBookingToPOS;
            this.layoutControlItem58.Location = new System.Drawing.Point(317, 527);
            this.layoutControlItem58.MaxSize = new System.Drawing.Size(90, 35);
            this.layoutControlItem58.MinSize = new System.Drawing.Size(90, 35);

            this.layoutControlItem58.Name = "layoutControlItem58";
            this.layoutControlItem58.Size = new System.Drawing.Size(90, 35);
            this.layoutControlItem58.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem58.TextVisible = false;
            // layoutPickup
            this.layoutPickup.Control = this.ListPickups;
            this.layoutPickup.Location = new System.Drawing.Point(0, 373);

            this.layoutPickup.Name = "layoutPickup";

            this.layoutPickup.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutPickup.Size = new System.Drawing.Size(430, 28);
            this.layoutPickup.Text = "Pickup";

            this.layoutPickup.TextSize = new System.Drawing.Size(60, 13);
            // layoutDropoff
            this.layoutDropoff.Control = this.ListDropoffs;
            this.layoutDropoff.Location = new System.Drawing.Point(0, 401);

            this.layoutDropoff.Name = "layoutDropoff";

            this.layoutDropoff.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutDropoff.Size = new System.Drawing.Size(430, 28);
            this.layoutDropoff.Text = "Dropoff";

            this.layoutDropoff.TextSize = new System.Drawing.Size(60, 13);
            // LayoutMarketing
            this.LayoutMarketing.Control = this.ListMarketingRegion;
            this.LayoutMarketing.Location = new System.Drawing.Point(261, 114);

            this.LayoutMarketing.Name = "LayoutMarketing";

            this.LayoutMarketing.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.LayoutMarketing.Size = new System.Drawing.Size(326, 28);
            this.LayoutMarketing.Text = "Origin";

            this.LayoutMarketing.TextSize = new System.Drawing.Size(60, 13);
            // layoutDropoffTime
            this.layoutDropoffTime.Control = this.TimeDropoff;
            this.layoutDropoffTime.Location = new System.Drawing.Point(430, 401);
            this.layoutDropoffTime.MaxSize = new System.Drawing.Size(157, 28);
            this.layoutDropoffTime.MinSize = new System.Drawing.Size(157, 28);

            this.layoutDropoffTime.Name = "layoutDropoffTime";

            this.layoutDropoffTime.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutDropoffTime.Size = new System.Drawing.Size(157, 28);
            this.layoutDropoffTime.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutDropoffTime.Text = "Dropoff time";

            this.layoutDropoffTime.TextSize = new System.Drawing.Size(60, 13);
            // layoutControlItem1
            this.layoutControlItem1.Control = this.checkBoxEx1;
            this.layoutControlItem1.Location = new System.Drawing.Point(485, 58);

            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(102, 28);
            this.layoutControlItem1.Text = "Attn";
            this.layoutControlItem1.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(20, 20);
            this.layoutControlItem1.TextToControlDistance = 1;
            // emptySpaceItem9
            this.emptySpaceItem9.Location = new System.Drawing.Point(352, 345);
            this.emptySpaceItem9.Name = "emptySpaceItem9";

            this.emptySpaceItem9.Size = new System.Drawing.Size(235, 28);
            // LayoutBookingChange
            this.LayoutBookingChange.Control = this.TxtBookingChange;
            this.LayoutBookingChange.Location = new System.Drawing.Point(0, 0);
            this.LayoutBookingChange.Name = "LayoutBookingChange";
            this.LayoutBookingChange.Size = new System.Drawing.Size(587, 24);
            this.LayoutBookingChange.TextVisible = false;
            // TabPerson
            this.TabPerson.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem15,
            this.emptySpaceItem7,
            this.LayoutBtnSetIdentifier,
            this.LayoutBtnClearPersonIdentifier,
            this.layoutControlItem20,
            this.layoutControlGroup3,
            this.layoutControlItem51,
            this.layoutControlItem28});
            this.TabPerson.Location = new System.Drawing.Point(0, 0);

            this.TabPerson.Name = "TabPerson";

            this.TabPerson.Size = new System.Drawing.Size(587, 562);
            this.TabPerson.Text = "Person";
            // layoutControlItem15
            this.layoutControlItem15.Control = this.BtnSavePerson;
            this.layoutControlItem15.Location = new System.Drawing.Point(507, 527);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(80, 35);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(80, 35);

            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(80, 35);
            this.layoutControlItem15.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem15.TextVisible = false;
            // emptySpaceItem7
            this.emptySpaceItem7.Location = new System.Drawing.Point(240, 527);
            this.emptySpaceItem7.Name = "emptySpaceItem7";

            this.emptySpaceItem7.Size = new System.Drawing.Size(267, 35);
            // LayoutBtnSetIdentifier
            this.LayoutBtnSetIdentifier.Control = this.BtnSetIdentifier;
            this.LayoutBtnSetIdentifier.Location = new System.Drawing.Point(0, 527);
            this.LayoutBtnSetIdentifier.MaxSize = new System.Drawing.Size(80, 35);
            this.LayoutBtnSetIdentifier.MinSize = new System.Drawing.Size(80, 35);

            this.LayoutBtnSetIdentifier.Name = "LayoutBtnSetIdentifier";
            this.LayoutBtnSetIdentifier.Size = new System.Drawing.Size(80, 35);
            this.LayoutBtnSetIdentifier.SizeConstraintsType = SizeConstraintsType.Custom;

            this.LayoutBtnSetIdentifier.TextVisible = false;
            // LayoutBtnClearPersonIdentifier
            this.LayoutBtnClearPersonIdentifier.Control = this.BtnClearPersonIdentifier;
            this.LayoutBtnClearPersonIdentifier.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.LayoutBtnClearPersonIdentifier.CustomizationFormText = "layoutControlItem20";
            this.LayoutBtnClearPersonIdentifier.Location = new System.Drawing.Point(80, 527);
            this.LayoutBtnClearPersonIdentifier.MaxSize = new System.Drawing.Size(80, 35);
            this.LayoutBtnClearPersonIdentifier.MinSize = new System.Drawing.Size(80, 35);

            this.LayoutBtnClearPersonIdentifier.Name = "LayoutBtnClearPersonIdentifier";

            this.LayoutBtnClearPersonIdentifier.Size = new System.Drawing.Size(80, 35);
            this.LayoutBtnClearPersonIdentifier.SizeConstraintsType = SizeConstraintsType.Custom;

            this.LayoutBtnClearPersonIdentifier.Text = "layoutControlItem20";

            this.LayoutBtnClearPersonIdentifier.TextVisible = false;
            // layoutControlItem20
            this.layoutControlItem20.Control = this.BtnStoreCC;
            this.layoutControlItem20.Location = new System.Drawing.Point(160, 527);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(80, 35);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(80, 35);

            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(80, 35);
            this.layoutControlItem20.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem20.TextVisible = false;
            // layoutControlGroup3
            this.layoutControlGroup3.ExpandButtonVisible = true;
            this.layoutControlGroup3.ExpandOnDoubleClick = true;
            this.layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem27});
            this.layoutControlGroup3.Location = new System.Drawing.Point(286, 233);

            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(301, 294);
            this.layoutControlGroup3.Text = "Customer photo";
            // layoutControlItem27
            this.layoutControlItem27.Control = this.PictureEx;
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem27.MaxSize = new System.Drawing.Size(295, 263);
            this.layoutControlItem27.MinSize = new System.Drawing.Size(295, 263);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(295, 263);
            this.layoutControlItem27.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem27.TextVisible = false;
            // layoutControlItem51
            this.layoutControlItem51.Control = this.PersonCtrl;
            this.layoutControlItem51.Location = new System.Drawing.Point(0, 0);

            this.layoutControlItem51.Name = "layoutControlItem51";
            this.layoutControlItem51.Size = new System.Drawing.Size(286, 527);
            this.layoutControlItem51.TextVisible = false;
            // layoutControlItem28
            this.layoutControlItem28.Control = this.TreePersonHistory;
            this.layoutControlItem28.Location = new System.Drawing.Point(286, 0);

            this.layoutControlItem28.Name = "layoutControlItem28";

            this.layoutControlItem28.Size = new System.Drawing.Size(301, 233);
            this.layoutControlItem28.TextVisible = false;
            // TabRetailItem
            this.TabRetailItem.Items.AddRange(new BaseLayoutItem[] {
            this.emptySpaceItem12,
            this.emptySpaceItem13,
            this.emptySpaceItem14,
            this.layoutControlItem60,
            this.layoutControlItem65,
            this.emptySpaceItem15});
            this.TabRetailItem.Location = new System.Drawing.Point(0, 0);
            this.TabRetailItem.Name = "TabRetailItem";
            this.TabRetailItem.Size = new System.Drawing.Size(587, 562);
            this.TabRetailItem.Text = "Retail item";
            // emptySpaceItem12
            this.emptySpaceItem12.Location = new System.Drawing.Point(502, 0);
            this.emptySpaceItem12.Name = "emptySpaceItem12";

            this.emptySpaceItem12.Size = new System.Drawing.Size(85, 562);
            // emptySpaceItem13
            this.emptySpaceItem13.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem13.Name = "emptySpaceItem13";

            this.emptySpaceItem13.Size = new System.Drawing.Size(107, 562);
            // emptySpaceItem14
            this.emptySpaceItem14.Location = new System.Drawing.Point(107, 0);
            this.emptySpaceItem14.Name = "emptySpaceItem14";

            this.emptySpaceItem14.Size = new System.Drawing.Size(395, 48);
            // layoutControlItem60
            this.layoutControlItem60.Control = this.pictureEx1;
            this.layoutControlItem60.Location = new System.Drawing.Point(107, 242);
            this.layoutControlItem60.MaxSize = new System.Drawing.Size(0, 320);
            this.layoutControlItem60.MinSize = new System.Drawing.Size(104, 320);

            this.layoutControlItem60.Name = "layoutControlItem60";

            this.layoutControlItem60.Size = new System.Drawing.Size(395, 320);
            this.layoutControlItem60.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem60.TextVisible = false;
            // layoutControlItem65
            this.layoutControlItem65.Control = this.LblRetailItem;
            this.layoutControlItem65.Location = new System.Drawing.Point(107, 48);

            this.layoutControlItem65.Name = "layoutControlItem65";
            this.layoutControlItem65.Size = new System.Drawing.Size(395, 5);
            this.layoutControlItem65.TextVisible = false;
            // emptySpaceItem15
            this.emptySpaceItem15.Location = new System.Drawing.Point(107, 53);
            this.emptySpaceItem15.Name = "emptySpaceItem15";

            this.emptySpaceItem15.Size = new System.Drawing.Size(395, 189);
            // TabReceipt
            this.TabReceipt.Items.AddRange(new BaseLayoutItem[] {
            this.emptySpaceItem6,
            this.layoutControlItem48,
            this.layoutControlItem52,
            this.layoutControlItem53,
            this.emptySpaceItem3,
            this.layoutControlItem8});
            this.TabReceipt.Location = new System.Drawing.Point(0, 0);

            this.TabReceipt.Name = "TabReceipt";

            this.TabReceipt.Size = new System.Drawing.Size(587, 562);
            this.TabReceipt.Text = "Receipt";
            // emptySpaceItem6
            this.emptySpaceItem6.Location = new System.Drawing.Point(235, 527);
            this.emptySpaceItem6.Name = "emptySpaceItem6";

            this.emptySpaceItem6.Size = new System.Drawing.Size(352, 35);
            // layoutControlItem48
            this.layoutControlItem48.Control = this.richEditControl1;
            this.layoutControlItem48.Location = new System.Drawing.Point(0, 0);

            this.layoutControlItem48.Name = "layoutControlItem48";

            this.layoutControlItem48.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 2);
            this.layoutControlItem48.Size = new System.Drawing.Size(587, 527);
            this.layoutControlItem48.TextVisible = false;
            // layoutControlItem52
            this.layoutControlItem52.Control = this.BtnReceipt;
            this.layoutControlItem52.Location = new System.Drawing.Point(85, 527);
            this.layoutControlItem52.MaxSize = new System.Drawing.Size(75, 35);
            this.layoutControlItem52.MinSize = new System.Drawing.Size(75, 35);

            this.layoutControlItem52.Name = "layoutControlItem52";
            this.layoutControlItem52.Size = new System.Drawing.Size(75, 35);
            this.layoutControlItem52.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem52.TextVisible = false;
            // layoutControlItem53
            this.layoutControlItem53.Control = this.BtnReceiptToPOS;
            this.layoutControlItem53.Location = new System.Drawing.Point(160, 527);
            this.layoutControlItem53.MaxSize = new System.Drawing.Size(75, 35);
            this.layoutControlItem53.MinSize = new System.Drawing.Size(75, 35);

            this.layoutControlItem53.Name = "layoutControlItem53";
            this.layoutControlItem53.Size = new System.Drawing.Size(75, 35);
            this.layoutControlItem53.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem53.TextVisible = false;
            // emptySpaceItem3
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 527);
            this.emptySpaceItem3.Name = "emptySpaceItem3";

            this.emptySpaceItem3.Size = new System.Drawing.Size(10, 35);
            // layoutControlItem8
            this.layoutControlItem8.Control = this.BtnReceiptToEmail;
            this.layoutControlItem8.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem52";
            this.layoutControlItem8.Location = new System.Drawing.Point(10, 527);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(75, 35);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(75, 35);

            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(75, 35);
            this.layoutControlItem8.SizeConstraintsType = SizeConstraintsType.Custom;

            this.layoutControlItem8.Text = "layoutControlItem52";

            this.layoutControlItem8.TextVisible = false;
        }
    }
}
