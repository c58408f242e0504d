/*
 * Holds this machine's settings as a flat set of properties, each made of a private field, a
 * getter and a setter that stores a new value and calls OnPropertyChanged with the property's name
 * only when the value differs from the stored one. The System.ComponentModel attributes describe
 * each property to a property grid: Category groups it, DisplayName labels it, DefaultValue names
 * the value the grid counts as default, and TypeConverter names a class that supplies its choices,
 * such as CashDrawerList with its four drawer values. DefaultValue assigns nothing, so until a
 * value is set, string fields hold null, bool fields false, int fields 0 and fields of the enums
 * declared here their 0 member. No setter checks its value, so any text or number an caller
 * assigns reaches the field unchanged.
 */
using System.ComponentModel;

namespace WelraRix.App.Session
{
    /// <summary>
    /// Settings of this machine, kept on the server by its MachineID (the till, its printers, cash
    /// drawer, EFTPOS terminal and scales).
    /// </summary>
    public class SettingsMachine : Settings_BASE
    {
        /// <summary>
        /// Receipt modes for POS_PrintReceipt, numbered by hand so each member keeps its number if
        /// the members are reordered; Never, as 0, is what the field holds before anything is
        /// assigned.
        /// </summary>
        public enum ReceiptPrinting
        {
            Never = 0,
            Always = 1,
            Prompt = 2,
        }

        /// <summary>
        /// Voucher layouts for Pos_VoucherLayoutType; Unknown is 0, so it is both the declared
        /// default and the value of a field that was never set.
        /// </summary>
        public enum VoucherLayoutType
        {
            Unknown = 0,
            GateTicket = 1,
            ThermalVoucher = 2,
        }

        /// <summary>
        /// Each field below backs exactly one property and is written only by that property's
        /// setter, so the change call in the setter is never skipped by code in this class.
        /// </summary>
        private string _TillName;
        /// <summary>
        /// The converter class named here supplies the values a property grid offers for this text;
        /// the setter itself still accepts any string, including one that is not among those
        /// values.
        /// </summary>
        [TypeConverter(typeof(TillNameList))]
        [Category("Till")]
        [DisplayName("Till name")]
        [DefaultValue("")]
        public string TillName
        {
            get
            {
                return this._TillName;
            }
            set
            {
                // String != compares the text, not the reference, so assigning equal text again
                // raises no change; null and "" count as different, so setting "" on a fresh
                // instance, whose field is null, does raise one.
                if (value != this._TillName)
                {
                    this._TillName = value;
                    // The name passed here is a plain literal that must stay equal to the
                    // property's name; renaming the property without this string would report the
                    // change under a name that no longer exists.
                    this.OnPropertyChanged("TillName");
                }
            }
        }

        private string _ReceiptPrinter;
        /// <summary>
        /// Uses PrinterListPlusThermalTxt for its choices, the same converter as VoucherPrinter,
        /// while the non-thermal voucher and docket printers below use PrinterList.
        /// </summary>
        [TypeConverter(typeof(PrinterListPlusThermalTxt))]
        [Category("Printers")]
        [DisplayName("Receipt printer")]
        [DefaultValue("")]
        public string ReceiptPrinter
        {
            get
            {
                return this._ReceiptPrinter;
            }
            set
            {
                if (value != this._ReceiptPrinter)
                {
                    this._ReceiptPrinter = value;
                    this.OnPropertyChanged("ReceiptPrinter");
                }
            }
        }

        /// <summary>
        /// Voucher printer text, offered from the same list as the receipt printer; it is stored
        /// independently of NonThermalVoucherPrinter, and nothing here keeps the two consistent.
        /// </summary>
        private string _VoucherPrinter;
        [TypeConverter(typeof(PrinterListPlusThermalTxt))]
        [Category("Printers")]
        [DisplayName("Voucher printer")]
        [DefaultValue("")]
        public string VoucherPrinter
        {
            get
            {
                return this._VoucherPrinter;
            }
            set
            {
                if (value != this._VoucherPrinter)
                {
                    this._VoucherPrinter = value;
                    this.OnPropertyChanged("VoucherPrinter");
                }
            }
        }

