/*
 * Four LINQ to SQL entity classes map rows of their tables onto objects that can be tracked for
 * change. Each mapped column has a private storage field and a property whose setter does nothing
 * when the new value equals the current one. Otherwise the setter calls a per-property Changing
 * hook, raises PropertyChanging, stores the value, raises PropertyChanged with the property name,
 * and then calls a per-property Changed hook. A DataContext that tracks these objects relies on
 * PropertyChanging arriving before the field is written, so that it can record the old state in
 * time. Each class keeps its own event fields and its own shared, empty PropertyChanging argument.
 */
namespace WelraRix.Server.Database {

	/// <summary>
	/// Represents a name/value pair which is a machine setting.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public partial class SettingsMachine : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged {

		/// <summary>
		/// One instance is shared by every SettingsMachine object and reused on each change. The
		/// empty property name means the event only announces that something is about to change,
		/// not which column. This is enough for the LINQ to SQL change tracker, and it avoids
		/// creating a new argument object on every set.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);

		/// <summary>
		/// The column attributes name these fields through Storage, so LINQ to SQL writes to them
		/// directly when it loads a row. Loading therefore skips the setters, and neither the
		/// events nor the hooks fire during it.
		/// </summary>
		private int _PrimaryKey;

		private int _Fk_Machine;

		private string _Name;

		private string _Value;

		/// <summary>
		/// Nullable, matching the BigInt column, which has no NOT NULL. The setter's lifted !=
		/// counts null and null as equal, so assigning null to a field that is already null raises
		/// nothing.
		/// </summary>
		private global::System.Nullable<long> _WriteTime;

		#region Extensibility Method Definitions
		/// <summary>
		/// Partial methods with no body in any part of the class are removed by the compiler,
		/// together with every call to them. In that case each setter reduces to a compare, the two
		/// events and the assignment. To react to or reject a value, add a body in another partial
		/// part.
		/// </summary>
		partial void OnCreated();
		partial void OnPrimaryKeyChanging(int value);
		partial void OnPrimaryKeyChanged();
		partial void OnFk_MachineChanging(int value);
		partial void OnFk_MachineChanged();
		partial void OnNameChanging(string value);
		partial void OnNameChanged();
		partial void OnValueChanging(string value);
		partial void OnValueChanged();
		partial void OnWriteTimeChanging(global::System.Nullable<long> value);
		partial void OnWriteTimeChanged();
		#endregion

		/// <summary>
		/// LINQ to SQL creates objects for loaded rows through this parameterless constructor.
		/// OnCreated therefore runs for new objects and for materialized ones alike, in both cases
		/// before any field is filled.
		/// </summary>
		public SettingsMachine() {
			OnCreated();
		}

