/*
 * Parses a comma-separated key=value setup string into the aircraft's empty weight, limits and
 * zone arm lengths. Imperial input is converted, so stored weights are in kilograms and lengths in
 * metres. Initialise must run first because it fills SetupParams and Zones, and ServiceResAvail
 * must be set before fuel weight or the checks are read. CreateRemoveEmptyZoneItems keeps zones
 * padded with placeholder ZoneItems. CalculateSafetyChecks sums weight and moment (weight times
 * arm) for the plane, fuel and each zone, divides them to get the centre of gravity, tests it
 * together with weight, fuel and passenger count against the limits, and returns results with HTML
 * tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WelraRix.Base.Extensions;
using WelraRix.Base.Helpers;
using DevExpress.XtraLayout; 
using DevExpress.XtraEditors.Repository; 
using DevExpress.XtraLayout.Customization; 
using DevExpress.XtraLayout.Helpers; 
using DevExpress.XtraLayout.Utils; 
using DevExpress.XtraEditors.DXErrorProvider; 
using DevExpress.XtraEditors; 
using DevExpress.XtraLayout.Converter; 
using System.Windows.Forms; 
using DevExpress.XtraEditors.Controls; 
using DevExpress.XtraEditors.Filtering; 
using WelraRix.Server.Database;
using WelraRix.Components.Classes;
using System.Web;
namespace WelraRix.App.Data.Operations
{
    /// <summary>
    /// Calculates the new plane weight and COG as people are added / moved.
    /// </summary>
    public class Aircraft
    {
        /// <summary>
        /// Shows the setup format: a Unit key starting with i or m, weights, lengths and Zn keys
        /// giving each zone's arm length.
        /// </summary>
        const string ExampleSetupString = "Unit=metric,weight=2000,COG=3.521,maxweight=3000,maxPax=10,minfuel=200,UnusableFuel=20,minCOG=2.354,maxCOG=5.235,Z0=1.4,Z1=2,Z2=3,Z4=4,Z5=5";
        /// <summary>
        /// Stored values stay in kg and metres; these factors convert imperial input on the way in
        /// and add the imperial columns to the report.
        /// </summary>
        public const double Inches_Per_Metre = 39.3701;
        public const double Lbs_Per_Kg = 2.20462;
        public ServiceResAvail ServiceResAvail { get; set; }
        public DateTime Departing { get; set; }
        /// <summary>
        /// After Initialise the weight fields below hold kilograms and the COG fields metres,
        /// whatever unit the setup used; Plane_MaxPax is a plain count.
        /// </summary>
        double Plane_Weight;
        double Plane_COG;
        double Plane_FuelCOG;
        double Plane_MaxWeight;
        double Plane_MinFuel;
        double Plane_UnusableFuel;
        double Plane_MinCOG;
        double Plane_MaxCOG;
        int Plane_MaxPax;
        enum UnitOfMeasure { Unknown, Metric, Imperial }
        UnitOfMeasure InputUnit;
        UnitOfMeasure OutputUnit;

        /// <summary>
        /// Truncates the stored kilograms, so 1999.9 reads as 1999.
        /// </summary>
        public int PlaneWeight { get { return (int)Plane_Weight; } }

        /// <summary>
        /// Fuel in kilograms, stored as an int on ServiceResAvail; the setter truncates (150.9
        /// becomes 150) and flags that record as edited.
        /// </summary>
        public double Fuel_Weight
        {
            get
            {
                return ServiceResAvail.FuelWeight;
            }

            set
            {
                ServiceResAvail.FuelWeight = (int)value;
                ServiceResAvail._Edited = true;

            }
        }

        /// <summary>
        /// Pound view of the same stored kilograms; setting 100 lbs stores 100 / 2.20462 = 45.36,
        /// truncated to 45 kg.
        /// </summary>
        public double Fuel_WeightLbs
        {
            get
            {
                return ServiceResAvail.FuelWeight * Lbs_Per_Kg;
            }

            set
            {
                ServiceResAvail.FuelWeight = (int)(value / Lbs_Per_Kg);
            }
        }

        /// <summary>
        /// Must run before any member that reads SetupParams, Zones or the Plane_ values. Throws if
        /// the unit is missing or any required value is zero or absent.
        /// </summary>
        internal void Initialise(string config, DateTime departing)
        {

            Departing = departing;
            var dictionaryParams = config.ParseCsvToDictionaryStringSting(false);
            // Rebuilt with a case-insensitive comparer so keys such as COG, cog and Cog all match
            // the enum names used for lookup.
            SetupParams = new Dictionary<string, string>(dictionaryParams, StringComparer.OrdinalIgnoreCase);
            var units = SetupParams.ValueOrDefault(eAircraftZones.Unit.ToString(), "");
            if (units.ToLower().StartsWith("i"))
                InputUnit = UnitOfMeasure.Imperial;

            if (units.ToLower().StartsWith("m"))
                InputUnit = UnitOfMeasure.Metric;

            if (InputUnit == UnitOfMeasure.Unknown)
                throw new Exception("Unit of mesure not defined in setup string. Example: Unit=metric,weight=2000,COG=3.521,maxweight=3000,maxPax=10,minfuel=200,UnusableFuel=20,minCOG=2.354,maxCOG=5.235,Z0=1.4,Z1=2,Z2=3,Z4=4,Z5=5");

            // Missing keys read as 0 and are reported by the checks below; with Unit=imperial,
            // weight=4409.24 becomes 4409.24 / 2.20462, about 2000 kg.
            Plane_Weight = GetWeightValue(eAircraftZones.Weight);
            Plane_MaxWeight = GetWeightValue(eAircraftZones.MaxWeight);
            Plane_MinFuel = GetWeightValue(eAircraftZones.MinFuel);
            Plane_UnusableFuel = GetWeightValue(eAircraftZones.UnusableFuel);
            // Lengths are divided by inches per metre when imperial, so COG=138.6 becomes about
            // 3.52 m.
            Plane_COG = GetLengthValue(eAircraftZones.COG);
            Plane_MinCOG = GetLengthValue(eAircraftZones.MinCOG);
            Plane_MaxCOG = GetLengthValue(eAircraftZones.MaxCOG);
            Plane_FuelCOG = GetLengthValue(eAircraftZones.FuelCOG);
            // MaxPax and UnusableFuel are not among the validated values, so either may stay 0.
            Plane_MaxPax = GetValueInt(eAircraftZones.MaxPax);
            // A zone is added only for a key with a value, in Z0 to Z9 order, and that order also
            // sets the row order of the report tables.
            Zones = new List<AircraftZone>();
            CreateCargoZoneIfDefined(eAircraftZones.Z0);
            CreateCargoZoneIfDefined(eAircraftZones.Z1);
            CreateCargoZoneIfDefined(eAircraftZones.Z2);
            CreateCargoZoneIfDefined(eAircraftZones.Z3);
            CreateCargoZoneIfDefined(eAircraftZones.Z4);
            CreateCargoZoneIfDefined(eAircraftZones.Z5);
            CreateCargoZoneIfDefined(eAircraftZones.Z6);
            CreateCargoZoneIfDefined(eAircraftZones.Z7);
            CreateCargoZoneIfDefined(eAircraftZones.Z8);
            CreateCargoZoneIfDefined(eAircraftZones.Z9);
            // Collects every failure so one exception names all missing values; 0 or below counts
            // as missing because absent keys parse as 0.
            var errors = new List<string>();
            if (Plane_Weight <= 0)
                errors.Add("Plane Weight (weight) does not have a defined value");

            if (Plane_COG <= 0)
                errors.Add("Plane Centre of Gravity (COG) does not have a defined value");

            if (Plane_FuelCOG <= 0)
                errors.Add("Fuel Centre Of Gravity (FuelCOG) does not have a defined value");

            if (Plane_MaxWeight <= 0)
                errors.Add("Maximum carrying weight (MaxWeight) does not have a defined value");

            if (Plane_MinFuel <= 0)
                errors.Add("Minimum fuel (MinFuel) does not have a defined value");

            if (Plane_MinCOG <= 0)
                errors.Add("Plane Weight (MinCOG) does not have a defined value");

            if (Plane_MaxCOG <= 0)
                errors.Add("Maximum Centre Of Gravity (MaxCOG) does not have a defined value");

            // Z0 must exist because CreateRemoveEmptyZoneItems and ZoneItem treat it as the pilot
            // zone holding the pilot and co-pilot.
            if (!Zones.Any(p => p.ZoneID == eAircraftZones.Z0))
                errors.Add("Pilot zone (Z0) is not defined");

            if (errors.Count > 0)
            {
                var error = errors.JoinAsLinesNoBlanks();
                throw new Exception($"Plane setup data invalid: {error}");
            }
        }

        /// <summary>
        /// Double.Parse throws on a value that is not a number. The zone keeps a reference to this
        /// aircraft so its items can reach ServiceResAvail.
        /// </summary>
        void CreateCargoZoneIfDefined(eAircraftZones field)
        {
            var cog = SetupParams.ValueOrDefault(field.ToString(), "");
            if (cog._HasValue())
            {
                var zone = new AircraftZone(this);
                zone.ArmLength = ConvertLength(Double.Parse(cog));
                zone.ZoneID = field;
                zone.Items = new List<ZoneItem>();
                Zones.Add(zone);
            }
        }

        /// <summary>
        /// Int32.Parse rejects decimals, so maxPax=10.5 throws a FormatException.
        /// </summary>
        int GetValueInt(eAircraftZones field)
        {
            var value = SetupParams.ValueOrDefault(field.ToString(), "0");
            return Int32.Parse(value);
        }

        double GetWeightValue(eAircraftZones field)
        {
            var value = SetupParams.ValueOrDefault(field.ToString(), "0");
            var doubleValue = double.Parse(value);
            return ConvertWeight(doubleValue);
        }

        double GetLengthValue(eAircraftZones field)
        {
            var value = SetupParams.ValueOrDefault(field.ToString(), "0");
            var doubleValue = double.Parse(value);
            return ConvertLength(doubleValue);
        }


        /// <summary>
        /// Imperial input is pounds and is divided down to kilograms; metric input passes through
        /// unchanged.
        /// </summary>
        double ConvertWeight(double num)
        {
            if (InputUnit == UnitOfMeasure.Unknown)
                throw new Exception("Unknow unit of measure");

            if (InputUnit == UnitOfMeasure.Imperial)
                return num / Lbs_Per_Kg;

            return num;
        }

        double ConvertLength(double num)
        {
            if (InputUnit == UnitOfMeasure.Unknown)
                throw new Exception("Unknow unit of measure");

            if (InputUnit == UnitOfMeasure.Imperial)
                return num / Inches_Per_Metre;


            return num;
        }




        /// <summary>
        /// Keeps a placeholder in each zone. An empty Z0 gets items with IDs 0 and 1, which
        /// ZoneItem reads as pilot and co-pilot. Any other empty zone gets one item with no person.
        /// </summary>
        public void CreateRemoveEmptyZoneItems()
        {
            foreach (var zone in Zones)
            {
                if (zone.ZoneID == eAircraftZones.Z0) {
                    if (zone.Items.Count < 2)
                    {
                        zone.Items.Add(new ZoneItem(zone, 0));
                    }
                    if (zone.Items.Count < 2)
                    {
                        zone.Items.Add(new ZoneItem(zone, 1));
                    }
                }
                else if (zone.Items.Count == 0)
                {
                    zone.Items.Add(new ZoneItem(zone));
                }
                else if (zone.Items.Count > 1)
                {
                    // When a zone holds a booked person plus at least one empty placeholder, one
                    // placeholder is removed per call, so [person, empty, empty] becomes [person,
                    // empty].
                    var withBookPersonObj =  zone.Items.Where(p => p.BookPersonObj != null).FirstOrDefault();
                    var noBookPersonObj = zone.Items.Where(p => p.BookPersonObj == null).FirstOrDefault();
                    if (withBookPersonObj != null && noBookPersonObj != null)
                    {
                        zone.Items.Remove(noBookPersonObj);
                    }
                }
            }
        }

        int IDCounter;

        int NextID { get { IDCounter++;  return IDCounter; } }

        public List<AircraftZone> Zones { get; set; }

        private Dictionary<string,string> SetupParams { get; set; }


        /// <summary>
        /// Returns a new list of every zone's items in zone order; the ZoneItem objects themselves
        /// are shared references.
        /// </summary>
        public List<ZoneItem> ItemList()
        {
            var list = new List<ZoneItem>();
            foreach (var item in Zones)
            {
                list.AddRange(item.Items);
            }
            return list;
        }

        /// <summary>
        /// Adds one balance row and returns the moment in kg.m so totals stay metric. For example,
        /// 80 kg at 2 m gives 160 kg.m, shown also as 176.4 lbs at 78.7 in, about 13887 lbs.in.
        /// </summary>
        double AddRowCogCalc(TableBuilder tb, string zoneName, double weight, double arm)
        {
            
            double weightLbs = weight * Lbs_Per_Kg;
            double armInches = arm * Inches_Per_Metre;
            tb.AddRow(new[] { zoneName, weight.ToString("0.0"), arm.ToString("0.000"), (weight * arm).ToString("0.000"), weightLbs.ToString("0.0"), armInches.ToString("0.0"), (weightLbs * armInches).ToString("0.0") });
            return weight * arm;
        }

        /// <summary>
        /// Formats both lengths with the same pattern, first in metres, then converted to inches.
        /// </summary>
        void AddLengthComparison(TableBuilder tb, string name, string formatString, double l1, double l2)
        {
            double l1Inches = l1 * Inches_Per_Metre;
            double l2Inches = l2 * Inches_Per_Metre;
            tb.AddRow(new[] { name, formatString.FormatEx(l1, l2), "metres", "", formatString.FormatEx(l1Inches, l2Inches), "inches" });
        }

        /// <summary>
        /// Same as AddLengthComparison but for weights, in kilograms then pounds.
        /// </summary>
        void AddWeightComparison(TableBuilder tb, string name, string formatString, double w1, double w2)
        {
            double w1Lbs = w1 * Lbs_Per_Kg;
            double w2Lbs = w2 * Lbs_Per_Kg;
            tb.AddRow(new[] { name, formatString.FormatEx(w1, w2), "kg", "", formatString.FormatEx(w1Lbs, w2Lbs), "lbs" });
        }

        /// <summary>
        /// Needs Initialise and ServiceResAvail set first. The resource row is looked up in the app
        /// cache by the availability's resource key to get the name for the heading.
        /// </summary>
        public Results CalculateSafetyChecks()
        {
            
            Results results = new Results();
            var serviceRes = App.Cache.DB.ServiceResource.Where(p => p.PrimaryKey == ServiceResAvail.Pk_ServiceResource).SingleOrDefault();

            //////***************************************************************************/
            ///// Print Totals
            ////***************************************************************************/

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<h4>{0} &nbsp;&nbsp;&nbsp; Departing: {1:f} &nbsp;&nbsp;&nbsp; Pilot: {2}</h4>", serviceRes.ResName, Departing, ServiceResAvail.Pilot);
            sb.AppendFormat("Calculated {0}<br />", DateTime.Now);

            // loadTable lists each item under its zone; balanceTable lists weight, arm and moment
            // per part, then the totals and check rows.
            TableBuilder loadTable = new TableBuilder(7, "table table-condensed table-hover");
            loadTable.AddHeaderRow("Ref", "Detail", "Customer", "Weight Kg", "Staff", "Weight Kg", "Line total Kg");

            TableBuilder balanceTable = new TableBuilder(7, "table table-condensed table-hover");
            balanceTable.AddHeaderRow("ZoneID", "Weight kg", "Arm Metres", "Moment kg.m", "Weight lbs", "Arm Inches", "Moment lbs.in");

            // The plane, the fuel and each zone add weight times arm to the running moment and
            // their weight to the running total.
            results.TotalMoment += AddRowCogCalc(balanceTable, "Plane", Plane_Weight, Plane_COG);
            results.TotalWeightKg += Plane_Weight;

            results.TotalMoment += AddRowCogCalc(balanceTable, "Fuel", Fuel_Weight, Plane_FuelCOG);
            results.TotalWeightKg += Fuel_Weight;

            foreach (var zone in Zones)
            {
                // Zone weight is the sum of its items' person and staff weights, placed at the
                // zone's arm.
                results.TotalMoment += AddRowCogCalc(balanceTable, zone.ZoneID.ToString(), zone.TotalWeight, zone.ArmLength);
                results.TotalWeightKg += zone.TotalWeight;

                loadTable.AddRowStylised("font-weight:bold", zone.ZoneID.ToString());
                foreach (var item in zone.Items.OrderBy(p => p.Reference))
                {
                    loadTable.AddRow(item.Reference, item.Detail, item.PersonName, item.PersonWeight.ToString("0"), item.ResourceName, item.JumpMasterWeight.ToString("0"), item.TotalWeight.ToString("0"));
                    // In Z0 a slot counts once when it names a pilot or co-pilot. In other zones
                    // the customer and the staff member count separately, so a person with a staff
                    // member adds 2.
                    if (zone.ZoneID == eAircraftZones.Z0)
                    {
                        if (item.ResourceName._HasValue())
                            results.PaxCount++; //Show that we got a pilot in there
                    }
                    else
                    {
                        if (item.PersonName._HasValue())
                            results.PaxCount++;

                        if (item.ResourceName._HasValue())
                            results.PaxCount++;
                    }
                }
            }

            double totalLb = results.TotalWeightKg * Lbs_Per_Kg;
            // Multiplying a kg.m moment by both factors gives lbs.in.
            double totalMomentLb = results.TotalMoment * Inches_Per_Metre * Lbs_Per_Kg;
            balanceTable.AddRow("TOTALS", results.TotalWeightKg.ToString("0.0"), "", results.TotalMoment.ToString("0.000"), totalLb.ToString("0.0"), "", totalMomentLb.ToString("0.0"));
            // Weighted mean arm: plane 2000 kg at 3.521 m (7042) plus fuel 200 kg at 3.0 m (600)
            // gives 7642 / 2200 = 3.474 m.
            results.CentreOfGravity = (results.TotalMoment / results.TotalWeightKg);
            balanceTable.AddRow("Centre of Gravity", "", results.CentreOfGravity.ToString("0.000"), "", "", (results.CentreOfGravity * Inches_Per_Metre).ToString("0.000"), "");


            //// ***************** Check COG ***************
            ///
            balanceTable.AddRow("<strong>Checks:</strong>");
            // The bound is inclusive: a total equal to the maximum passes.
            if (results.TotalWeightKg > Plane_MaxWeight)
            {
                AddWeightComparison(balanceTable, "Weight FAIL", "{0:0.0} > {1}", results.TotalWeightKg, Plane_MaxWeight);
                results.Check_Weight = "FAIL {0}Kg greater than {1}kg".FormatEx(results.TotalWeightKg, Plane_MaxWeight);
                results.Failed = true;
            }
            else {
                AddWeightComparison(balanceTable, "Weight OK", "{0:0.0} < {1}", results.TotalWeightKg, Plane_MaxWeight);
                results.Check_Weight = "OK Aircraft weight {0}kg less than Max {1}kg".FormatEx(results.TotalWeightKg, Plane_MaxWeight);
            }

            // MinCOG is the forward limit and MaxCOG the aft one; a COG equal to either limit
            // passes.
            if (results.CentreOfGravity < Plane_MinCOG)
            {
                AddLengthComparison(balanceTable, "Forward COG FAIL", "{0:0.000} < {1:0.000}", results.CentreOfGravity, Plane_MinCOG);
                results.Failed = true;
            }
            else
            {
                AddLengthComparison(balanceTable, "Forward COG OK", "{0:0.000} > {1:0.000}", results.CentreOfGravity, Plane_MinCOG);
            }

            if (results.CentreOfGravity > Plane_MaxCOG)
            {
                AddLengthComparison(balanceTable, "Aft COG FAIL", "{0:0.000} > {1:0.000}", results.CentreOfGravity, Plane_MaxCOG);
                results.Failed = true;
            }
            else
            {
                AddLengthComparison(balanceTable, "Aft COG OK", "{0:0.000} < {1:0.000}", results.CentreOfGravity, Plane_MaxCOG);
            }


            ///// **************** Check Fuel ****************
            ///
            if (Plane_UnusableFuel != 0)
            {

                double Plane_UnusableFuelLbs = Plane_UnusableFuel * Lbs_Per_Kg;
                balanceTable.AddRow("Unusable fuel", Plane_UnusableFuel.ToString("0.0"), "kg", "", Plane_UnusableFuelLbs.ToString("0.0"), "lbs");
            }

            // Only usable fuel counts toward the minimum. For example, 220 kg with 20 unusable
            // leaves 200, which passes a 200 kg minimum because the test is strictly less than.
            var fuelWeightMinusUnusable = (Fuel_Weight - Plane_UnusableFuel);

            if (fuelWeightMinusUnusable < Plane_MinFuel)
            {
                AddWeightComparison(balanceTable, "Fuel FAIL", "{0:0.0} < {1:0.0}", fuelWeightMinusUnusable, Plane_MinFuel);
                results.Check_Fuel = "FAIL {0} less than minimum of {1}  ({2:0} unusable)".FormatEx(fuelWeightMinusUnusable, Plane_MinFuel, Plane_UnusableFuel);
                results.Failed = true;
            }
            else
            {
                AddWeightComparison(balanceTable, "Fuel OK", "{0:0.0} > {1:0.0}", fuelWeightMinusUnusable, Plane_MinFuel);
                results.Check_Fuel = "OK {0} greater than minimum of {1}  ({2:0} unusable)".FormatEx(fuelWeightMinusUnusable, Plane_MinFuel, Plane_UnusableFuel);
            }


            // Repeats the forward and aft tests to build the text result; below minimum is tested
            // first, so only one message is produced.
            if (results.CentreOfGravity < Plane_MinCOG)
            {
                results.Check_COG = "FAILED {0:0.000} less than minimum of {1:0.000}".FormatEx(results.CentreOfGravity, Plane_MinCOG, Plane_MaxCOG);
                results.Failed = true;
            }
            else if (results.CentreOfGravity > Plane_MaxCOG)
            {
                results.Check_COG = "FAILED {0:0.000} greater than maximum of {2:0.000}".FormatEx(results.CentreOfGravity, Plane_MinCOG, Plane_MaxCOG);
                results.Failed = true;
            }
            else
            {
                results.Check_COG = "OK {0:0.000} is between {1:0.000} and {2:0.000}".FormatEx(results.CentreOfGravity, Plane_MinCOG, Plane_MaxCOG);
            }


            // A count equal to MaxPax passes.
            if (results.PaxCount > Plane_MaxPax)
            {
                results.Check_Pax = "FAILED {0} greater than maximum of {1}".FormatEx(results.PaxCount, Plane_MaxPax); ;
                balanceTable.AddRow("PAX count FAIL", "{0} > {1}".FormatEx(results.PaxCount, Plane_MaxPax));
                results.Failed = true;
            }
            else {
                results.Check_Pax = "OK {0} is not greater than maximum of {1}".FormatEx(results.PaxCount, Plane_MaxPax); ;
                balanceTable.AddRow("PAX count OK", "{0} <= {1}".FormatEx(results.PaxCount, Plane_MaxPax));
            }
            // The summary is the heading HTML, then the load table, then the balance table.
            results.CalculationSummary = sb.ToString() + loadTable.ToString() + balanceTable.ToString();
            return results;
        }


        /// <summary>
        /// Totals are in kg and kg.m, and CentreOfGravity is in metres. Failed is set when any
        /// check fails, and each Check_ string holds that check's text.
        /// </summary>
        public class Results
        {
            public double TotalWeightKg { get; set; }
            public double TotalMoment { get; set; }
            public string CalculationSummary { get; set; }
            public double CentreOfGravity { get; set; }
            public int PaxCount { get; set; }

            public string Check_Fuel { get; set; }
            public string Check_Weight { get; set; }
            public string Check_COG { get; set; }

            public string Check_Pax { get; set; }

            public bool Failed { get; set; }
        }

    }
}