        private string _NonThermalVoucherPrinter;
        /// <summary>
        /// PrinterList supplies the choices here, not PrinterListPlusThermalTxt, so the grid offers
        /// this property a different list from the receipt and voucher printers.
        /// </summary>
        [TypeConverter(typeof(PrinterList))]
        [Category("Printers")]
        [DisplayName("Non-thermal voucher printer")]
        [DefaultValue("")]
        public string NonThermalVoucherPrinter
        {
            get
            {
                return this._NonThermalVoucherPrinter;
            }
            set
            {
                if (value != this._NonThermalVoucherPrinter)
                {
                    this._NonThermalVoucherPrinter = value;
                    this.OnPropertyChanged("NonThermalVoucherPrinter");
                }
            }
        }

        /// <summary>
        /// Docket printers 1 to 3 are three separate fields with identical handling; each one pairs
        /// by number with a DocketPrinterOpenDrawer property further down.
        /// </summary>
        private string _DocketPrinter1;
        [TypeConverter(typeof(PrinterList))]
        [Category("Printers")]
        [DisplayName("Docket printer 1")]
        [DefaultValue("")]
        public string DocketPrinter1
        {
            get
            {
                return this._DocketPrinter1;
            }
            set
            {
                if (value != this._DocketPrinter1)
                {
                    this._DocketPrinter1 = value;
                    this.OnPropertyChanged("DocketPrinter1");
                }
            }
        }

        private string _DocketPrinter2;
        [TypeConverter(typeof(PrinterList))]
        [Category("Printers")]
        [DisplayName("Docket printer 2")]
        [DefaultValue("")]
        public string DocketPrinter2
        {
            get
            {
                return this._DocketPrinter2;
            }
            set
            {
                if (value != this._DocketPrinter2)
                {
                    this._DocketPrinter2 = value;
                    this.OnPropertyChanged("DocketPrinter2");
                }
            }
        }

        private string _DocketPrinter3;
        [TypeConverter(typeof(PrinterList))]
        [Category("Printers")]
        [DisplayName("Docket printer 3")]
        [DefaultValue("")]
        public string DocketPrinter3
        {
            get
            {
                return this._DocketPrinter3;
            }
            set
            {
                if (value != this._DocketPrinter3)
                {
                    this._DocketPrinter3 = value;
                    this.OnPropertyChanged("DocketPrinter3");
                }
            }
        }

        /// <summary>
        /// Drawer for docket printer 1, offered from CashDrawerList: "", "Drawer 1", "Drawer 2" or
        /// "USB Draw Kicker". Legacy values can be mapped onto these with
        /// CashDrawerList.GetMachineSettingForIbisIniSetting, for example " 2 " trims to "2",
        /// parses to 2 and gives "Drawer 2", while "3" parses but is neither 1 nor 2 and gives "".
        /// </summary>
        private string _DocketPrinterOpenDrawer1;
        [TypeConverter(typeof(CashDrawerList))]
        [Category("Printers")]
        [DisplayName("Drawer docket printer 1 opens")]
        [DefaultValue("")]
        public string DocketPrinterOpenDrawer1
        {
            get
            {
                return this._DocketPrinterOpenDrawer1;
            }
            set
            {
                if (value != this._DocketPrinterOpenDrawer1)
                {
                    this._DocketPrinterOpenDrawer1 = value;
                    this.OnPropertyChanged("DocketPrinterOpenDrawer1");
                }
            }
        }

        /// <summary>
        /// Same choices and handling as DocketPrinterOpenDrawer1, for the second docket printer;
        /// the setter accepts any string, not only the four CashDrawerList values.
        /// </summary>
        private string _DocketPrinterOpenDrawer2;
        [TypeConverter(typeof(CashDrawerList))]
        [Category("Printers")]
        [DisplayName("Drawer docket printer 2 opens")]
        [DefaultValue("")]
        public string DocketPrinterOpenDrawer2
        {
            get
            {
                return this._DocketPrinterOpenDrawer2;
            }
            set
            {
                if (value != this._DocketPrinterOpenDrawer2)
                {
                    this._DocketPrinterOpenDrawer2 = value;
                    this.OnPropertyChanged("DocketPrinterOpenDrawer2");
                }
            }
        }