		/// <summary>
		/// The database assigns this identity value on insert. With AutoSync.OnInsert, the
		/// DataContext reads the generated value back into _PrimaryKey after SubmitChanges inserts
		/// the row. Before that, a new object holds 0, the default for int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimaryKey", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PrimaryKey {
			get {
				return this._PrimaryKey;
			}
			set {
				// This equality guard keeps a repeated assignment silent. Setting 5 over 5 calls
				// no hook, raises no event and does not mark the object as changed.
				if ((this._PrimaryKey != value)) {
					// The Changing hook runs before any notification. If a hook throws to reject
					// the value, the tracker has not yet been told and the field still holds its
					// old value.
					this.OnPrimaryKeyChanging(value);
					// The order matters here. PropertyChanging must fire while the old value is
					// still stored, because that is when a tracking DataContext copies the
					// original state for its later UPDATE. If the field were written first, the
					// original copy would already hold the new value.
					this.SendPropertyChanging();
					this._PrimaryKey = value;
					this.SendPropertyChanged("PrimaryKey");
					this.OnPrimaryKeyChanged();
				}
			}
		}

		/// <summary>
		/// Name maps this property to a column spelled fk_Machine. Columns without a Name take the
		/// property name, and the class has no table name, so its table takes the class name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="fk_Machine", Storage="_Fk_Machine", DbType="Int NOT NULL")]
		public int Fk_Machine {
			get {
				return this._Fk_Machine;
			}
			set {
				if ((this._Fk_Machine != value)) {
					this.OnFk_MachineChanging(value);
					this.SendPropertyChanging();
					this._Fk_Machine = value;
					this.SendPropertyChanged("Fk_Machine");
					this.OnFk_MachineChanged();
				}
			}
		}

		/// <summary>
		/// CanBeNull=false tells LINQ to SQL that this column holds no nulls. The setter itself
		/// still accepts null, and the NOT NULL constraint is only enforced when the row is
		/// written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(250) NOT NULL", CanBeNull=false)]
		public string Name {
			get {
				return this._Name;
			}
			set {
				// For strings, != compares content rather than references. Changing Name from "A"
				// to "B" runs OnNameChanging("B"), PropertyChanging, the assignment,
				// PropertyChanged("Name") and OnNameChanged. Assigning another "B" string
				// afterwards does nothing.
				if ((this._Name != value)) {
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}

		/// <summary>
		/// UpdateCheck.Never leaves this NText column out of the original-value comparison that
		/// LINQ to SQL adds to the WHERE clause of UPDATE and DELETE. A concurrent change to Value
		/// alone therefore causes no change conflict. Columns without this setting use the default
		/// check, and they do take part in that comparison.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Value", DbType="NText", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string Value {
			get {
				return this._Value;
			}
			set {
				if ((this._Value != value)) {
					this.OnValueChanging(value);
					this.SendPropertyChanging();
					this._Value = value;
					this.SendPropertyChanged("Value");
					this.OnValueChanged();
				}
			}
		}

		/// <summary>
		/// Unlike the other columns, WriteTime has no NOT NULL, so null is a legal stored value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WriteTime", DbType="BigInt")]
		public global::System.Nullable<long> WriteTime {
			get {
				return this._WriteTime;
			}
			set {
				// With two nullable longs, != is false when both are null or when both hold the
				// same number. It is true when only one is null, for example null against 42.
				if ((this._WriteTime != value)) {
					this.OnWriteTimeChanging(value);
					this.SendPropertyChanging();
					this._WriteTime = value;
					this.SendPropertyChanged("WriteTime");
					this.OnWriteTimeChanged();
				}
			}
		}

		/// <summary>
		/// Raised with the shared empty argument before each effective change. The DataContext
		/// subscribes here when it attaches or loads an object.
		/// </summary>
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Virtual, so a subclass can override or add to the notification. The null check makes
		/// raising the event a no-op when nothing is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// A new argument object is created for each change because it carries the property name.
		/// The name passed in is the literal the setter supplies, so renaming a property means
		/// updating that string as well.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute()]
	public partial class SysMenu : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged {

		/// <summary>
		/// Shared only among SysMenu objects, for the same reason as in SettingsMachine. Each
		/// entity class keeps its own copy.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);

		private int _SysMenuID;

		private string _Caption;

		private string _Heading;

		private string _HotKey;

		private bool _Licensed;

		private string _MenuData;

		private string _MenuGraphic;

		private string _MenuKey;

		private int _MenuOrder;

		private string _ProgCode;

		private string _ProgModule;

		private bool _SpeedBar;

		private string _SubCaption;

		private int _PrimaryKey;

		private bool _Active;

		private global::System.Nullable<long> _WriteTime;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnSysMenuIDChanging(int value);
		partial void OnSysMenuIDChanged();
		partial void OnCaptionChanging(string value);
		partial void OnCaptionChanged();
		partial void OnHeadingChanging(string value);
		partial void OnHeadingChanged();
		partial void OnHotKeyChanging(string value);
		partial void OnHotKeyChanged();
		partial void OnLicensedChanging(bool value);
		partial void OnLicensedChanged();
		partial void OnMenuDataChanging(string value);
		partial void OnMenuDataChanged();
		partial void OnMenuGraphicChanging(string value);
		partial void OnMenuGraphicChanged();
		partial void OnMenuKeyChanging(string value);
		partial void OnMenuKeyChanged();
		partial void OnMenuOrderChanging(int value);
		partial void OnMenuOrderChanged();
		partial void OnProgCodeChanging(string value);
		partial void OnProgCodeChanged();
		partial void OnProgModuleChanging(string value);
		partial void OnProgModuleChanged();
		partial void OnSpeedBarChanging(bool value);
		partial void OnSpeedBarChanged();
		partial void OnSubCaptionChanging(string value);
		partial void OnSubCaptionChanged();
		partial void OnPrimaryKeyChanging(int value);
		partial void OnPrimaryKeyChanged();
		partial void OnActiveChanging(bool value);
		partial void OnActiveChanged();
		partial void OnWriteTimeChanging(global::System.Nullable<long> value);
		partial void OnWriteTimeChanged();
		#endregion

		public SysMenu() {
			OnCreated();
		}

		/// <summary>
		/// SysMenuID, not the PrimaryKey property further down, is this class's mapped key and
		/// identity. The DataContext keys its identity cache on SysMenuID and fills it in after
		/// insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysMenuID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SysMenuID {
			get {
				return this._SysMenuID;
			}
			set {
				if ((this._SysMenuID != value)) {
					this.OnSysMenuIDChanging(value);
					this.SendPropertyChanging();
					this._SysMenuID = value;
					this.SendPropertyChanged("SysMenuID");
					this.OnSysMenuIDChanged();
				}
			}
		}

		/// <summary>
		/// Each NVarChar length here is enforced only by the database when the row is written. A
		/// longer string can be assigned to the property without error.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Caption", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
		public string Caption {
			get {
				return this._Caption;
			}
			set {
				if ((this._Caption != value)) {
					this.OnCaptionChanging(value);
					this.SendPropertyChanging();
					this._Caption = value;
					this.SendPropertyChanged("Caption");
					this.OnCaptionChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Heading", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Heading {
			get {
				return this._Heading;
			}
			set {
				if ((this._Heading != value)) {
					this.OnHeadingChanging(value);
					this.SendPropertyChanging();
					this._Heading = value;
					this.SendPropertyChanged("Heading");
					this.OnHeadingChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HotKey", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string HotKey {
			get {
				return this._HotKey;
			}
			set {
				if ((this._HotKey != value)) {
					this.OnHotKeyChanging(value);
					this.SendPropertyChanging();
					this._HotKey = value;
					this.SendPropertyChanged("HotKey");
					this.OnHotKeyChanged();
				}
			}
		}

		/// <summary>
		/// Bit NOT NULL maps to a non-nullable bool. A new object therefore starts with false, and
		/// that value is written on insert unless it is set first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Licensed", DbType="Bit NOT NULL")]
		public bool Licensed {
			get {
				return this._Licensed;
			}
			set {
				if ((this._Licensed != value)) {
					this.OnLicensedChanging(value);
					this.SendPropertyChanging();
					this._Licensed = value;
					this.SendPropertyChanged("Licensed");
					this.OnLicensedChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuData", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string MenuData {
			get {
				return this._MenuData;
			}
			set {
				if ((this._MenuData != value)) {
					this.OnMenuDataChanging(value);
					this.SendPropertyChanging();
					this._MenuData = value;
					this.SendPropertyChanged("MenuData");
					this.OnMenuDataChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuGraphic", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string MenuGraphic {
			get {
				return this._MenuGraphic;
			}
			set {
				if ((this._MenuGraphic != value)) {
					this.OnMenuGraphicChanging(value);
					this.SendPropertyChanging();
					this._MenuGraphic = value;
					this.SendPropertyChanged("MenuGraphic");
					this.OnMenuGraphicChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuKey", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string MenuKey {
			get {
				return this._MenuKey;
			}
			set {
				if ((this._MenuKey != value)) {
					this.OnMenuKeyChanging(value);
					this.SendPropertyChanging();
					this._MenuKey = value;
					this.SendPropertyChanged("MenuKey");
					this.OnMenuKeyChanged();
				}
			}
		}

		/// <summary>
		/// A plain int column that also starts at 0 on new objects. Nothing in this class orders or
		/// validates the values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuOrder", DbType="Int NOT NULL")]
		public int MenuOrder {
			get {
				return this._MenuOrder;
			}
			set {
				if ((this._MenuOrder != value)) {
					this.OnMenuOrderChanging(value);
					this.SendPropertyChanging();
					this._MenuOrder = value;
					this.SendPropertyChanged("MenuOrder");
					this.OnMenuOrderChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProgCode", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string ProgCode {
			get {
				return this._ProgCode;
			}
			set {
				if ((this._ProgCode != value)) {
					this.OnProgCodeChanging(value);
					this.SendPropertyChanging();
					this._ProgCode = value;
					this.SendPropertyChanged("ProgCode");
					this.OnProgCodeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProgModule", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ProgModule {
			get {
				return this._ProgModule;
			}
			set {
				if ((this._ProgModule != value)) {
					this.OnProgModuleChanging(value);
					this.SendPropertyChanging();
					this._ProgModule = value;
					this.SendPropertyChanged("ProgModule");
					this.OnProgModuleChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SpeedBar", DbType="Bit NOT NULL")]
		public bool SpeedBar {
			get {
				return this._SpeedBar;
			}
			set {
				if ((this._SpeedBar != value)) {
					this.OnSpeedBarChanging(value);
					this.SendPropertyChanging();
					this._SpeedBar = value;
					this.SendPropertyChanged("SpeedBar");
					this.OnSpeedBarChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubCaption", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SubCaption {
			get {
				return this._SubCaption;
			}
			set {
				if ((this._SubCaption != value)) {
					this.OnSubCaptionChanging(value);
					this.SendPropertyChanging();
					this._SubCaption = value;
					this.SendPropertyChanged("SubCaption");
					this.OnSubCaptionChanged();
				}
			}
		}

		/// <summary>
		/// Despite its name, this column carries no IsPrimaryKey and is not generated. It behaves
		/// like any ordinary int column: it is saved as set, it defaults to 0, and it takes part in
		/// the update check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimaryKey", DbType="Int NOT NULL")]
		public int PrimaryKey {
			get {
				return this._PrimaryKey;
			}
			set {
				if ((this._PrimaryKey != value)) {
					this.OnPrimaryKeyChanging(value);
					this.SendPropertyChanging();
					this._PrimaryKey = value;
					this.SendPropertyChanged("PrimaryKey");
					this.OnPrimaryKeyChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Active", DbType="Bit NOT NULL")]
		public bool Active {
			get {
				return this._Active;
			}
			set {
				if ((this._Active != value)) {
					this.OnActiveChanging(value);
					this.SendPropertyChanging();
					this._Active = value;
					this.SendPropertyChanged("Active");
					this.OnActiveChanged();
				}
			}
		}

		/// <summary>
		/// Nullable like the other WriteTime columns. It is the only column in SysMenu that can
		/// hold null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WriteTime", DbType="BigInt")]
		public global::System.Nullable<long> WriteTime {
			get {
				return this._WriteTime;
			}
			set {
				if ((this._WriteTime != value)) {
					this.OnWriteTimeChanging(value);
					this.SendPropertyChanging();
					this._WriteTime = value;
					this.SendPropertyChanged("WriteTime");
					this.OnWriteTimeChanged();
				}
			}
		}

		/// <summary>
		/// SysMenu declares its own pair of events. Subscribers to one entity type receive nothing
		/// from the others.
		/// </summary>
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// This method and SendPropertyChanged below follow the same pattern as in SettingsMachine.
		/// Only this class's own handlers are invoked.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute()]
	public partial class SysProfile : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged {

		/// <summary>
		/// Shared among SysProfile objects and never modified. Reusing it on every change is
		/// possible because its property name is fixed as empty.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);

		private int _SysProfileID;

		private string _Description;

		private int _PermissionsE;

		private bool _ProfileEditor;

		private string _ProfileName;

		private string _WorkList;

		private int _PrimaryKey;

		private global::System.Nullable<long> _WriteTime;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnSysProfileIDChanging(int value);
		partial void OnSysProfileIDChanged();
		partial void OnDescriptionChanging(string value);
		partial void OnDescriptionChanged();
		partial void OnPermissionsEChanging(int value);
		partial void OnPermissionsEChanged();
		partial void OnProfileEditorChanging(bool value);
		partial void OnProfileEditorChanged();
		partial void OnProfileNameChanging(string value);
		partial void OnProfileNameChanged();
		partial void OnWorkListChanging(string value);
		partial void OnWorkListChanged();
		partial void OnPrimaryKeyChanging(int value);
		partial void OnPrimaryKeyChanged();
		partial void OnWriteTimeChanging(global::System.Nullable<long> value);
		partial void OnWriteTimeChanged();
		#endregion

		public SysProfile() {
			OnCreated();
		}

		/// <summary>
		/// This is the generated identity key. LINQ to SQL syncs it back after insert, and it is
		/// the value that SysProfileMenu.SysProfileID stores as a plain int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysProfileID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SysProfileID {
			get {
				return this._SysProfileID;
			}
			set {
				if ((this._SysProfileID != value)) {
					this.OnSysProfileIDChanging(value);
					this.SendPropertyChanging();
					this._SysProfileID = value;
					this.SendPropertyChanged("SysProfileID");
					this.OnSysProfileIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string Description {
			get {
				return this._Description;
			}
			set {
				if ((this._Description != value)) {
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}

		/// <summary>
		/// A non-null int stored as given. The code applies no flag or range rules to this value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PermissionsE", DbType="Int NOT NULL")]
		public int PermissionsE {
			get {
				return this._PermissionsE;
			}
			set {
				if ((this._PermissionsE != value)) {
					this.OnPermissionsEChanging(value);
					this.SendPropertyChanging();
					this._PermissionsE = value;
					this.SendPropertyChanged("PermissionsE");
					this.OnPermissionsEChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProfileEditor", DbType="Bit NOT NULL")]
		public bool ProfileEditor {
			get {
				return this._ProfileEditor;
			}
			set {
				if ((this._ProfileEditor != value)) {
					this.OnProfileEditorChanging(value);
					this.SendPropertyChanging();
					this._ProfileEditor = value;
					this.SendPropertyChanged("ProfileEditor");
					this.OnProfileEditorChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProfileName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string ProfileName {
			get {
				return this._ProfileName;
			}
			set {
				if ((this._ProfileName != value)) {
					this.OnProfileNameChanging(value);
					this.SendPropertyChanging();
					this._ProfileName = value;
					this.SendPropertyChanged("ProfileName");
					this.OnProfileNameChanged();
				}
			}
		}

		/// <summary>
		/// This column is both NText and NOT NULL, so it is non-null in the database yet left out
		/// of the concurrency comparison. Two writers that change only WorkList do not trigger a
		/// change conflict, and the later write wins.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WorkList", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string WorkList {
			get {
				return this._WorkList;
			}
			set {
				if ((this._WorkList != value)) {
					this.OnWorkListChanging(value);
					this.SendPropertyChanging();
					this._WorkList = value;
					this.SendPropertyChanged("WorkList");
					this.OnWorkListChanged();
				}
			}
		}

		/// <summary>
		/// Like SysMenu.PrimaryKey, this is an ordinary column rather than the mapped key.
		/// SysProfileID holds identity, and this column is saved exactly as assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimaryKey", DbType="Int NOT NULL")]
		public int PrimaryKey {
			get {
				return this._PrimaryKey;
			}
			set {
				if ((this._PrimaryKey != value)) {
					this.OnPrimaryKeyChanging(value);
					this.SendPropertyChanging();
					this._PrimaryKey = value;
					this.SendPropertyChanged("PrimaryKey");
					this.OnPrimaryKeyChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WriteTime", DbType="BigInt")]
		public global::System.Nullable<long> WriteTime {
			get {
				return this._WriteTime;
			}
			set {
				if ((this._WriteTime != value)) {
					this.OnWriteTimeChanging(value);
					this.SendPropertyChanging();
					this._WriteTime = value;
					this.SendPropertyChanged("WriteTime");
					this.OnWriteTimeChanged();
				}
			}
		}

		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// With no subscriber, this does nothing, so objects never attached to a DataContext change
		/// without any tracking.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute()]
	public partial class SysProfileMenu : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged {

		/// <summary>
		/// The empty-name argument shared by every SysProfileMenu object.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);

		private int _SysProfileMenuID;

		private int _SysProfileID;

		private int _SysMenuID;

		private bool _Allow;

		private int _PrimaryKey;

		private global::System.Nullable<long> _WriteTime;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnSysProfileMenuIDChanging(int value);
		partial void OnSysProfileMenuIDChanged();
		partial void OnSysProfileIDChanging(int value);
		partial void OnSysProfileIDChanged();
		partial void OnSysMenuIDChanging(int value);
		partial void OnSysMenuIDChanged();
		partial void OnAllowChanging(bool value);
		partial void OnAllowChanged();
		partial void OnPrimaryKeyChanging(int value);
		partial void OnPrimaryKeyChanged();
		partial void OnWriteTimeChanging(global::System.Nullable<long> value);
		partial void OnWriteTimeChanged();
		#endregion

		public SysProfileMenu() {
			OnCreated();
		}

		/// <summary>
		/// This is the identity key of the link row itself. It is separate from the two ids it
		/// links, and it is filled in from the database after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysProfileMenuID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SysProfileMenuID {
			get {
				return this._SysProfileMenuID;
			}
			set {
				if ((this._SysProfileMenuID != value)) {
					this.OnSysProfileMenuIDChanging(value);
					this.SendPropertyChanging();
					this._SysProfileMenuID = value;
					this.SendPropertyChanged("SysProfileMenuID");
					this.OnSysProfileMenuIDChanged();
				}
			}
		}

		/// <summary>
		/// This holds a SysProfileID value as a plain int. The class declares no association, so
		/// the link to a SysProfile row exists only through matching numbers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysProfileID", DbType="Int NOT NULL")]
		public int SysProfileID {
			get {
				return this._SysProfileID;
			}
			set {
				if ((this._SysProfileID != value)) {
					this.OnSysProfileIDChanging(value);
					this.SendPropertyChanging();
					this._SysProfileID = value;
					this.SendPropertyChanged("SysProfileID");
					this.OnSysProfileIDChanged();
				}
			}
		}

		/// <summary>
		/// This holds a SysMenuID value the same way, so pairing a profile with a menu means
		/// setting both ints. Nothing here stops two rows from holding the same pair.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysMenuID", DbType="Int NOT NULL")]
		public int SysMenuID {
			get {
				return this._SysMenuID;
			}
			set {
				if ((this._SysMenuID != value)) {
					this.OnSysMenuIDChanging(value);
					this.SendPropertyChanging();
					this._SysMenuID = value;
					this.SendPropertyChanged("SysMenuID");
					this.OnSysMenuIDChanged();
				}
			}
		}

		/// <summary>
		/// Stored as Bit NOT NULL and defaulting to false. A new link row therefore records false
		/// unless Allow is set before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Allow", DbType="Bit NOT NULL")]
		public bool Allow {
			get {
				return this._Allow;
			}
			set {
				if ((this._Allow != value)) {
					this.OnAllowChanging(value);
					this.SendPropertyChanging();
					this._Allow = value;
					this.SendPropertyChanged("Allow");
					this.OnAllowChanged();
				}
			}
		}

		/// <summary>
		/// Another ordinary int column named PrimaryKey that is not the mapped key. It is written
		/// as assigned and is compared in the update check like the other non-NText columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimaryKey", DbType="Int NOT NULL")]
		public int PrimaryKey {
			get {
				return this._PrimaryKey;
			}
			set {
				if ((this._PrimaryKey != value)) {
					this.OnPrimaryKeyChanging(value);
					this.SendPropertyChanging();
					this._PrimaryKey = value;
					this.SendPropertyChanged("PrimaryKey");
					this.OnPrimaryKeyChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WriteTime", DbType="BigInt")]
		public global::System.Nullable<long> WriteTime {
			get {
				return this._WriteTime;
			}
			set {
				if ((this._WriteTime != value)) {
					this.OnWriteTimeChanging(value);
					this.SendPropertyChanging();
					this._WriteTime = value;
					this.SendPropertyChanged("WriteTime");
					this.OnWriteTimeChanged();
				}
			}
		}

		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// This raises the shared empty argument to the handlers of this class. A tracking
		/// DataContext must see it before the field changes.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// This is the last step of an effective set, raised after the field already holds the new
		/// value. Handlers therefore read the updated property.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
