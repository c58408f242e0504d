namespace WelraRix.App.Forms.Analysis
{
    partial class DrateLorOptionAnalysis
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource BsDrateLorDataWrapper;
        private DevExpress.XtraPivotGrid.PivotGridField fieldHour;
        private DevExpress.XtraPivotGrid.PivotGridField fieldYear;
        private DevExpress.XtraPivotGrid.PivotGridField fieldMonth;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDayOfWeek;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAccountGroup;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAccountName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldBusinessUnits;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOptionName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldProdName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldUserCodeInitial;
        private DevExpress.XtraPivotGrid.PivotGridField fieldUnits;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAge;
        private DevExpress.XtraPivotGrid.PivotGridField fieldGender;
        private DevExpress.XtraPivotGrid.PivotGridField fieldType;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCountryGroup;
        private DevExpress.XtraPivotGrid.PivotGridField fieldPlaces;
        private DevExpress.XtraPivotGrid.PivotGridField fieldHour2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldYear2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldMonth2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDayOfWeek2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAccountGroup2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAccountName2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldBusinessUnits2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOptionName2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldProdName2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldUserCodeInitial2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldUnits2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldPlaces2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAmount2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCountryGroup2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAge2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldGender2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldType2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BsDrateLorDataWrapper = new System.Windows.Forms.BindingSource(this.components);
            this.fieldHour = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldYear = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldMonth = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldDayOfWeek = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAccountGroup = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAccountName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldBusinessUnits = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldOptionName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldProdName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldUserCodeInitial = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldUnits = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAmount = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAge = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldGender = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldType = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldCountryGroup = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldPlaces = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldHour2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldYear2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldMonth2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldDayOfWeek2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAccountGroup2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAccountName2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldBusinessUnits2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldOptionName2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldProdName2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldUserCodeInitial2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldUnits2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldPlaces2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAmount2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldCountryGroup2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAge2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldGender2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldType2 = new DevExpress.XtraPivotGrid.PivotGridField();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbView.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsDrateLorDataWrapper)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.DataSource = this.BsDrateLorDataWrapper;
            this.grid.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.fieldHour2,
            this.fieldYear2,
            this.fieldMonth2,
            this.fieldDayOfWeek2,
            this.fieldAccountGroup2,
            this.fieldAccountName2,
            this.fieldBusinessUnits2,
            this.fieldOptionName2,
            this.fieldProdName2,
            this.fieldUserCodeInitial2,
            this.fieldUnits2,
            this.fieldPlaces2,
            this.fieldAmount2,
            this.fieldCountryGroup2,
            this.fieldAge2,
            this.fieldGender2,
            this.fieldType2});
            this.grid.Size = new System.Drawing.Size(870, 418);
            this.dlbView.Size = new System.Drawing.Size(223, 20);
            this.btnSave.Location = new System.Drawing.Point(638, 4);
            this.btnRefresh.Location = new System.Drawing.Point(798, 4);
            this.btnPrint.Location = new System.Drawing.Point(718, 4);
            // 
            // BsDrateLorDataWrapper
            // 
            this.BsDrateLorDataWrapper.DataSource = typeof(DrateLorAnalysisDataWrapper);
            // 
            // fieldHour
            // 
            this.fieldHour.AreaIndex = 0;
            this.fieldHour.Caption = "Hour";
            this.fieldHour.FieldName = "Hour";
            this.fieldHour.Name = "fieldHour";
            // 
            // fieldYear
            // 
            this.fieldYear.AreaIndex = 1;
            this.fieldYear.Caption = "Year";
            this.fieldYear.FieldName = "Year";
            this.fieldYear.Name = "fieldYear";
            // 
            // fieldMonth
            // 
            this.fieldMonth.AreaIndex = 2;
            this.fieldMonth.Caption = "Month";
            this.fieldMonth.FieldName = "Month";
            this.fieldMonth.Name = "fieldMonth";
            // 
            // fieldDayOfWeek
            // 
            this.fieldDayOfWeek.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldDayOfWeek.AreaIndex = 0;
            this.fieldDayOfWeek.Caption = "Day of week";
            this.fieldDayOfWeek.FieldName = "DayOfWeek";
            this.fieldDayOfWeek.Name = "fieldDayOfWeek";
            // 
            // fieldAccountGroup
            // 
            this.fieldAccountGroup.AreaIndex = 3;
            this.fieldAccountGroup.Caption = "Account group";
            this.fieldAccountGroup.FieldName = "AccountGroup";
            this.fieldAccountGroup.Name = "fieldAccountGroup";
            // 
            // fieldAccountName
            // 
            this.fieldAccountName.AreaIndex = 4;
            this.fieldAccountName.Caption = "Account";
            this.fieldAccountName.FieldName = "AccountName";
            this.fieldAccountName.Name = "fieldAccountName";
            // 
            // fieldBusinessUnits
            // 
            this.fieldBusinessUnits.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldBusinessUnits.AreaIndex = 0;
            this.fieldBusinessUnits.Caption = "Business unit";
            this.fieldBusinessUnits.FieldName = "BusinessUnits";
            this.fieldBusinessUnits.Name = "fieldBusinessUnits";
            // 
            // fieldOptionName
            // 
            this.fieldOptionName.AreaIndex = 5;
            this.fieldOptionName.Caption = "Option name";
            this.fieldOptionName.FieldName = "OptionName";
            this.fieldOptionName.Name = "fieldOptionName";
            // 
            // fieldProdName
            // 
            this.fieldProdName.AreaIndex = 6;
            this.fieldProdName.Caption = "Product";
            this.fieldProdName.FieldName = "ProdName";
            this.fieldProdName.Name = "fieldProdName";
            // 
            // fieldUserCodeInitial
            // 
            this.fieldUserCodeInitial.AreaIndex = 7;
            this.fieldUserCodeInitial.Caption = "User (initial)";
            this.fieldUserCodeInitial.FieldName = "UserCodeInitial";
            this.fieldUserCodeInitial.Name = "fieldUserCodeInitial";
            // 
            // fieldUnits
            // 
            this.fieldUnits.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldUnits.AreaIndex = 0;
            this.fieldUnits.Caption = "Units";
            this.fieldUnits.FieldName = "Units";
            this.fieldUnits.Name = "fieldUnits";
            // 
            // fieldAmount
            // 
            this.fieldAmount.AreaIndex = 8;
            this.fieldAmount.Caption = "Amount";
            this.fieldAmount.FieldName = "Amount";
            this.fieldAmount.Name = "fieldAmount";
            // 
            // fieldAge
            // 
            this.fieldAge.AreaIndex = 9;
            this.fieldAge.FieldName = "Age";
            this.fieldAge.Name = "fieldAge";
            // 
            // fieldGender
            // 
            this.fieldGender.AreaIndex = 10;
            this.fieldGender.FieldName = "Gender";
            this.fieldGender.Name = "fieldGender";
            // 
            // fieldType
            // 
            this.fieldType.AreaIndex = 11;
            this.fieldType.FieldName = "Type";
            this.fieldType.Name = "fieldType";
            // 
            // fieldCountryGroup
            // 
            this.fieldCountryGroup.AreaIndex = 12;
            this.fieldCountryGroup.Caption = "Country group";
            this.fieldCountryGroup.FieldName = "CountryGroup";
            this.fieldCountryGroup.Name = "fieldCountryGroup";
            // 
            // fieldPlaces
            // 
            this.fieldPlaces.AreaIndex = 13;
            this.fieldPlaces.FieldName = "Places";
            this.fieldPlaces.Name = "fieldPlaces";
            // 
            // fieldHour2
            // 
            this.fieldHour2.AreaIndex = 0;
            this.fieldHour2.Caption = "Hour";
            this.fieldHour2.FieldName = "Hour";
            this.fieldHour2.Name = "fieldHour2";
            // 
            // fieldYear2
            // 
            this.fieldYear2.AreaIndex = 1;
            this.fieldYear2.Caption = "Year";
            this.fieldYear2.FieldName = "Year";
            this.fieldYear2.Name = "fieldYear2";
            // 
            // fieldMonth2
            // 
            this.fieldMonth2.AreaIndex = 2;
            this.fieldMonth2.Caption = "Month";
            this.fieldMonth2.FieldName = "Month";
            this.fieldMonth2.Name = "fieldMonth2";
            // 
            // fieldDayOfWeek2
            // 
            this.fieldDayOfWeek2.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldDayOfWeek2.AreaIndex = 0;
            this.fieldDayOfWeek2.Caption = "Day of week";
            this.fieldDayOfWeek2.FieldName = "DayOfWeek";
            this.fieldDayOfWeek2.Name = "fieldDayOfWeek2";
            // 
            // fieldAccountGroup2
            // 
            this.fieldAccountGroup2.AreaIndex = 3;
            this.fieldAccountGroup2.Caption = "Account group";
            this.fieldAccountGroup2.FieldName = "AccountGroup";
            this.fieldAccountGroup2.Name = "fieldAccountGroup2";
            // 
            // fieldAccountName2
            // 
            this.fieldAccountName2.AreaIndex = 4;
            this.fieldAccountName2.Caption = "Account";
            this.fieldAccountName2.FieldName = "AccountName";
            this.fieldAccountName2.Name = "fieldAccountName2";
            // 
            // fieldBusinessUnits2
            // 
            this.fieldBusinessUnits2.AreaIndex = 13;
            this.fieldBusinessUnits2.Caption = "Business units";
            this.fieldBusinessUnits2.FieldName = "BusinessUnits";
            this.fieldBusinessUnits2.Name = "fieldBusinessUnits2";
            // 
            // fieldOptionName2
            // 
            this.fieldOptionName2.AreaIndex = 5;
            this.fieldOptionName2.Caption = "Option name";
            this.fieldOptionName2.FieldName = "OptionName";
            this.fieldOptionName2.Name = "fieldOptionName2";
            // 
            // fieldProdName2
            // 
            this.fieldProdName2.AreaIndex = 6;
            this.fieldProdName2.Caption = "Product";
            this.fieldProdName2.FieldName = "ProdName";
            this.fieldProdName2.Name = "fieldProdName2";
            // 
            // fieldUserCodeInitial2
            // 
            this.fieldUserCodeInitial2.AreaIndex = 7;
            this.fieldUserCodeInitial2.Caption = "User (initial)";
            this.fieldUserCodeInitial2.FieldName = "UserCodeInitial";
            this.fieldUserCodeInitial2.Name = "fieldUserCodeInitial2";
            // 
            // fieldUnits2
            // 
            this.fieldUnits2.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldUnits2.AreaIndex = 0;
            this.fieldUnits2.Caption = "Units";
            this.fieldUnits2.FieldName = "Units";
            this.fieldUnits2.Name = "fieldUnits2";
            // 
            // fieldPlaces2
            // 
            this.fieldPlaces2.AreaIndex = 12;
            this.fieldPlaces2.Caption = "Places";
            this.fieldPlaces2.FieldName = "Places";
            this.fieldPlaces2.Name = "fieldPlaces2";
            // 
            // fieldAmount2
            // 
            this.fieldAmount2.AreaIndex = 8;
            this.fieldAmount2.Caption = "Amount";
            this.fieldAmount2.FieldName = "Amount";
            this.fieldAmount2.Name = "fieldAmount2";
            // 
            // fieldCountryGroup2
            // 
            this.fieldCountryGroup2.AreaIndex = 12;
            this.fieldCountryGroup2.Caption = "Country group";
            this.fieldCountryGroup2.FieldName = "CountryGroup";
            this.fieldCountryGroup2.Name = "fieldCountryGroup2";
            // 
            // fieldAge2
            // 
            this.fieldAge2.AreaIndex = 9;
            this.fieldAge2.Caption = "Age";
            this.fieldAge2.FieldName = "Age";
            this.fieldAge2.Name = "fieldAge2";
            // 
            // fieldGender2
            // 
            this.fieldGender2.AreaIndex = 10;
            this.fieldGender2.Caption = "Gender";
            this.fieldGender2.FieldName = "Gender";
            this.fieldGender2.Name = "fieldGender2";
            // 
            // fieldType2
            // 
            this.fieldType2.AreaIndex = 11;
            this.fieldType2.Caption = "Type";
            this.fieldType2.FieldName = "Type";
            this.fieldType2.Name = "fieldType2";
            // 
            // DrateLorOptionAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(878, 452);
            this.Name = "DrateLorOptionAnalysis";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbView.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsDrateLorDataWrapper)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
