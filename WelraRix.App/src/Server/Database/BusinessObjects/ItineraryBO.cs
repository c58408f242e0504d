/*
 * Plain data shapes for itinerary work: search rows, itinerary headers and their component lines,
 * linked persons, settlements, booking results, day notes and point-of-sale rows. ItineraryEx
 * extends Itinerary with lists of components, persons and settlements, and ItineraryComponentEx
 * adds price and display fields to a component. BookingSummary, DayNote and ToPosItem derive from
 * Error, so each carries _ErrNum and _Message beside its data. Computed properties such as
 * ContactDetails, StartDate, ItemName, FullName and Date rebuild their value on each read and
 * store nothing.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class ItineraryBO
    {
		/// <summary>
		/// Base for BookingSummary, DayNote and ToPosItem; both fields start at their defaults, 0
		/// and null.
		/// </summary>
		public class Error
		{
			public int _ErrNum { get; set; } = 0;
			public string _Message { get; set; }
		}

		/// <summary>
		/// One search result row, flattening person, itinerary and booking keys with a booking
		/// status code and its text.
		/// </summary>
		public class SearchItem
		{
			public int Fk_Person { get; set; } = 0;
			public int Fk_Itinerary { get; set; } = 0;
			public int Fk_TourBooking { get; set; } = 0;
			public DateTime StartDateTime { get; set; }
			public string PersonName { get; set; }
			public string Email { get; set; }

			public string Phone { get; set; }
			public int BookStatusE { get; set; } = 0;
			public string BookStatus { get; set; }

			public string ContactDetails
			{
				get
				{
					// A null Phone or Email formats as empty text rather than failing, leaving a
					// blank gap after its label.
					return String.Format("Phone: {0}   Email: {1}",Phone,Email);
				}
			}

			public DateTime StartDate
			{
				get
				{
					// Drops the time of day, so a 14:30 start maps to midnight of the same day.
					return StartDateTime.Date;
				}
			}

			public string SearchTreeKey { get; set; } // 4DEC21    Left blank when source SearchTree, otherwise must equal 	SearchTreeKey in SearchTree
		}

		/// <summary>
		/// StartDateTime and both money values are nullable, so a missing start or amount reads as
		/// null rather than zero.
		/// </summary>
		public class Itinerary
		{
			public int Fk_Itinerary { get; set; } = 0;
			public string NxID { get; set; }
			public int Fk_Person { get; set; } = 0;
			public DateTime? StartDateTime { get; set; }
			public string InternalNote { get; set; }
			public string PublicNote { get; set; }
			public int StatusE { get; set; }
			public decimal? ValueIncCommAndTax { get; set; }
			public decimal? CustomerBalance { get; set; }


		}
		/// <summary>
		/// The three lists start empty, not null, so callers can add to them or enumerate them
		/// without a null check.
		/// </summary>
		public class ItineraryEx:Itinerary
		{
			public List<ItineraryComponentEx> Items { get; set; } = new List<ItineraryComponentEx>();
			public List<Person> Persons { get; set; } = new List<Person>();
			public List<Settlement> Settlements { get; set; } = new List<Settlement>();
		}

		/// <summary>
		/// One settlement line tied to a POS transaction key; Amount defaults to zero.
		/// </summary>
		public class Settlement
		{
			public int Fk_PosTransaction { get; set; } = 0;
			public string Summary { get; set; }
			public decimal Amount { get; set; } = 0;


		}
		public class ItineraryComponent
		{
			public string NxID { get; set; }
			public int Fk_ItineraryComponent { get; set; } = 0;
			public int Fk_Itinerary { get; set; }
			public int? Fk_PackageComponent { get; set; }
			public int? Fk_ItineraryPackage { get; set; }
			/// <summary>
			/// Nullable, so a component may have no time set.
			/// </summary>
			public DateTime? DateTime { get; set; }
			public string Summary { get; set; }
			public int? Fk_TourBooking { get; set; }
			public int? Fk_RetailItem { get; set; }
			public int? Fk_Package { get; set; }
			public string ItineraryNote { get; set; }
			public string PackageInstanceNxID { get; set; }
			public int? PackageStatusE { get; set; }
			public int RetailUnits { get; set; } = 0;
			public int Pax { get; set; } = 0;
			public string PackageCompSeries { get; set; }
			public string PersonName { get; set; }
		}

		public class ItineraryComponentEx:ItineraryComponent
		{
			public decimal? RetailPrice { get; set; }
			public decimal? ValueInc { get; set; }
			public decimal? BalanceInc { get; set; }
			public string ProdName { get; set; }
			public string RetailItemName { get; set; }
			public bool IsCancelled { get; set; } = false;
			public int BookStatusE { get; set; } = 0;
			public int PluCode { get; set; } = 0;
			public int? Fk_Person { get; set; }
			public string PackageName { get; set; }
			/// <summary>
			/// Picks a label by which link is set: a booking id above zero wins, then a retail id
			/// above zero, else "unknown". A null id never compares above zero, so both null gives
			/// "unknown"; Fk_TourBooking 5 with Fk_RetailItem 12 gives "Booking #5", and
			/// Fk_RetailItem 12 alone gives "Retail #12".
			/// </summary>
			public string ItemName
			{
				get
				{
					if (Fk_TourBooking > 0)
					{
						return String.Format("Booking #{0}", Fk_TourBooking);
					}
					else if (Fk_RetailItem > 0)
					{
						return String.Format("Retail #{0}", Fk_RetailItem);
					}
					else
					{
						return "unknown";
					}
				}
			}


		}

		public class Enumerations
		{
			/// <summary>
			/// Starts as an empty list, so a result with no entries can still be enumerated.
			/// </summary>
			public List<ListItem> AllowAgent { get; set; } = new List<ListItem>();
		}
		public class ListItem
		{
			public string Key { get; set; }
			public string Value { get; set; }
			public string Data1 { get; set; }
			public string Data3 { get; set; } // 8AUG21 For use as a tri-state control. Some Data will be null, 0 or 1 - favouring null if no entry.
			public bool Disabled { get; set; } = false;
		}

		public class Person
		{

			public int Fk_Person { get; set; } = 0;
			public string FirstName { get; set; }
			public string LastName { get; set; }
			public string Identifier { get; set; }
			public string Email { get; set; }

			public string FullName
			{
				// Trim removes the joining space when a part is missing: FirstName "Ann" with a
				// null LastName gives "Ann", and both null give an empty string.
				get { return string.Format("{0} {1}", FirstName, LastName).Trim(); }
			}

		}

		//30NOV: Added as return object for ItineraryBooking_Put.
		public class BookingSummary : Error
		{
			/// <summary>
			/// Zero means no key was set; the inherited _ErrNum and _Message carry any failure
			/// beside these fields.
			/// </summary>
			public int Fk_TourBooking { get; set; } = 0;
			public int Fk_Itinerary { get; set; } = 0;
			public string BookName { get; set; }
			public string BookSummary { get; set; }
			public DateTime ProdDateTime { get; set; }
			public string ProdName { get; set; }
			public string ItineraryOwner { get; set; }
		}

		public class DayNote : Error
		{
			public int Fk_DayNote { get; set; } = 0;
			public DateTime DateTime { get; set; }
			public DateTime Date
			{
				get
				{
					// Here DateTime resolves to this class's own property, so the result is the
					// date part of the note's timestamp.
					return DateTime.Date;
				}
			}
			public string UserCode { get; set; }
			public string Note { get; set; }
		}

		/// <summary>
		/// One row that may be sent to point of sale; Selected starts false, and ToPosAmount is
		/// held apart from AmountInc, with both starting at zero.
		/// </summary>
		public class ToPosItem : Error
		{
			public int Fk_TourBooking { get; set; } = 0;
			public int Fk_ItineraryComponent { get; set; } = 0;
			public string TourBooking_nxID { get; set; }
			public int PluCode { get; set; } = 0;
			public int Units { get; set; } = 0;
			public decimal AmountInc { get; set; } = 0;
			public DateTime ProductDateTime { get; set; }
			public string ItemDescription { get; set; }
			public string ProdName { get; set; }
			public string BookName { get; set; }
			public string PackageNxID { get; set; }
			public bool Selected { get; set; } = false;
			public Decimal ToPosAmount { get; set; } = 0;
		}
	}
}
