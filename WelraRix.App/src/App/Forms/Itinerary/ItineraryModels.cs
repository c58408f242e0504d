/*
 * Defines the row type for itinerary trees and small wrapper classes around business objects.
 * ItineraryTreeNode is a flat record whose ID and ParentID link rows into a hierarchy once bound
 * to a tree list, as the package inspector does. Each wrapper keeps one ItineraryComponentEx,
 * Person or Settlement inside its own type. The alias makes Person refer to the ItineraryBO nested
 * type.
 */
using static WelraRix.Server.Database.BusinessObjects.ItineraryBO;

namespace WelraRix.App.Forms.Itinerary
{
    using Person = WelraRix.Server.Database.BusinessObjects.ItineraryBO.Person;
    public class ItineraryTreeNode
    {
        public string ID { get; set; }
        public string ParentID { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// Tag is untyped, so any object can travel with the node and readers must cast it.
        /// </summary>
        public object Tag{ get; set; }

        public int ImageIndex { get; set; }

        /// <summary>
        /// The counts and amounts are nullable, so a node such as a caption row can carry none. In
        /// the package inspector, ValueInc and BalanceInc feed columns with summed footers.
        /// </summary>
        public int? PaxUnits { get; set; }

        public decimal? ValueInc { get; set; }
        public decimal? BalanceInc { get; set; }

        public int? Fk_TourBooking { get; set; }
        public string PackageInstanceNxID { get; set; }

        public eNodeType NodeType { get; set; }

        public enum eNodeType
        {
            Caption,
            Itinerary,
            Person,
            Date,
            Package,
            Booking,
            Retail,
            Settlement
        }

    }


    public class DateWrapper
    {
        public DateWrapper(ItineraryComponentEx comp)
        {
            ItineraryComp = comp;
        }

        public ItineraryComponentEx ItineraryComp { get; set; }
    }


    public class PackageWrapper
    {
        public PackageWrapper(ItineraryComponentEx comp)
        {
            ItineraryComp = comp;
        }

        public ItineraryComponentEx ItineraryComp { get; set; }

    }


    public class BookingWrapper
    {
        public BookingWrapper(ItineraryComponentEx comp)
        {
            ItineraryComp = comp;
        }

        public ItineraryComponentEx ItineraryComp { get; set; }
    }


    public class PersonWrapper
    {
        public PersonWrapper(ItineraryComponentEx comp)
        {
            ItineraryComp = comp;
        }

        /// <summary>
        /// Each constructor sets only one of the two properties, so a PersonWrapper holds either a
        /// component or a Person and the other stays null.
        /// </summary>
        public PersonWrapper(Person person)
        {
            this.Person = person;
        }

        public ItineraryComponentEx ItineraryComp { get; set; }
        public Person Person { get; set; }

    }


    public class ItineraryWrapper
    {
        public ItineraryWrapper(ItineraryComponentEx comp)
        {
            ItineraryComp = comp;
        }


        public ItineraryComponentEx ItineraryComp { get; set; }
    }

    public class SettlementWrapper
    {
        public SettlementWrapper(Settlement settle)
        {
            Settlement = settle;
        }

        public Settlement Settlement { get; set; }
    }



    public class RetailWrapper
    {
        public RetailWrapper(ItineraryComponentEx comp)
        {
            ItineraryComp = comp;
        }

        public ItineraryComponentEx ItineraryComp { get; set; }
    }


    /// <summary>
    /// Has no members, so an instance carries nothing but its type.
    /// </summary>
    public class CancelledWrapper
    {
    }
}
