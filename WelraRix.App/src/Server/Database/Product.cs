/*
 * Maps one row of the Product table for LINQ to SQL and supplies the enumerations and static
 * helpers used to classify products. Every mapped column has a private backing field named in its
 * Column attribute's Storage. Rows loaded from the database fill those fields directly, while code
 * that assigns a property goes through its setter. Every setter skips equal values, raises
 * PropertyChanging before the write and PropertyChanged with the property name after it. That is
 * how a DataContext tracking this object learns of edits before SubmitChanges. The static members
 * keep no state: the type lists and the online code are built fresh on each call.
 */
namespace WelraRix.Server.Database {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Collections.Generic;
    using System.ComponentModel;
    using WelraRix.Base.Extensions;

    /// <summary>
    /// With no Name given, Table maps the class to a table named Product. The properties carrying
    /// Column attributes are the values read from and written to that table.
    /// </summary>
    [Table]
    public class Product
        : NxTableBASE, INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Prefix-shaped constant ending in a colon. Being const, its text is compiled into every
        /// caller, so changing it only reaches callers that are rebuilt.
        /// </summary>
        public const string OnlineCode_Bookit = "bookit:";

        /// <summary>
        /// Returns Activity (10), Transport (30) and Charter (50) as raw ints equal to the eType
        /// values, so they can be compared with the int ProdTypeE column: a row with ProdTypeE 30
        /// is in the list, one with 20 is not. A new list is built on every read, so a caller that
        /// adds to or clears its copy does not change what the next caller gets.
        /// </summary>
        public static System.Collections.Generic.List<int> ActivityTransportAndCharterTypes
        {
            get
            {
                return new List<int>() { 10, 30, 50 };
            }
        }

        /// <summary>
        /// Same fresh-list pattern for Hire (40) and Appointment (80). OpenDate (15), Accom (20),
        /// OnOffOn (60) and the obsolete 35 and 70 are in neither this list nor the one above.
        /// </summary>
        public static System.Collections.Generic.List<int> HireAndAppointmentTypes
        {
            get
            {
                return new List<int>() { 40, 80 };
            }
        }


        /// <summary>
        /// The pattern places the system code at {0} and the remote product code at {1}, with a dot
        /// between them after the fixed OnlineEx: text. With FormatEx filling them in argument
        /// order, ABC and 12 yield OnlineEx:ABC.12.
        /// </summary>
        public static string GenerateOnlineExCode(String ibisSystemCode, string remoteOperatorProdCode)
        {
            return "OnlineEx:{0}.{1}".FormatEx(ibisSystemCode, remoteOperatorProdCode);
        }

        /// <summary>
        /// Numbered in steps of ten with Inactive as zero, so default(eOnlinePolicy) and an int
        /// left at 0 both read as Inactive.
        /// </summary>
        public enum eOnlinePolicy
        {
            Inactive = 0,
            Internal = 10,
            AgentTrusted = 20,
            AgentGeneral = 30,
            FITWeb = 40,
        }

        /// <summary>
        /// Product kinds stored as ints, with gaps that allow in-between values such as OpenDate
        /// (15) and Transit (35). Casting a stored int to eType never throws, so a value not listed
        /// here, such as 25, comes back as an unnamed member rather than an error.
        /// </summary>
        public enum eType
        {
            Activity = 10,
            /// <summary>
            /// Description gives display text where the label differs from the member name, for
            /// code that reads System.ComponentModel.Description. Members without it have only
            /// their name.
            /// </summary>
            [System.ComponentModel.Description("Open dated")] OpenDate = 15,
            [System.ComponentModel.Description("Accommodation")] Accom = 20,
            Transport = 30,
            /// <summary>
            /// Obsolete turns new references to Transit into a compiler warning, while a stored 35
            /// still casts to this named member.
            /// </summary>
            [Obsolete] Transit = 35,
            Hire = 40,
            Charter = 50,
            OnOffOn = 60,
            /// <summary>
            /// Same as Transit: referencing Tour warns at compile time, but 70 still maps to a
            /// name.
            /// </summary>
            [Obsolete] Tour = 70,
            Appointment = 80,
        }