        /// <summary>
        /// Same choices and handling as DocketPrinterOpenDrawer1, for the third docket printer.
        /// </summary>
        private string _DocketPrinterOpenDrawer3;
        [TypeConverter(typeof(CashDrawerList))]
        [Category("Printers")]
        [DisplayName("Drawer docket printer 3 opens")]
        [DefaultValue("")]
        public string DocketPrinterOpenDrawer3
        {
            get
            {
                return this._DocketPrinterOpenDrawer3;
            }
            set
            {
                if (value != this._DocketPrinterOpenDrawer3)
                {
                    this._DocketPrinterOpenDrawer3 = value;
                    this.OnPropertyChanged("DocketPrinterOpenDrawer3");
                }
            }
        }

        /// <summary>
        /// Printer category flag with a default of false; as a bool field it already starts false,
        /// so the declared default and the starting value agree.
        /// </summary>
        private bool _PromptToPrintThermalTicket;
        [Category("Printers")]
        [DisplayName("Ask before printing a thermal ticket")]
        [DefaultValue(false)]
        public bool PromptToPrintThermalTicket
        {
            get
            {
                return this._PromptToPrintThermalTicket;
            }
            set
            {
                if (value != this._PromptToPrintThermalTicket)
                {
                    this._PromptToPrintThermalTicket = value;
                    this.OnPropertyChanged("PromptToPrintThermalTicket");
                }
            }
        }

        /// <summary>
        /// Typed as ReceiptPrinting, so the grid offers the enum's members; the field starts at the
        /// enum's 0 member until a value is assigned, whatever DefaultValue names.
        /// </summary>
        private ReceiptPrinting _POS_PrintReceipt;
        [Category("POS")]
        [DisplayName("Print receipt")]
        [DefaultValue(ReceiptPrinting.Always)]
        public ReceiptPrinting POS_PrintReceipt
        {
            get
            {
                return this._POS_PrintReceipt;
            }
            set
            {
                // Enum != compares the underlying numbers, so assigning a number cast to
                // ReceiptPrinting that has no named member still passes and is stored.
                if (value != this._POS_PrintReceipt)
                {
                    this._POS_PrintReceipt = value;
                    this.OnPropertyChanged("POS_PrintReceipt");
                }
            }
        }

        /// <summary>
        /// Holds one of the VoucherLayoutType members; Unknown is both the declared default and the
        /// starting value.
        /// </summary>
        private VoucherLayoutType _Pos_VoucherLayoutType;
        [Category("POS")]
        [DisplayName("Voucher layout")]
        [DefaultValue(VoucherLayoutType.Unknown)]
        public VoucherLayoutType Pos_VoucherLayoutType
        {
            get
            {
                return this._Pos_VoucherLayoutType;
            }
            set
            {
                if (value != this._Pos_VoucherLayoutType)
                {
                    this._Pos_VoucherLayoutType = value;
                    this.OnPropertyChanged("Pos_VoucherLayoutType");
                }
            }
        }

        /// <summary>
        /// POS category flag starting false; like the other bools in this class, it raises a change
        /// only on a real flip between true and false.
        /// </summary>
        private bool _Pos_UseDirectVoucherPrinting;
        [Category("POS")]
        [DisplayName("Print vouchers directly")]
        [DefaultValue(false)]
        public bool Pos_UseDirectVoucherPrinting
        {
            get
            {
                return this._Pos_UseDirectVoucherPrinting;
            }
            set
            {
                if (value != this._Pos_UseDirectVoucherPrinting)
                {
                    this._Pos_UseDirectVoucherPrinting = value;
                    this.OnPropertyChanged("Pos_UseDirectVoucherPrinting");
                }
            }
        }

        /// <summary>
        /// POS flag for tour codes; it is only stored here, and nothing in this class reads it.
        /// </summary>
        private bool _POS_UseTourCode;
        [Category("POS")]
        [DisplayName("Use tour code")]
        [DefaultValue(false)]
        public bool POS_UseTourCode
        {
            get
            {
                return this._POS_UseTourCode;
            }
            set
            {
                if (value != this._POS_UseTourCode)
                {
                    this._POS_UseTourCode = value;
                    this.OnPropertyChanged("POS_UseTourCode");
                }
            }
        }

        /// <summary>
        /// POS flag for processing vouchers on sale, stored and reported like the other POS flags.
        /// </summary>
        private bool _POS_ProcessVouchersOnSale;
        [Category("POS")]
        [DisplayName("Process vouchers on sale")]
        [DefaultValue(false)]
        public bool POS_ProcessVouchersOnSale
        {
            get
            {
                return this._POS_ProcessVouchersOnSale;
            }
            set
            {
                if (value != this._POS_ProcessVouchersOnSale)
                {
                    this._POS_ProcessVouchersOnSale = value;
                    this.OnPropertyChanged("POS_ProcessVouchersOnSale");
                }
            }
        }

