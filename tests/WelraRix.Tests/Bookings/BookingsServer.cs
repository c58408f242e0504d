/*
 * Seeds the server's store with two jet boat bookings for tomorrow and three promotions.
 * BookingsTests reads them through the client API and also checks the store directly. The family
 * booking's persons, traveller lines, itinerary and itinerary component all point at each other by
 * key. The agent booking has only its booking row and its account postings. The constants give the
 * tests those keys.
 */
extern alias welrarixapp;
using System;
using Newtonsoft.Json.Linq;

namespace WelraRix.Tests.Bookings
{
    /// <summary>
    /// The server stand-in with a family's jet boat booking as the Itinerary screen saves it (two
    /// adults at 99 and a child at 59, one traveller line each, on the family's itinerary), an
    /// agent's booking posted to its account at 15% commission, the promotions the business runs,
    /// and the client's session on it.
    /// </summary>
    public class BookingsServer : ClientServer
    {
        /// <summary>
        /// These are the keys the tests pass to the API, and every row below that refers to a
        /// booking or the itinerary uses them, so changing one here keeps the seed consistent.
        /// </summary>
        public const int FamilyBooking = 801, AgentBooking = 802, FamilyItinerary = 31;

        public BookingsServer() : base("BOOKTEST")
        {
        }

        protected override void Seed()
        {
            // The date is tomorrow, so the bookings match the DateTime.Today.AddDays(1) that the
            // tests ask debtor items for.
            string day = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");
            Store["persons"].Add(JObject.Parse("{ Fk_Person: 41, FirstName: 'Aroha', LastName: 'Ngata' }"));
            Store["persons"].Add(JObject.Parse("{ Fk_Person: 42, FirstName: 'Tama', LastName: 'Ngata' }"));
            Store["persons"].Add(JObject.Parse("{ Fk_Person: 43, FirstName: 'Mere', LastName: 'Ngata' }"));
            // AmountInc is the items' total, 2 × 99 + 59 = 257, and Places 3 is the three units at
            // one place each. Nothing is paid yet, so BalanceInc equals AmountInc.
            Store["tourBookings"].Add(JObject.Parse($@"{{ Pk_TourBooking: {FamilyBooking}, Fk_TourBooking: {FamilyBooking}, NxID: 'TB:fam', ProdCode: 'JET1', ProductName: 'Jet boat ride',
                ProductDateTime: '{day}T09:00:00', BookingName: 'Ngata, Aroha', BookName: 'Aroha Ngata', Fk_Person: 41, BookStatusE: 10, Places: 3, AmountInc: 257, BalanceInc: 257,
                Items: [ {{ Code: 'ADULT', Name: 'ADULT', PlacesPerUnit: 1, UnitPriceInc: 99, Units: 2 }}, {{ Code: 'CHILD', Name: 'CHILD', PlacesPerUnit: 1, UnitPriceInc: 59, Units: 1 }} ] }}"));
            // There is one traveller line per unit. 901 is person 41, who is also the booking's
            // Fk_Person; 902 and 903 are the ones the split tests move off.
            Store["bookPersons"].Add(JObject.Parse($"{{ TourBookPersonID: 901, TourBookID: {FamilyBooking}, Fk_Person: 41, PersonName: 'Aroha Ngata', OptionCode: 'ADULT', Places: 1 }}"));
            Store["bookPersons"].Add(JObject.Parse($"{{ TourBookPersonID: 902, TourBookID: {FamilyBooking}, Fk_Person: 42, PersonName: 'Tama Ngata', OptionCode: 'ADULT', Places: 1 }}"));
            Store["bookPersons"].Add(JObject.Parse($"{{ TourBookPersonID: 903, TourBookID: {FamilyBooking}, Fk_Person: 43, PersonName: 'Mere Ngata', OptionCode: 'CHILD', Places: 1 }}"));
            Store["itineraries"].Add(JObject.Parse($"{{ Fk_Itinerary: {FamilyItinerary}, NxID: 'ITN:fam', Fk_Person: 41, StartDateTime: '{day}T09:00:00' }}"));
            // The component repeats the booking's pax and value, 3 and 257, and the tests expect
            // it to follow the booking after a split or a promotion.
            Store["itineraryComponents"].Add(JObject.Parse($"{{ Fk_ItineraryComponent: 1, Fk_Itinerary: {FamilyItinerary}, Fk_TourBooking: {FamilyBooking}, NxID: 'TB:fam', DateTime: '{day}T09:00:00', ProdName: 'Jet boat ride', PersonName: 'Aroha Ngata', Pax: 3, ValueInc: 257, BalanceInc: 257 }}"));

            // What posting the agent's booking to its account left: its debtor and commission lines,
            // and nothing for the customer to pay.
            Store["tourBookings"].Add(JObject.Parse($"{{ Pk_TourBooking: {AgentBooking}, AccountCode: 'KIWI', ProdCode: 'JET1', ProductName: 'Jet boat ride', ProductDateTime: '{day}T09:00:00', BookingName: 'Rua, Ana', SaleTypeE: 10, BookStatusE: 10, Places: 2, AmountInc: 500, BalanceInc: 0 }}"));
            Store["tourBookAccounts"].Add(JObject.Parse($"{{ pk_TourBookAccount: 1, Fk_TourBooking: {AgentBooking}, AccountCode: 'KIWI', DetailTypeE: 10, Description: 'Rua, Ana Jet boat ride' }}"));
            Store["tourBookAccounts"].Add(JObject.Parse($"{{ pk_TourBookAccount: 2, Fk_TourBooking: {AgentBooking}, AccountCode: 'KIWI', DetailTypeE: 20, Description: 'Booking {AgentBooking}', Amount: 500 }}"));
            // The commission is 15% of 500, so these postings leave the account owing 500 − 75 =
            // 425.
            Store["tourBookAccounts"].Add(JObject.Parse($"{{ pk_TourBookAccount: 3, Fk_TourBooking: {AgentBooking}, AccountCode: 'KIWI', DetailTypeE: 80, Description: 'Commission 15%', Amount: -75 }}"));

            // Rate 10 on the 257 family booking takes off 25.70, leaving 231.30.
            Store["promotions"].Add(JObject.Parse("{ Fk_Promotion: 1, Code: 'EARLY', Name: 'Early bird', Active: true, PromoTypeE: 0, Rate: 10 }"));
            // This needs four places, one more than the family booking has, so applying it is
            // refused.
            Store["promotions"].Add(JObject.Parse("{ Fk_Promotion: 2, Code: 'FAM4', Name: 'Family of four', Active: true, PromoTypeE: 2, Rate: 40, MinimumPlaces: 4 }"));
            Store["promotions"].Add(JObject.Parse("{ Fk_Promotion: 3, Code: 'WINTER', Name: 'Winter special', Active: false, PromoTypeE: 1, Rate: 15 }"));
        }
    }
}
