/*
 * Defines the numbered actions a point-of-sale screen can perform, from transaction and item
 * handling to Eftpos, reports, vouchers and tours. Each member is given an explicit integer, so
 * reordering or inserting members leaves the existing numbers unchanged, and values missing from
 * the sequence belong to no member. Most members carry a System.ComponentModel Description
 * attribute holding a short human-readable label; a few have none.
 */
using System.ComponentModel;

namespace WelraRix.App.Forms.Pos
{
    public enum ePosAction
    {
        /// <summary>
        /// Zero is the default for any unset ePosAction field or array element, so an uninitialised
        /// value reads as Invalid rather than as a real action.
        /// </summary>
        Invalid           = 0,

        /// <summary>
        /// Xoff and Zoff have no Description attribute, so code that reads the label finds none for
        /// them.
        /// </summary>
        Xoff              = 1,
        Zoff              = 2,
        [Description( "Find transaction" )]
        FindTrans         = 3,
        [Description( "Load transaction" )]
        LoadTrans         = 4,
        [Description( "Void" )]
        VoidTrans         = 5,
        /// <summary>
        /// ClearTrans is labelled "New sale", so its display text differs from its member name;
        /// ReportDaySales and ToRootMenu are other such cases.
        /// </summary>
        [Description( "New sale" )]
        ClearTrans        = 6,

        [Description( "Clear discounts" )]
        ClearDiscounts    = 8,
        [Description( "Set user" )]
        SetUser           = 9,

        [Description( "Return mode" )]
        ModeReturn        =12,
        [Description( "Payment exchange mode" )]
        ModePayTypeExchange=14,

        [Description( "Revenue by till report" )]
        ReportDaySales    =16,
        [Description( "Revenue by user report" )]
        ReportUserSales   =17,

        [Description( "Increase units" )]
        ItemIncrement     =19,
        [Description( "Set units" )]
        ItemSetUnits      =20,
        [Description( "Delete line" )]
        ItemDelete        =22,
        [Description( "Item lookup" )]
        ItemLookup        =23,

        [Description( "Eftpos logon" )]
        EftposLogon       =25,
        [Description( "Eftpos enquiry" )]
        EftposEnquiry     =26,
        [Description( "Eftpos reprint" )]
        EftposReprintReceipt =27,
        [Description( "Eftpos cutover" )]
        EftposCutover        =28,

        [Description( "Hold sale" )]
        SaleHold          = 29,
        [Description( "Find held sale" )]
        SaleFindHeld      = 30,

        [Description( "Sale discount" )]
        DiscountSale      =31,
        [Description( "Line discount" )]
        DiscountLine      =32,

        [Description( "No sale" )]
        NoSale            =33,
        [Description( "Reprint receipt" )]
        ReprintLastReceipt=34,

        [Description( "Account credit" )]
        AccountCredit     =35,
        [Description( "Person credit" )]
        PersonCredit      =36,

        /// <summary>
        /// ItemDecrement is 42, far from ItemIncrement at 19, because each value is set explicitly
        /// and source grouping does not follow numeric order.
        /// </summary>
        [Description( "Decrease units" )]
        ItemDecrement     =42,

        [Description( "Customer file" )]
        CustomerFile      =43,
        [Description( "Customer lookup" )]
        CustomerLookup    =44,

        /// <summary>
        /// These three Eftpos members, like Customers, have no Description attribute.
        /// </summary>
        EftposAcquirerSelect  = 45,
        EftposTerminalSelect  = 46,

        EftposUploadOfflineTxns  = 47,

        [Description( "Reverse sale" )]
        ReverseSale       = 49,

        [Description( "Open gate" )]
        OpenGate          = 50,

        [Description( "Foreign cash" )]
        ForeignCash       = 51,
        [Description( "Voucher lookup" )]
        VoucherLookup     = 52,

        [Description( "Eftpos debug" )]
        EftposSetDebugCode   =53,

        [Description( "Redeem gift voucher" )]
        RedeemGiftVoucher = 54,
        
        [Description( "Voucher scan" )]
        VoucherScan       = 55,

        [Description( "Email / Print receipt" )]
        EmailPrintReceipt  = 56,

        [Description( "To start menu" )]
        ToRootMenu         = 57,

        [Description( "Print sale summary" )]
        PrintOrderSummary  = 58,

        [Description( "Print kitchen dockets" )]
        PrintKitchenDockets  = 59,

        [Description( "Note" )]
        SaleNote  = 60,

        [Description( "Pair Eftpos terminal" )]
        EftposSmartConnectPairTerminal  = 61,

        [Description( "Store credit card" )]
        StoreCreditCard  = 62,

        [Description( "Tour sales" )]
        ReportTourSales  = 63,

        [Description( "Apply promotion" )]
        ApplyPromotion = 64,

        [Description( "Complete Sale" )]
        CompleteSale = 65,

        [Description( "Redeem admission tickets" )]
        RedeemAdmissionTicket  = 66,

        Customers=67,
        
        [Description( "Person identifier" )]
        PersonIdentifier = 68,

        /// <summary>
        /// Value 69 is skipped; TourCommission is 70 and SetTourCode is 71.
        /// </summary>
        [Description( "Tour Commission" )]
        TourCommission=70,

        [Description( "Set Tour Code" )]
        SetTourCode=71

    }

}