        /// <summary>
        /// POS flag for recording country of origin, with false as both the declared default and
        /// the starting value.
        /// </summary>
        private bool _RecordCountryAtPOS;
        [Category("POS")]
        [DisplayName("Record country of origin")]
        [DefaultValue(false)]
        public bool RecordCountryAtPOS
        {
            get
            {
                return this._RecordCountryAtPOS;
            }
            set
            {
                if (value != this._RecordCountryAtPOS)
                {
                    this._RecordCountryAtPOS = value;
                    this.OnPropertyChanged("RecordCountryAtPOS");
                }
            }
        }

        private bool _PosMenuReturnToStartAfterAddItem;
        [Category("POS")]
        [DisplayName("Return to the start menu after adding an item")]
        [DefaultValue(false)]
        public bool PosMenuReturnToStartAfterAddItem
        {
            get
            {
                return this._PosMenuReturnToStartAfterAddItem;
            }
            set
            {
                if (value != this._PosMenuReturnToStartAfterAddItem)
                {
                    this._PosMenuReturnToStartAfterAddItem = value;
                    this.OnPropertyChanged("PosMenuReturnToStartAfterAddItem");
                }
            }
        }

        /// <summary>
        /// Turns the second-screen display on or off; the scale for that screen is kept separately
        /// in POS_DisplayScaleOnSecondScreen.
        /// </summary>
        private bool _POS_DisplayOnSecondScreen;
        [Category("POS")]
        [DisplayName("Show the sale on a second screen")]
        [DefaultValue(false)]
        public bool POS_DisplayOnSecondScreen
        {
            get
            {
                return this._POS_DisplayOnSecondScreen;
            }
            set
            {
                if (value != this._POS_DisplayOnSecondScreen)
                {
                    this._POS_DisplayOnSecondScreen = value;
                    this.OnPropertyChanged("POS_DisplayOnSecondScreen");
                }
            }
        }

        /// <summary>
        /// The scale is kept as text with a default of "1", so nothing here checks that it is a
        /// number; text such as "abc" or "" is stored as is.
        /// </summary>
        private string _POS_DisplayScaleOnSecondScreen;
        [Category("POS")]
        [DisplayName("Second screen scale")]
        [DefaultValue("1")]
        public string POS_DisplayScaleOnSecondScreen
        {
            get
            {
                return this._POS_DisplayScaleOnSecondScreen;
            }
            set
            {
                if (value != this._POS_DisplayScaleOnSecondScreen)
                {
                    this._POS_DisplayScaleOnSecondScreen = value;
                    this.OnPropertyChanged("POS_DisplayScaleOnSecondScreen");
                }
            }
        }

        /// <summary>
        /// Free text with no converter, so the grid shows a plain edit box rather than a list of
        /// choices.
        /// </summary>
        private string _TicketName;
        [Category("POS")]
        [DisplayName("Ticket name")]
        [DefaultValue("")]
        public string TicketName
        {
            get
            {
                return this._TicketName;
            }
            set
            {
                if (value != this._TicketName)
                {
                    this._TicketName = value;
                    this.OnPropertyChanged("TicketName");
                }
            }
        }

        private string _CashDrawer;
        /// <summary>
        /// The cash drawer itself, offered from CashDrawerList; "USB Draw Kicker" is that list's
        /// CashDrawerList.UsbDrawKicker constant, so comparing against the constant rather than a
        /// copied literal keeps both in step.
        /// </summary>
        [TypeConverter(typeof(CashDrawerList))]
        [Category("Cash drawer")]
        [DisplayName("Cash drawer")]
        [DefaultValue("")]
        public string CashDrawer
        {
            get
            {
                return this._CashDrawer;
            }
            set
            {
                if (value != this._CashDrawer)
                {
                    this._CashDrawer = value;
                    this.OnPropertyChanged("CashDrawer");
                }
            }
        }

