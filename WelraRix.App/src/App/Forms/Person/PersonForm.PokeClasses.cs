/*
 * Nested data types for PersonForm: an enum that names a callback form, and three classes that
 * only carry property values (search input, a selected person record, and options for adding to a
 * membership). None of them contains logic.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

using DevExpress.XtraLayout;
using WelraRix.App.Forms.Shell;
using static WelraRix.Server.Database.BusinessObjects.MembershipBO;
using static WelraRix.Server.Database.BusinessObjects.PersonBO;

namespace WelraRix.App.Forms.Person
{
    using Membership = WelraRix.Server.Database.BusinessObjects.MembershipBO.Membership;
    using Search = WelraRix.Server.Database.BusinessObjects.PersonBO.Search;
    public partial class PersonForm : NxForm
    {


        /// <summary>
        /// None has the value 0, so a new Poke_Search reports None until CallBackForm is set.
        /// </summary>
        public enum CallBackForm
        {
            None,
            SchedulerBooking
        }
  public class Poke_Search
        {
            public CallBackForm CallBackForm { get; set; }
            public string EmailAddress {get; set;}

            /// <summary>
            /// Both integer keys stay 0 unless a caller assigns them.
            /// </summary>
            public int Fk_Person { get; set; }

            public int Fk_PersonMembership { get; set; }
        }

        public class Poke_PersonSelected
        {
            /// <summary>
            /// This is the aliased PersonBO.Search type, and it stays null until assigned.
            /// </summary>
            public Search Person { get; set; }
        }


        public class AddToMembership
        {
            public int Fk_PersonMembership { get; set; }
            public bool AsChild { get; set; }

            public string Caption { get; set; }
            public bool Enabled { get; set; }
            /// <summary>
            /// This resolves to MembershipBO.Membership through the alias at the top of the
            /// namespace.
            /// </summary>
            public Membership Membership { get; set; }
        }
    }

}