        /// <summary>
        /// A narrower set reusing the eType numbers, so a cast between the two enums keeps its
        /// meaning for these four values. Any other eType, such as Hire (40), casts to an
        /// eTypeForTicket with no named member, and Enum.IsDefined on the result returns false.
        /// </summary>
        public enum eTypeForTicket
        {
            Activity = 10, // = eType.Activity
            Accommodation = 20, // = eType.Accom
            Transport = 30, // = eType.Transport
            Open_dated = 15, // = eType.OpenDate
        }
        /// <summary>
        /// Values run from 0 to 3 with NoPrint at 0, so an unset value means no printing. Every
        /// member carries a Description label for display.
        /// </summary>
        public enum eVoucherPrintRule
        {
            [System.ComponentModel.Description("No Print")] NoPrint = 0,
            [System.ComponentModel.Description("Per Component Enhanced")] PerComponentEnhanced = 1,
            [System.ComponentModel.Description("Per Booking")] PerBooking = 2,
            [System.ComponentModel.Description("Per Booking Primary Options Only")] PerBookingPrimaryOptionsOnly = 3,
        }

        /// <summary>
        /// Backing fields named by the Storage of each Column attribute. LINQ to SQL writes these
        /// directly when it materializes a row, so loading raises no change events. Value-type
        /// fields such as _Active start at false or 0 on a new instance until a setter or a load
        /// changes them.
        /// </summary>
        private int _ProductID;
        private System.Nullable<int> _Fk_Contact;
        private System.Nullable<int> _Fk_Account;
        private string _AccountCode;
        private bool _Active;
        private int _DisplayColour;
        private string _Duration;
        private int _EditScreenE;
        private string _GkContactCode;
        private string _GkContactCodeAcc;
        private string _GkContactCodeMtk;
        private string _GkProdCode;
        private string _GroupType1;
        private string _GroupType2;
        private string _GroupType3;
        private string _ItineraryNote;
        private string _KeyWords;
        private string _NotifyByEmail;
        private string _OnlineCode;
        private int _OnlinePolicyE;
        private int _PluCode;
        private int _ProdAttribs;
        private string _ProdCode;
        private string _ProdDescription;
        private string _ProdiCode;
        private string _ProdName;
        private int _ProdRevision;
        private string _ProdSvrCode;
        private string _ProdTimes;
        private int _ProdTypeE;
        private string _Region;
        private string _RestrictTimes;
        private string _VoucherPrintRules;
        /// <summary>
        /// An ordinary Int NOT NULL column. The key LINQ to SQL uses for identity and for locating
        /// the row on update is ProductID, not this field.
        /// </summary>
        private int _PrimaryKey;
        private string _IbisSystemCode;
        private string _VoucherPromotion;
        private string _OnlineDescription;
        private string _LatLong;
        private bool _DirectOnly;
        private string _ExpansionRules;
        private bool _ManagerConstraints;
        private string _OnlineName;
        private string _Colour;
        private string _ExportReference;
        private System.Nullable<long> _WriteTime;
        /// <summary>
        /// IsDbGenerated keeps LINQ to SQL from sending ProductID on insert. AutoSync.OnInsert
        /// copies the database-assigned identity back into _ProductID after SubmitChanges inserts
        /// the row, so before insert the value is just the default 0.
        /// </summary>
        [Column(Storage = "_ProductID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ProductID
        {
            get => this._ProductID;
            set
            {
                // The equality guard means assigning the current value raises neither event, so
                // the object is not reported as changed.
                if ((this._ProductID != value))
                {
                    // PropertyChanging must fire before the field is overwritten. A tracking
                    // DataContext uses it to copy the original values, which it later compares
                    // against and uses in the concurrency check of the UPDATE.
                    this.SendPropertyChanging();
                    this._ProductID = value;
                    // The string must match the property name exactly; a listener watching
                    // ProductID ignores any other name.
                    this.SendPropertyChanged("ProductID");
                }
            }
        }

        /// <summary>
        /// Name gives the SQL column as fk_Contact while the property is Fk_Contact; the attribute,
        /// not the property name, decides the column used in queries.
        /// </summary>
        [Column(Name = "fk_Contact", Storage = "_Fk_Contact", DbType = "Int")]
        public System.Nullable<int> Fk_Contact
        {
            get => this._Fk_Contact;
            set
            {
                // Lifted != on Nullable<int> treats null and null as equal but null and 0 as
                // different, so clearing a link from 0 to null does raise both events.
                if ((this._Fk_Contact != value))
                {
                    this.SendPropertyChanging();
                    this._Fk_Contact = value;
                    this.SendPropertyChanged("Fk_Contact");
                }
            }
        }

        [Column(Name = "fk_Account", Storage = "_Fk_Account", DbType = "Int")]
        public System.Nullable<int> Fk_Account
        {
            get => this._Fk_Account;
            set
            {
                if ((this._Fk_Account != value))
                {
                    this.SendPropertyChanging();
                    this._Fk_Account = value;
                    this.SendPropertyChanged("Fk_Account");
                }
            }
        }

        /// <summary>
        /// 4000 is the largest explicit length an NVarChar column takes. The setter does not check
        /// length, so an over-long string is refused only by the database when changes are
        /// submitted.
        /// </summary>
        [Column(Storage = "_AccountCode", DbType = "NVarChar(4000)")]
        public string AccountCode
        {
            get => this._AccountCode;
            set
            {
                // String != compares contents, so assigning an equal string from another source
                // counts as no change.
                if ((this._AccountCode != value))
                {
                    this.SendPropertyChanging();
                    this._AccountCode = value;
                    this.SendPropertyChanged("AccountCode");
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL maps to a non-nullable bool, so a new Product is inactive (false) until
        /// set.
        /// </summary>
        [Column(Storage = "_Active", DbType = "Bit NOT NULL")]
        public bool Active
        {
            get => this._Active;
            set
            {
                if ((this._Active != value))
                {
                    this.SendPropertyChanging();
                    this._Active = value;
                    this.SendPropertyChanged("Active");
                }
            }
        }

        [Column(Storage = "_DisplayColour", DbType = "Int NOT NULL")]
        public int DisplayColour
        {
            get => this._DisplayColour;
            set
            {
                if ((this._DisplayColour != value))
                {
                    this.SendPropertyChanging();
                    this._DisplayColour = value;
                    this.SendPropertyChanged("DisplayColour");
                }
            }
        }

        [Column(Storage = "_Duration", DbType = "NVarChar(4000)")]
        public string Duration
        {
            get => this._Duration;
            set
            {
                if ((this._Duration != value))
                {
                    this.SendPropertyChanging();
                    this._Duration = value;
                    this.SendPropertyChanged("Duration");
                }
            }
        }

        /// <summary>
        /// EditScreenE, like OnlinePolicyE and ProdTypeE, is a plain int column. No enum check sits
        /// in the setter, so any int is accepted and stored.
        /// </summary>
        [Column(Storage = "_EditScreenE", DbType = "Int NOT NULL")]
        public int EditScreenE
        {
            get => this._EditScreenE;
            set
            {
                if ((this._EditScreenE != value))
                {
                    this.SendPropertyChanging();
                    this._EditScreenE = value;
                    this.SendPropertyChanged("EditScreenE");
                }
            }
        }

        /// <summary>
        /// As with fk_Contact, the lower-case gk column names come from Name, not from the property
        /// names.
        /// </summary>
        [Column(Name = "gkContactCode", Storage = "_GkContactCode", DbType = "NVarChar(4000)")]
        public string GkContactCode
        {
            get => this._GkContactCode;
            set
            {
                if ((this._GkContactCode != value))
                {
                    this.SendPropertyChanging();
                    this._GkContactCode = value;
                    this.SendPropertyChanged("GkContactCode");
                }
            }
        }

        [Column(Name = "gkContactCodeAcc", Storage = "_GkContactCodeAcc", DbType = "NVarChar(4000)")]
        public string GkContactCodeAcc
        {
            get => this._GkContactCodeAcc;
            set
            {
                if ((this._GkContactCodeAcc != value))
                {
                    this.SendPropertyChanging();
                    this._GkContactCodeAcc = value;
                    this.SendPropertyChanged("GkContactCodeAcc");
                }
            }
        }

        [Column(Name = "gkContactCodeMtk", Storage = "_GkContactCodeMtk", DbType = "NVarChar(4000)")]
        public string GkContactCodeMtk
        {
            get => this._GkContactCodeMtk;
            set
            {
                if ((this._GkContactCodeMtk != value))
                {
                    this.SendPropertyChanging();
                    this._GkContactCodeMtk = value;
                    this.SendPropertyChanged("GkContactCodeMtk");
                }
            }
        }

        [Column(Name = "gkProdCode", Storage = "_GkProdCode", DbType = "NVarChar(4000)")]
        public string GkProdCode
        {
            get => this._GkProdCode;
            set
            {
                if ((this._GkProdCode != value))
                {
                    this.SendPropertyChanging();
                    this._GkProdCode = value;
                    this.SendPropertyChanged("GkProdCode");
                }
            }
        }

        [Column(Storage = "_GroupType1", DbType = "NVarChar(4000)")]
        public string GroupType1
        {
            get => this._GroupType1;
            set
            {
                if ((this._GroupType1 != value))
                {
                    this.SendPropertyChanging();
                    this._GroupType1 = value;
                    this.SendPropertyChanged("GroupType1");
                }
            }
        }

        [Column(Storage = "_GroupType2", DbType = "NVarChar(4000)")]
        public string GroupType2
        {
            get => this._GroupType2;
            set
            {
                if ((this._GroupType2 != value))
                {
                    this.SendPropertyChanging();
                    this._GroupType2 = value;
                    this.SendPropertyChanged("GroupType2");
                }
            }
        }

        [Column(Storage = "_GroupType3", DbType = "NVarChar(4000)")]
        public string GroupType3
        {
            get => this._GroupType3;
            set
            {
                if ((this._GroupType3 != value))
                {
                    this.SendPropertyChanging();
                    this._GroupType3 = value;
                    this.SendPropertyChanged("GroupType3");
                }
            }
        }

        /// <summary>
        /// CanBeNull false matches the NText NOT NULL column, so null is not a valid value here.
        /// UpdateCheck.Never leaves the column out of the optimistic concurrency WHERE clause,
        /// because SQL Server cannot compare ntext values for equality.
        /// </summary>
        [Column(Storage = "_ItineraryNote", DbType = "NText NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string ItineraryNote
        {
            get => this._ItineraryNote;
            set
            {
                if ((this._ItineraryNote != value))
                {
                    this.SendPropertyChanging();
                    this._ItineraryNote = value;
                    this.SendPropertyChanged("ItineraryNote");
                }
            }
        }

        [Column(Storage = "_KeyWords", DbType = "NVarChar(4000)")]
        public string KeyWords
        {
            get => this._KeyWords;
            set
            {
                if ((this._KeyWords != value))
                {
                    this.SendPropertyChanging();
                    this._KeyWords = value;
                    this.SendPropertyChanged("KeyWords");
                }
            }
        }

        [Column(Storage = "_NotifyByEmail", DbType = "NVarChar(4000)")]
        public string NotifyByEmail
        {
            get => this._NotifyByEmail;
            set
            {
                if ((this._NotifyByEmail != value))
                {
                    this.SendPropertyChanging();
                    this._NotifyByEmail = value;
                    this.SendPropertyChanged("NotifyByEmail");
                }
            }
        }

        /// <summary>
        /// A plain string column: the setter does not require the bookit: prefix or the OnlineEx:
        /// form that GenerateOnlineExCode builds.
        /// </summary>
        [Column(Storage = "_OnlineCode", DbType = "NVarChar(4000)")]
        public string OnlineCode
        {
            get => this._OnlineCode;
            set
            {
                if ((this._OnlineCode != value))
                {
                    this.SendPropertyChanging();
                    this._OnlineCode = value;
                    this.SendPropertyChanged("OnlineCode");
                }
            }
        }

        [Column(Storage = "_OnlinePolicyE", DbType = "Int NOT NULL")]
        public int OnlinePolicyE
        {
            get => this._OnlinePolicyE;
            set
            {
                if ((this._OnlinePolicyE != value))
                {
                    this.SendPropertyChanging();
                    this._OnlinePolicyE = value;
                    this.SendPropertyChanged("OnlinePolicyE");
                }
            }
        }

        [Column(Storage = "_PluCode", DbType = "Int NOT NULL")]
        public int PluCode
        {
            get => this._PluCode;
            set
            {
                if ((this._PluCode != value))
                {
                    this.SendPropertyChanging();
                    this._PluCode = value;
                    this.SendPropertyChanged("PluCode");
                }
            }
        }

        [Column(Storage = "_ProdAttribs", DbType = "Int NOT NULL")]
        public int ProdAttribs
        {
            get => this._ProdAttribs;
            set
            {
                if ((this._ProdAttribs != value))
                {
                    this.SendPropertyChanging();
                    this._ProdAttribs = value;
                    this.SendPropertyChanged("ProdAttribs");
                }
            }
        }

        [Column(Storage = "_ProdCode", DbType = "NVarChar(4000)")]
        public string ProdCode
        {
            get => this._ProdCode;
            set
            {
                if ((this._ProdCode != value))
                {
                    this.SendPropertyChanging();
                    this._ProdCode = value;
                    this.SendPropertyChanged("ProdCode");
                }
            }
        }

        /// <summary>
        /// Same rules as ItineraryNote: non-null ntext, kept out of concurrency checks.
        /// </summary>
        [Column(Storage = "_ProdDescription", DbType = "NText NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string ProdDescription
        {
            get => this._ProdDescription;
            set
            {
                if ((this._ProdDescription != value))
                {
                    this.SendPropertyChanging();
                    this._ProdDescription = value;
                    this.SendPropertyChanged("ProdDescription");
                }
            }
        }

        [Column(Storage = "_ProdiCode", DbType = "NVarChar(4000)")]
        public string ProdiCode
        {
            get => this._ProdiCode;
            set
            {
                if ((this._ProdiCode != value))
                {
                    this.SendPropertyChanging();
                    this._ProdiCode = value;
                    this.SendPropertyChanged("ProdiCode");
                }
            }
        }

        [Column(Storage = "_ProdName", DbType = "NVarChar(4000)")]
        public string ProdName
        {
            get => this._ProdName;
            set
            {
                if ((this._ProdName != value))
                {
                    this.SendPropertyChanging();
                    this._ProdName = value;
                    this.SendPropertyChanged("ProdName");
                }
            }
        }

        /// <summary>
        /// An ordinary Int NOT NULL column without IsVersion, so LINQ to SQL neither bumps it on
        /// update nor uses it as the row version.
        /// </summary>
        [Column(Storage = "_ProdRevision", DbType = "Int NOT NULL")]
        public int ProdRevision
        {
            get => this._ProdRevision;
            set
            {
                if ((this._ProdRevision != value))
                {
                    this.SendPropertyChanging();
                    this._ProdRevision = value;
                    this.SendPropertyChanged("ProdRevision");
                }
            }
        }

        [Column(Storage = "_ProdSvrCode", DbType = "NVarChar(4000)")]
        public string ProdSvrCode
        {
            get => this._ProdSvrCode;
            set
            {
                if ((this._ProdSvrCode != value))
                {
                    this.SendPropertyChanging();
                    this._ProdSvrCode = value;
                    this.SendPropertyChanged("ProdSvrCode");
                }
            }
        }

        [Column(Storage = "_ProdTimes", DbType = "NVarChar(4000)")]
        public string ProdTimes
        {
            get => this._ProdTimes;
            set
            {
                if ((this._ProdTimes != value))
                {
                    this.SendPropertyChanging();
                    this._ProdTimes = value;
                    this.SendPropertyChanged("ProdTimes");
                }
            }
        }

        /// <summary>
        /// Holds the eType number; for example ProdTypeE 50 is Charter and appears in
        /// ActivityTransportAndCharterTypes, while 80 is Appointment and appears in
        /// HireAndAppointmentTypes.
        /// </summary>
        [Column(Storage = "_ProdTypeE", DbType = "Int NOT NULL")]
        public int ProdTypeE
        {
            get => this._ProdTypeE;
            set
            {
                if ((this._ProdTypeE != value))
                {
                    this.SendPropertyChanging();
                    this._ProdTypeE = value;
                    this.SendPropertyChanged("ProdTypeE");
                }
            }
        }

        [Column(Storage = "_Region", DbType = "NVarChar(4000)")]
        public string Region
        {
            get => this._Region;
            set
            {
                if ((this._Region != value))
                {
                    this.SendPropertyChanging();
                    this._Region = value;
                    this.SendPropertyChanged("Region");
                }
            }
        }

        [Column(Storage = "_RestrictTimes", DbType = "NVarChar(4000)")]
        public string RestrictTimes
        {
            get => this._RestrictTimes;
            set
            {
                if ((this._RestrictTimes != value))
                {
                    this.SendPropertyChanging();
                    this._RestrictTimes = value;
                    this.SendPropertyChanged("RestrictTimes");
                }
            }
        }

        /// <summary>
        /// A string column, unlike the int-valued eVoucherPrintRule enum; the setter stores
        /// whatever text it is given.
        /// </summary>
        [Column(Storage = "_VoucherPrintRules", DbType = "NVarChar(4000)")]
        public string VoucherPrintRules
        {
            get => this._VoucherPrintRules;
            set
            {
                if ((this._VoucherPrintRules != value))
                {
                    this.SendPropertyChanging();
                    this._VoucherPrintRules = value;
                    this.SendPropertyChanged("VoucherPrintRules");
                }
            }
        }

        /// <summary>
        /// Despite its name this property is not the mapped key; a change here is tracked and
        /// submitted like any other column value.
        /// </summary>
        [Column(Storage = "_PrimaryKey", DbType = "Int NOT NULL")]
        public int PrimaryKey
        {
            get => this._PrimaryKey;
            set
            {
                if ((this._PrimaryKey != value))
                {
                    this.SendPropertyChanging();
                    this._PrimaryKey = value;
                    this.SendPropertyChanged("PrimaryKey");
                }
            }
        }

        /// <summary>
        /// The setter neither builds nor checks OnlineCode from this value; GenerateOnlineExCode
        /// takes it only when a caller passes it.
        /// </summary>
        [Column(Storage = "_IbisSystemCode", DbType = "NVarChar(4000)")]
        public string IbisSystemCode
        {
            get => this._IbisSystemCode;
            set
            {
                if ((this._IbisSystemCode != value))
                {
                    this.SendPropertyChanging();
                    this._IbisSystemCode = value;
                    this.SendPropertyChanged("IbisSystemCode");
                }
            }
        }

        [Column(Storage = "_VoucherPromotion", DbType = "NVarChar(4000)")]
        public string VoucherPromotion
        {
            get => this._VoucherPromotion;
            set
            {
                if ((this._VoucherPromotion != value))
                {
                    this.SendPropertyChanging();
                    this._VoucherPromotion = value;
                    this.SendPropertyChanged("VoucherPromotion");
                }
            }
        }

        /// <summary>
        /// NText without NOT NULL, so unlike ItineraryNote null is allowed. UpdateCheck.Never keeps
        /// it out of concurrency checks, since ntext cannot be compared.
        /// </summary>
        [Column(Storage = "_OnlineDescription", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
        public string OnlineDescription
        {
            get => this._OnlineDescription;
            set
            {
                if ((this._OnlineDescription != value))
                {
                    this.SendPropertyChanging();
                    this._OnlineDescription = value;
                    this.SendPropertyChanged("OnlineDescription");
                }
            }
        }

        [Column(Storage = "_LatLong", DbType = "NVarChar(4000)")]
        public string LatLong
        {
            get => this._LatLong;
            set
            {
                if ((this._LatLong != value))
                {
                    this.SendPropertyChanging();
                    this._LatLong = value;
                    this.SendPropertyChanged("LatLong");
                }
            }
        }

        [Column(Storage = "_DirectOnly", DbType = "Bit NOT NULL")]
        public bool DirectOnly
        {
            get => this._DirectOnly;
            set
            {
                if ((this._DirectOnly != value))
                {
                    this.SendPropertyChanging();
                    this._DirectOnly = value;
                    this.SendPropertyChanged("DirectOnly");
                }
            }
        }

        /// <summary>
        /// Nullable ntext handled like OnlineDescription: excluded from the concurrency check.
        /// </summary>
        [Column(Storage = "_ExpansionRules", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
        public string ExpansionRules
        {
            get => this._ExpansionRules;
            set
            {
                if ((this._ExpansionRules != value))
                {
                    this.SendPropertyChanging();
                    this._ExpansionRules = value;
                    this.SendPropertyChanged("ExpansionRules");
                }
            }
        }

        [Column(Storage = "_ManagerConstraints", DbType = "Bit NOT NULL")]
        public bool ManagerConstraints
        {
            get => this._ManagerConstraints;
            set
            {
                if ((this._ManagerConstraints != value))
                {
                    this.SendPropertyChanging();
                    this._ManagerConstraints = value;
                    this.SendPropertyChanged("ManagerConstraints");
                }
            }
        }

        [Column(Storage = "_OnlineName", DbType = "NVarChar(4000)")]
        public string OnlineName
        {
            get => this._OnlineName;
            set
            {
                if ((this._OnlineName != value))
                {
                    this.SendPropertyChanging();
                    this._OnlineName = value;
                    this.SendPropertyChanged("OnlineName");
                }
            }
        }

        [Column(Storage = "_Colour", DbType = "NVarChar(4000)")]
        public string Colour
        {
            get => this._Colour;
            set
            {
                if ((this._Colour != value))
                {
                    this.SendPropertyChanging();
                    this._Colour = value;
                    this.SendPropertyChanged("Colour");
                }
            }
        }

        [Column(Storage = "_ExportReference", DbType = "NVarChar(4000)")]
        public string ExportReference
        {
            get => this._ExportReference;
            set
            {
                if ((this._ExportReference != value))
                {
                    this.SendPropertyChanging();
                    this._ExportReference = value;
                    this.SendPropertyChanged("ExportReference");
                }
            }
        }

        /// <summary>
        /// BigInt with neither IsVersion nor UpdateCheck set, so it takes part in the concurrency
        /// check like the other non-ntext columns. Nothing in this class fills it automatically.
        /// </summary>
        [Column(Storage = "_WriteTime", DbType = "BigInt")]
        public System.Nullable<long> WriteTime
        {
            get => this._WriteTime;
            set
            {
                if ((this._WriteTime != value))
                {
                    this.SendPropertyChanging();
                    this._WriteTime = value;
                    this.SendPropertyChanged("WriteTime");
                }
            }
        }

        /// <summary>
        /// These two events implement the interfaces declared on the class. A DataContext
        /// subscribes to PropertyChanging on the objects it tracks.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanging with the shared empty-name arguments, so listeners learn that
        /// some property is about to change but not which one. With no subscribers it does nothing.
        /// It is virtual, so a subclass can add to or replace the notification.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raises PropertyChanged with a new argument object carrying the property name. With no
        /// subscribers, no argument object is allocated.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// One shared instance with an empty property name, created when the type is first used and
        /// reused by every SendPropertyChanging call, so setters do not allocate for the changing
        /// event.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
    }
}