        /// <summary>
        /// COM port text with no converter, so the grid offers no list and any text, "" included,
        /// is stored.
        /// </summary>
        private string _CashDrawerKickerComPort;
        [Category("Cash drawer")]
        [DisplayName("Cash drawer kicker COM port")]
        [DefaultValue("")]
        public string CashDrawerKickerComPort
        {
            get
            {
                return this._CashDrawerKickerComPort;
            }
            set
            {
                if (value != this._CashDrawerKickerComPort)
                {
                    this._CashDrawerKickerComPort = value;
                    this.OnPropertyChanged("CashDrawerKickerComPort");
                }
            }
        }

        /// <summary>
        /// Has no DefaultValue attribute, so the property grid has no declared value to compare it
        /// with or to reset it to.
        /// </summary>
        private WelraRix.App.Helpers.EftposProvider _EftposSystem;
        [Category("Eftpos")]
        [DisplayName("Eftpos system")]
        public WelraRix.App.Helpers.EftposProvider EftposSystem
        {
            get
            {
                return this._EftposSystem;
            }
            set
            {
                // How != decides equality here depends on EftposProvider, which this class only
                // uses.
                if (value != this._EftposSystem)
                {
                    this._EftposSystem = value;
                    this.OnPropertyChanged("EftposSystem");
                }
            }
        }

        /// <summary>
        /// Address of the terminal, kept as plain text; nothing here parses or checks it as an IP
        /// address.
        /// </summary>
        private string _EftposTerminalIPAddress;
        [Category("Eftpos")]
        [DisplayName("Terminal IP address")]
        [DefaultValue("")]
        public string EftposTerminalIPAddress
        {
            get
            {
                return this._EftposTerminalIPAddress;
            }
            set
            {
                if (value != this._EftposTerminalIPAddress)
                {
                    this._EftposTerminalIPAddress = value;
                    this.OnPropertyChanged("EftposTerminalIPAddress");
                }
            }
        }

        private string _EftposTerminalStationId;
        [Category("Eftpos")]
        [DisplayName("Terminal station ID")]
        [DefaultValue("")]
        public string EftposTerminalStationId
        {
            get
            {
                return this._EftposTerminalStationId;
            }
            set
            {
                if (value != this._EftposTerminalStationId)
                {
                    this._EftposTerminalStationId = value;
                    this.OnPropertyChanged("EftposTerminalStationId");
                }
            }
        }

        /// <summary>
        /// Terminal and merchant identifiers are free text, each with "" as the declared default
        /// while the field itself starts at null.
        /// </summary>
        private string _Eftpos_MerchantId;
        [Category("Eftpos")]
        [DisplayName("Merchant ID")]
        [DefaultValue("")]
        public string Eftpos_MerchantId
        {
            get
            {
                return this._Eftpos_MerchantId;
            }
            set
            {
                if (value != this._Eftpos_MerchantId)
                {
                    this._Eftpos_MerchantId = value;
                    this.OnPropertyChanged("Eftpos_MerchantId");
                }
            }
        }

        private string _Eftpos_PaymentMedia;
        [Category("Eftpos")]
        [DisplayName("Payment media")]
        [DefaultValue("")]
        public string Eftpos_PaymentMedia
        {
            get
            {
                return this._Eftpos_PaymentMedia;
            }
            set
            {
                if (value != this._Eftpos_PaymentMedia)
                {
                    this._Eftpos_PaymentMedia = value;
                    this.OnPropertyChanged("Eftpos_PaymentMedia");
                }
            }
        }

        private bool _Eftpos_PrintOnTerminal;
        [Category("Eftpos")]
        [DisplayName("Print on the terminal")]
        [DefaultValue(false)]
        public bool Eftpos_PrintOnTerminal
        {
            get
            {
                return this._Eftpos_PrintOnTerminal;
            }
            set
            {
                if (value != this._Eftpos_PrintOnTerminal)
                {
                    this._Eftpos_PrintOnTerminal = value;
                    this.OnPropertyChanged("Eftpos_PrintOnTerminal");
                }
            }
        }

        /// <summary>
        /// Interval in milliseconds going by the display name; there is no DefaultValue, so the
        /// field starts at 0, and the setter also takes negative numbers.
        /// </summary>
        private int _Eftpos_PollIntervalMs;
        [Category("Eftpos")]
        [DisplayName("Poll interval (ms)")]
        public int Eftpos_PollIntervalMs
        {
            get
            {
                return this._Eftpos_PollIntervalMs;
            }
            set
            {
                if (value != this._Eftpos_PollIntervalMs)
                {
                    this._Eftpos_PollIntervalMs = value;
                    this.OnPropertyChanged("Eftpos_PollIntervalMs");
                }
            }
        }

