/*
 * Plain data shapes for a flight manifest: bookings with their options, people and guides;
 * passengers gathered into load groups; flights with their seat placements; aircraft, staff and
 * locations; and weight-and-balance summaries. Almost every member is a settable property filled
 * by other code, and every list starts empty. The few computed members turn a zero weight into
 * null, convert kilograms to pounds and metres to inches, pick a group's display name by load
 * order, and build a validity message for a loaded flight.
 */
using WelraRix.Base;
using WelraRix.Base.Extensions;
using WelraRix.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelraRix.Server.Database.BusinessObjects
{
	/// <summary>
	/// Holds only nested classes and has no state of its own, so each type is used as
	/// AviationBO.Booking, AviationBO.Flight and so on.
	/// </summary>
	public class AviationBO
	{

		#region Classes

		/// <summary>
		/// One booking with its options, people and guides. The three lists start empty, so a new
		/// Booking can be filled with Add without creating them first.
		/// </summary>
		public class Booking
		{
			public int Fk_TourBooking { get; set; }
			public string BookName { get; set; }
			public string ProdName { get; set; }
			public string Colour { get; set; }
			public string ProdCode { get; set; }
			public DateTime ProdDateTime { get; set; }
			public int Pax { get; set; }

			/// <summary>
			/// These flags are plain properties. Nothing here ties them to whether BookingPersons
			/// or BookingGuide hold any entries.
			/// </summary>
			public bool HasBookPerson { get; set; }
			public bool HasBookGuide { get; set; }

			public List<BookingDetail> BookingDetails { get; set; } = new List<BookingDetail>();
			public List<BookingPerson> BookingPersons { get; set; } = new List<BookingPerson>();
			public List<BookingGuide> BookingGuide { get; set; } = new List<BookingGuide>();
		}
		public class BookingDetail
		{
			public int Fk_TourBookDetail { get; set; }

			/// <summary>
			/// Booked Option
			/// </summary>
			public string OptionCode { get; set; }
			public string OptionName { get; set; }
			public string CertsRequired { get; set; }
			public int Units { get; set; }
			public int PlacesPerUnit { get; set; }
		}

		/// <summary>
		/// One person on a booking, with contact, medical and option details.
		/// </summary>
		public class BookingPerson
		{
			public int Fk_TourBookPerson { get; set; }
			public int Fk_Person { get; set; }
			public int? Fk_SignedAgreement { get; set; }
			public string BookPersonRef { get; set; }
			public string ResManager { get; set; }
			public int Weight { get; set; }
			public int? Age { get; set; }

			public string PersonName { get; set; }		
			public string CertsRequired { get; set; }

			/// <summary>
			/// Booked Option, comma separated
			/// </summary>
			public string OptionCode { get; set; }		
			public string OptionDetail { get; set; }

			public int Places { get; set; }

			public string PhoneNumber { get; set; }
			public string EmailAddress { get; set; }
			public string Note { get; set; }
			public string MedicalNote { get; set; }
			public string MedicalSummary { get; set; }

			/// <summary>
			/// Joins the summary and the note with the _AppendNewLine extension, summary first, and
			/// is worked out again on every read.
			/// </summary>
			public string Medical => MedicalSummary._AppendNewLine(MedicalNote);

			/// <summary>
			/// Nullable view over Weight in which 0 means no weight: Weight 0 reads as null, and
			/// setting null stores 0. Setting 80 stores 80 and reads back 80, but setting 0 reads
			/// back as null.
			/// </summary>
			public int? PersonWeight
			{
				get
				{
					if (Weight == 0)
					{
						return null;
					}
					return Weight;
				}
				set
				{
					Weight = value ?? 0;
				}
			}

			public bool Alert { get; set; }

			#region Additional fields for client var

			public string CheckinCode { get; set; }

			public bool Selected { get; set; }

			#endregion

		}

		/// <summary>
		/// One guide or passenger row on a booking. The naming runs the other way from
		/// BookingPerson: here PersonWeight is the stored int and Weight is the nullable view.
		/// </summary>
		public class BookingGuide
		{
			public int Fk_TourBookGuide { get; set; }
			public int Fk_TourBooking { get; set; }
			public int? Fk_Flight { get; set; }
			public int? FlightNum { get; set; }
			/// <summary>
			/// Options, used for grouping.
			/// </summary>
			public string GroupName { get; set; }
			public string BookPersonRef { get; set; }
			public bool IsGuide { get; set; }
			public int ListOrder { get; set; }
			public string PersonName { get; set; }
			public string Note { get; set; }
			public int PersonWeight { get; set; }
			/// <summary>
			/// Read-only: PersonWeight 0 reads as null, and any other value is returned as is.
			/// </summary>
			public int? Weight
			{
				get
				{
					if (PersonWeight == 0)
					{
						return null;
					}
					return PersonWeight;
				}
			}
			public string CertsRequired { get; set; }
			/// <summary>
			/// The number and the text are separate properties; nothing in this class derives one
			/// from the other.
			/// </summary>
			public int DeliveryStatusE { get; set; }
			public string DeliveryStatus { get; set; }
			public string Options { get; set; }

		}
		/// <summary>
		/// A set of people loaded together onto a flight, along with the booking and product they
		/// came from.
		/// </summary>
		public class PassengerGroup
		{
			public int Fk_TourBooking { get; set; }
			/// <summary>
			/// Used to assign flight when loading.
			/// </summary>
			public int Fk_Flight { get; set; }
			public string Grouping { get; set; }
			public string ProdCode { get; set; }
			public string ProductName { get; set; }
			public string Colour { get; set; }
			public DateTime ProdDateTime { get; set; }

			/// <summary>
			/// Option(s) booked for this group. Equal to the first guide's option. 
			/// </summary>
			public string OptionCode { get; set; }
			public List<PersonDetail> Details { get; set; } = new List<PersonDetail>();

			public string GroupName { get; set; }

			/// <summary>
			/// Weight total for all group members.
			/// </summary>
			public int? Weight
			{
				get
				{
					int weight = Details.Sum(p => p.PersonWeight);
					if (weight == 0)
					{
						return null;
					}
					return weight;
				}
			}
			/// <summary>
			/// Certs required, from guides only.
			/// </summary>
			public string CertsRequired { get => Details.Where(p => p.IsGuide).Select(p => p.CertsRequired).ToList().Join(","); }

			/// <summary>
			/// Concatenation of all passenger notes
			/// </summary>
			public string Notes { get => Details.Select(p => p.Note).ToList().Join(","); }

			/// <summary>
			/// Uses the first detail with LoadOrder 2 if there is one. Otherwise it takes the
			/// lowest LoadOrder, and the stable OrderBy keeps list order on ties. Load orders 1 and
			/// 3 give the person at 1. When Details is empty, the result is GroupName.
			/// </summary>
			public string PersonName
			{
				get
				{
					var person = Details.Where(p => p.LoadOrder == 2).FirstOrDefault();

					if (person == null)
					{
						person = Details.OrderBy(p => p.LoadOrder).FirstOrDefault();
					}
					if (person == null)
					{
						return GroupName;
					}
					return person.PersonName;
				}
			}
		}
		/// <summary>
		/// One person inside a PassengerGroup. LoadOrder decides which person names the group.
		/// </summary>
		public class PersonDetail
		{
			public int Fk_TourBookGuide { get; set; }
			/// <summary>
			/// Unique Allocation key for this Person
			/// </summary>
			public int Fk_FlightConfig { get; set; }
			public int Fk_Staff { get; set; }
			public string CertsRequired { get; set; }
			public string PersonName { get; set; }
			public int PersonWeight { get; set; }
			public int LoadOrder { get; set; }
			public string Note { get; set; }
			public bool IsGuide { get; set; }

		}

		/// <summary>
		/// A stored flight. It mostly holds keys to the aircraft, locations and crew, plus timing
		/// and fuel and its seat placements.
		/// </summary>
		public class Flight
		{
			public int Fk_Flight { get; set; }
			public int Fk_Aircraft { get; set; }
			public int Fk_Location_Takeoff { get; set; }
			public int Fk_Location_Parachute { get; set; }
			public int Fk_Location_Landing { get; set; }
			public int Fk_Staff_Pilot { get; set; }
			public int Fk_Staff_CoPilot { get; set; }
			public int Fk_Staff_LoadMaster { get; set; }
			public int Fk_Staff_SafetyOffier { get; set; }
			public int Fk_Staff_GroundControl { get; set; }
			public int Fk_Staff_HeadManifester { get; set; }
			public int Fk_Staff_ChiefInstructor { get; set; }
			public int Fk_Location_Manifest { get; set; }

			public string Flight_NxID { get; set; }
			public int FlightNum { get; set; }
			public string CallSign { get; set; }
			public string Pilot { get; set; }
			public string CoPilot { get; set; }
			public string SafetyOfficer { get; set; }
			public string LoadingOfficer { get; set; }
			public int StatusE { get; set; }
			public decimal? TakeoffCog { get; set; }
			public decimal FuelWeight { get; set; }
			public int People { get; set; }
			public DateTime TakeOffDateTime { get; set; }
			public DateTime LandingDateTime { get; set; }

			public int MaxAltitude { get; set; }

			public string FlightPlan { get; set; }
			public decimal TareWeight { get; set; }
			public List<FlightConfig> FlightConfigs { get; set; } = new List<FlightConfig>();
		}

		/// <summary>
		/// A display form of a flight that carries names and location text rather than the staff
		/// and location keys in Flight.
		/// </summary>
		public class FlightDisplay
		{
			public int Fk_Flight { get; set; }
			public int FlightNum { get; set; }
			public string CallSign { get; set; }
			public string Pilot { get; set; }
			public string CoPilot { get; set; }
			public string SafetyOfficer { get; set; }
			public string LoadingOfficer { get; set; }
			public string GroundControlOfficer { get; set; }
			public string HeadManifester { get; set; }
			public string ChiefInstructor { get; set; }

			public int StatusE { get; set; }
			public string Status { get; set; }
			public decimal? TakeoffCog { get; set; }
			public decimal FuelWeight { get; set; }
			public decimal TareWeight { get; set; }
			public int FuelUnitOfMeasureE { get; set; }
			public int People { get; set; }
			public DateTime TakeOffDateTime { get; set; }
			public DateTime LandingDateTime { get; set; }

			public int MaxAltitude { get; set; }

			public string FlightPlan { get; set; }

			public string TakeoffLocation { get; set; }
			public string ParachuteLocation { get; set; }
			public string ParachuteLocationName { get; set; }
			public string LandingLocation { get; set; }
			public List<FlightConfig> FlightConfigs { get; set; } = new List<FlightConfig>();
			public List<PilotTotal> PilotTotals { get; set; } = new List<PilotTotal>();
			public string Summary { get; set; }
			public bool SignatureLocked { get; set; }

		}
		/// <summary>
		/// The sheet shown to a pilot. Weights are in pounds and fuel is given in three units;
		/// nothing here converts between them, so whoever fills it must keep them consistent.
		/// Flight starts as null, unlike the two lists.
		/// </summary>
		public class PilotDisplay
		{
			public string Location { get; set; }

			public FlightDisplay Flight { get; set; }

			public decimal WeightTotal_Lbs { get; set; }
			public decimal WeightMax_Lbs { get; set; }
			public decimal WeightFree_Lbs { get; set; }
			/// <summary>
			/// The full name is needed because, inside AviationBO, a plain Aircraft would resolve
			/// to the nested Aircraft class.
			/// </summary>
			public WelraRix.Server.Database.Aircraft.eFuelUnit FuelUnitOfMeasure { get; set; }
			public decimal Fuel_Lbs { get; set; }
			public decimal Fuel_Kg { get; set; }
			public decimal Fuel_Litres { get; set; }
			public decimal COG_Forward_Inches { get; set; }
			public decimal COG_Inches { get; set; }
			public decimal COG_Aft_Inches { get; set; }
			public decimal TareWeight { get; set; }
			public string Signature { get; set; }
			public string SignedBy { get; set; }
			public List<PilotFlight> Flights { get; set; } = new List<PilotFlight>();
			public List<PilotTotal> PilotTotals { get; set; } = new List<PilotTotal>();

		}
		/// <summary>
		/// Per-product-group counts of tandems and solos shown on the flight plan, ordered by
		/// ListOrder.
		/// </summary>
		public class PilotTotal
		{
			/// <summary>
			/// Show Guide, HighTandem, LowTandem or OutSideTandem on Guide Summary Panel on Flight Plan. 
			/// </summary>
			public string ProdGroup { get; set; }
			public int Tandems { get; set; }
			public int Solos { get; set; }
			public int ListOrder { get; set; }
			public string ProductColor_Html { get; set; }
		}
		public class PilotFlight
		{
			public int Fk_Flight { get; set; }
			public int FlightNum { get; set; }
			public string CallSign { get; set; }
			public string Pilot { get; set; }
			public string HeadManifester { get; set; }
			public DateTime TakeOffDateTime { get; set; }
		}
		/// <summary>
		/// A short row for listing flights.
		/// </summary>
		public class FlightListItem
		{
			public int Fk_Flight { get; set; }
			public int Fk_Aircraft { get; set; }
			public int FlightNum { get; set; }
			public string CallSign { get; set; }
			public string Pilot { get; set; }

			public int StatusE { get; set; }
			public string Status { get; set; }
			public DateTime TakeOffDateTime { get; set; }
			public DateTime LandingDateTime { get; set; }
			public string Note { get; set; }
			public decimal FuelWeight { get; set; }
			/// <summary>
			/// Treats FuelWeight as kilograms and works out pounds on every read: 100 gives
			/// 220.462.
			/// </summary>
			public decimal FuelWeightLbs { get => FuelWeight * 2.20462m; }

		}
		/// <summary>
		/// A request that puts booked people and staff onto one flight, given as lists of keys.
		/// </summary>
		public class SetFlightConfig
		{
			public int Fk_Flight { get; set; }
			public List<int> Fk_TourBookPerson_List { get; set; } = new List<int>();
			public List<int> FK_Staff_List { get; set; } = new List<int>();
		}
		/// <summary>
		/// One filled position on a flight, linking a person or staff member to an aircraft
		/// position. It also carries the weights, the stored moment and booking display details for
		/// that seat.
		/// </summary>
		public class FlightConfig
		{
			public int Fk_FlightConfig { get; set; }
			public int Fk_Flight { get; set; }
			public int Fk_AircraftConfig { get; set; }
			public int Fk_TourBooking { get; set; }
			public int Fk_TourBookGuide { get; set; }
			public int Fk_Staff { get; set; }
			public decimal PersonWeight { get; set; }
			public decimal GearWeight { get; set; }
			/// <summary>
			/// Stored as given; unlike CogItem, no member here works it out from the weight and the
			/// arm.
			/// </summary>
			public decimal CogMoment { get; set; }
			public string PersonName { get; set; }
			public string Certifications { get; set; }
			public string Grouping { get; set; }
			public int ItemTypeE { get; set; }
			public int ItemUsageE { get; set; }
			public string ItemUsage { get; set; }

			public int RowNum { get; set; }
			public string LateralPos { get; set; }
			public string BookingInfo { get; set; }
			public string ProdCode { get; set; }
			public string Prod_GroupType2 { get; set; }
			public string ProdName { get; set; }
			public string ProdColour { get; set; }
			public string ProdColour_Html { get; set; }
			public string DisplayColour { get; set; }
			public int ListOrder { get; set; }
			public bool MedicalAlert { get; set; }
			public string BookPersonRef { get; set; }
			public string LicenceClass { get; set; }

			#region Overrides

			/// <summary>
			/// Gives the position and the booking for debugging. LateralPos "A", RowNum 3 and
			/// booking 12 give "A-3 Fk_TourBooking:12".
			/// </summary>
			public override string ToString()
			{
				return $"{LateralPos}-{RowNum} Fk_TourBooking:{Fk_TourBooking}";
			}

			#endregion

		}
		/// <summary>
		/// An aircraft's weight, centre-of-gravity and fuel limits.
		/// </summary>
		public class Aircraft
		{
			public int Fk_Aircraft { get; set; }
			public string CallSign { get; set; }
			public string MakeModel { get; set; }
			public decimal TareWeight { get; set; }
			public decimal MaxWeight { get; set; }
			public decimal COG { get; set; }
			public decimal MinCOG { get; set; }
			public decimal MaxCOG { get; set; }
			public decimal MinFuel { get; set; }
			public decimal MaxFuel { get; set; }
			public string Note { get; set; }
			public int FuelUnitOfMeasureE { get; set; }
			/// <summary>
			/// The int FuelUnitOfMeasureE is the only stored value. The getter converts it with
			/// _CastToEnumErr, and the setter writes the enum's int back.
			/// </summary>
			public WelraRix.Server.Database.Aircraft.eFuelUnit FuelUnitOfMeasure
			{
				get => FuelUnitOfMeasureE._CastToEnumErr<WelraRix.Server.Database.Aircraft.eFuelUnit>();
				set => FuelUnitOfMeasureE = (int)value;
			}
		}
		/// <summary>
		/// A position on an aircraft, with its moment arm and the zone it belongs to.
		/// </summary>
		public class AircraftConfig
		{
			public int Fk_AircraftConfig { get; set; }
			public int Fk_Aircraft { get; set; }
			public int ItemTypeE { get; set; }
			public decimal CogArm { get; set; }
			public string Zone { get; set; }
			public string PositionDesc { get; set; }
		}
		/// <summary>
		/// A staff member with payroll counts and a list of activities.
		/// </summary>
		public class Staff
		{
			public int Fk_Staff { get; set; }
			public string UserCode { get; set; }
			public string FullName { get; set; }
			public string PublicName { get; set; }
			public int Weight { get; set; }
			public string Certifications { get; set; }
			public string WorkNote { get; set; }
			public int Fk_Location { get; set; }
			/// <summary>
			/// This is null only if Activity has been set to null. Since the list starts empty, a
			/// new Staff reads 0.
			/// </summary>
			public int? ActivityCount { get => Activity?.Count; }
			public bool AtWork { get; set; }
			public string PayrollReference { get; set; }
			public string StaffCompanyName { get; set; }
			public int? Tandems { get; set; }
			public int? HandyCams { get; set; }
			public int? OutdoorCameras { get; set; }
			public int? WeightCharges { get; set; }
			public int? Other { get; set; }
			public int? MaxFlight { get; set; }
			public List<StaffActivity> Activity { get; set; } = new List<StaffActivity>();
		}

		public class StaffActivity
		{
			public int Fk_Staff { get; set; }
			public DateTime DateTime { get; set; }
			public string Action { get; set; }
			public string Reference { get; set; }
			public int FlightNum { get; set; }
		}

		/// <summary>
		/// One line of a weight-and-balance check.
		/// </summary>
		public class LoadWeightBalanceItem
		{
			/// <summary>
			/// Whether line is an error.
			/// </summary>
			public bool IsError { get; set; }
			/// <summary>
			/// Display on screen.
			/// </summary>
			public string Summary { get; set; }
		}


		public class Aerodrome
		{
			public int Fk_Location { get; set; }
			public string Code { get; set; }
			public string Name { get; set; }
			public string Note { get; set; }
		}

		public class ManifestLocation
		{
			public int Fk_Location { get; set; }
			public int Fk_Contact { get; set; }
			public string LocationCode { get; set; }
			public string ContactCode { get; set; }
			public string LocationName { get; set; }
			public string ContactName { get; set; }
		}


		/// <summary>
		/// A request that moves one placed seat on a flight to another grouping.
		/// </summary>
		public class MoveFlightConfig
		{
			public int Fk_Flight { get; set; }
			public int Fk_FlightConfig { get; set; }
			/// <summary>
			/// Client sends FlightNum-BookingPerson.Pk_TourBookPerson or FlightNum-BookingGuides.Pk_TourBookGuide
			/// </summary>
			public string Grouping { get; set; }
		}

		/// <summary>
		/// A request that moves a guide from one seat placement to another on the same flight.
		/// </summary>
		public class MoveFlightGuide
		{
			public int Fk_Flight { get; set; }
			public int Fk_FlightConfig_Source { get; set; }
			public int Fk_FlightConfig_Target { get; set; }
		}

		/// <summary>
		/// One item's contribution to the centre of gravity. CogArm is taken as metres and Weight
		/// as kilograms, and both are converted on read.
		/// </summary>
		public class CogItem
		{
			public string Zone { get; set; }
			public string PersonName { get; set; }
			public decimal CogArm { get; set; }
			public decimal Weight { get; set; }
			public decimal CogMoment { get; set; }
			public decimal CogArm_Inch { get { return CogArm * 39.3701m; } }
			public decimal Weight_lbs { get { return Weight * 2.20462m; } }
			/// <summary>
			/// This is computed from the converted arm and weight, not from the stored CogMoment.
			/// An arm of 2 m and a weight of 80 kg give 78.7402 in and 176.3696 lb, about 13887.38
			/// inch-pounds.
			/// </summary>
			public decimal CogMoment_InchLbs { get { return CogArm_Inch * Weight_lbs; } }
		}

		/// <summary>
		/// The load in one zone against its limit, with any message the caller set.
		/// </summary>
		public class ZoneItem
		{
			public string Zone { get; set; }
			public string Names { get; set; }
			public decimal CarriedWeight { get; set; }
			public decimal MaxWeight { get; set; }
			public string ErrorMsg { get; set; }
		}

		/// <summary>
		/// Weight-and-balance totals for one flight. Only the limits have computed inch and pound
		/// forms; COG, TotalWeight and FreeWeight are stored as set.
		/// </summary>
		public class FlightSummary
		{
			public Flight Flight { get; set; }
			public decimal COG { get; set; }
			public decimal COG_Min { get; set; }
			public decimal COG_Max { get; set; }
			public decimal COG_Min_Inch { get { return COG_Min * 39.3701m; } }
			public decimal COG_Max_Inch { get { return COG_Max * 39.3701m; } }

			public decimal Weight_Max { get; set; }
			public decimal Weight_Max_Lbs { get { return Weight_Max * 2.20462m; } }

			/// <summary>
			/// Total weight of all items.
			/// </summary>
			public decimal TotalWeight { get; set; }

			/// <summary>
			/// Total CogMoment in Inch-Lbs of all items.
			/// </summary>
			public decimal TotalCogMoment { get; set; }

			public List<CogItem> CogItems { get; set; } = new List<CogItem>();
			public List<ZoneItem> ZoneItems { get; set; } = new List<ZoneItem>();
			public int Passengers { get; set; }

			/// <summary>
			/// Starts from ErrorMessage and adds one line for each failed check, so two failed
			/// checks add two lines. The checks compare the stored values directly, so COG and its
			/// limits, and TotalWeight and Weight_Max, must each be in the same unit. A COG equal
			/// to a limit, or a weight equal to the maximum, passes. Fuel of exactly 0 fails.
			/// Flight must be set, or reading FuelWeight throws a NullReferenceException.
			/// </summary>
			public string FlightValidText()
			{
				string message = ErrorMessage;

				if (COG < COG_Min) { message = message._AppendNewLine("COG is too far forward."); }
				if (COG > COG_Max) { message = message._AppendNewLine("COG is too far aft."); }
				if (TotalWeight > Weight_Max) { message = message._AppendNewLine("Weight exceeds maximum."); }
				if (Flight.FuelWeight <= 0) { message = message._AppendNewLine("Fuel weight has not been set."); }


				return message;
			}

			public decimal FreeWeight { get; set; }
			public string ErrorMessage { get; set; }

		}


		/// <summary>
		/// Key and value choice lists for flight status, booking selection and delivery status.
		/// </summary>
		public class Enumerations
		{
			public List<ListItem> FlightStatus { get; set; } = new List<ListItem>();
			public List<ListItem> BookingSelection { get; set; } = new List<ListItem>();
			public List<ListItem> DeliveryStatus { get; set; } = new List<ListItem>();
		}

		/// <summary>
		/// One choice. ToString returns Value, so a list of these shows as its values.
		/// </summary>
		public class ListItem
		{
			public string Key { get; set; }
			public string Value { get; set; }
			public string Data1 { get; set; }
			public string Data3 { get; set; }
			public bool Disabled { get; set; }
			public override string ToString()
			{
				return this.Value;
			}

			/// <summary>
			/// Converts Key with the _Int extension each time it is read.
			/// </summary>
			public int KeyInt => Key._Int();
		}

		/// <summary>
		/// The timing, fuel and plan of one flight.
		/// </summary>
		public class FlightStatus
		{
			public int Fk_Flight { get; set; }
			public DateTime TakeOffDateTime { get; set; }
			public DateTime LandingDateTime { get; set; }
			public decimal FuelKg { get; set; }
			public string FlightPlan { get; set; }
		}

		/// <summary>
		/// The delivery result recorded for one seat placement within a booking.
		/// </summary>
		public class DeliveryStatus
		{
			public int Fk_FlightConfig { get; set; }
			public int Fk_TourBooking { get; set; }
			public string DeliveryResult { get; set; }
		}

		/// <summary>
		/// One person's seat on a flight together with their delivery status, with the status given
		/// both as a number and as text.
		/// </summary>
		public class PersonFlight
		{
			public int Fk_TourBookGuide { get; set; }
			public int Fk_FlightConfig { get; set; }
			public string PersonName { get; set; }
			public string CertsRequired { get; set; }
			public int DeliveryStatusE { get; set; }
			public string DeliveryStatus { get; set; }
			public string Options { get; set; }
			public bool IsGuide { get; set; }
			public string Grouping { get; set; }
			public string DeliveryResult { get; set; }
		}


		#endregion


	}
}