        /// <summary>
        /// Longest wait in seconds going by the display name, with no DefaultValue and no range
        /// check; it starts at 0 until set, and it is stored in a different unit from
        /// Eftpos_PollIntervalMs.
        /// </summary>
        private int _Eftpos_MaxWaitPollSeconds;
        [Category("Eftpos")]
        [DisplayName("Longest wait for the terminal (seconds)")]
        public int Eftpos_MaxWaitPollSeconds
        {
            get
            {
                return this._Eftpos_MaxWaitPollSeconds;
            }
            set
            {
                if (value != this._Eftpos_MaxWaitPollSeconds)
                {
                    this._Eftpos_MaxWaitPollSeconds = value;
                    this.OnPropertyChanged("Eftpos_MaxWaitPollSeconds");
                }
            }
        }

        /// <summary>
        /// Scales port text, stored separately from CashDrawerKickerComPort; nothing here stops the
        /// two holding the same port.
        /// </summary>
        private string _ScalesReaderCOMPort;
        [Category("Scales")]
        [DisplayName("Scales COM port")]
        [DefaultValue("")]
        public string ScalesReaderCOMPort
        {
            get
            {
                return this._ScalesReaderCOMPort;
            }
            set
            {
                if (value != this._ScalesReaderCOMPort)
                {
                    this._ScalesReaderCOMPort = value;
                    this.OnPropertyChanged("ScalesReaderCOMPort");
                }
            }
        }

        /// <summary>
        /// Logging flag for the scales, stored and reported like the other bools.
        /// </summary>
        private bool _ScalesTurnLoggingOn;
        [Category("Scales")]
        [DisplayName("Log the scales")]
        [DefaultValue(false)]
        public bool ScalesTurnLoggingOn
        {
            get
            {
                return this._ScalesTurnLoggingOn;
            }
            set
            {
                if (value != this._ScalesTurnLoggingOn)
                {
                    this._ScalesTurnLoggingOn = value;
                    this.OnPropertyChanged("ScalesTurnLoggingOn");
                }
            }
        }

        /// <summary>
        /// Check-in printers take their choices from PrinterList, like the docket printers.
        /// </summary>
        private string _SOLRINIACheckin_PassPrinter;
        [TypeConverter(typeof(PrinterList))]
        [Category("Check-in")]
        [DisplayName("Pass printer")]
        [DefaultValue("")]
        public string SOLRINIACheckin_PassPrinter
        {
            get
            {
                return this._SOLRINIACheckin_PassPrinter;
            }
            set
            {
                if (value != this._SOLRINIACheckin_PassPrinter)
                {
                    this._SOLRINIACheckin_PassPrinter = value;
                    this.OnPropertyChanged("SOLRINIACheckin_PassPrinter");
                }
            }
        }

        private string _SOLRINIACheckin_VideoPrinter;
        [TypeConverter(typeof(PrinterList))]
        [Category("Check-in")]
        [DisplayName("Video printer")]
        [DefaultValue("")]
        public string SOLRINIACheckin_VideoPrinter
        {
            get
            {
                return this._SOLRINIACheckin_VideoPrinter;
            }
            set
            {
                if (value != this._SOLRINIACheckin_VideoPrinter)
                {
                    this._SOLRINIACheckin_VideoPrinter = value;
                    this.OnPropertyChanged("SOLRINIACheckin_VideoPrinter");
                }
            }
        }

        /// <summary>
        /// Check-in flag starting false; like every setter here, it calls OnPropertyChanged only
        /// when the stored value actually changes.
        /// </summary>
        private bool _SOLRINIACheckin_AutomaticWeight;
        [Category("Check-in")]
        [DisplayName("Read the weight automatically")]
        [DefaultValue(false)]
        public bool SOLRINIACheckin_AutomaticWeight
        {
            get
            {
                return this._SOLRINIACheckin_AutomaticWeight;
            }
            set
            {
                if (value != this._SOLRINIACheckin_AutomaticWeight)
                {
                    this._SOLRINIACheckin_AutomaticWeight = value;
                    this.OnPropertyChanged("SOLRINIACheckin_AutomaticWeight");
                }
            }
        }
    }
}
