extern alias welrarixapp;
using System;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using welrarixapp::WelraRix.App.Data.POS;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.InternalAPI;
using welrarixapp::WelraRix.Server.Database;
using Xunit;

namespace WelraRix.Tests.People
{
    /// <summary>
    /// The shipped seed's membership item, as the person screen lists it under "Memberships to
    /// add", sold on the till as the person screen hands it over (Poke_AddItem: the plan's item,
    /// the person and the card reference on the line), completed through PosTransactionController,
    /// then found by card as the lookup and the person screen read it.
    /// </summary>
    [Collection("ClientSession")]
    public class MembershipSaleTests : IDisposable
    {
        private const int Buyer = 41;

        private class MembershipServer : ClientServer
        {
            public MembershipServer() : base("MEMBERSALE")
            {
            }

            protected override void Seed()
            {
                Store["persons"].Add(new JObject { ["Fk_Person"] = Buyer, ["FirstName"] = "Ana", ["LastName"] = "Reyes" });
            }

            public static RetailItem CachedItem(int plu) => CacheRows<RetailItem>().Single(p => p.PLUcode == plu);

            protected override void Connected(object root)
            {
                ClientServer.InitialiseAutoMapper(root);
                base.Connected(root);
            }
        }

        private readonly MembershipServer Server = new MembershipServer();

        public void Dispose()
        {
            Server.Dispose();
        }

        [Fact]
        public async System.Threading.Tasks.Task AMembershipSoldToAPerson_IsFoundByItsCard()
        {
            var api = new MembershipAPI(App_Session.HttpClientApi);
            var toAdd = Assert.Single(await api.Get_RetailItems());
            var sale = new PosTransactionObj(PosTransaction.eTransactionType.Sale);
            var line = sale.AddItem(MembershipServer.CachedItem(toAdd.PluCode), 1);
            line.Pk_Person = Buyer;
            line.VoucherReference = "AP-0001";
            sale.Pk_Person = Buyer;
            sale.Status = PosTransaction.eStatus.Completed;
            new PosTransactionController().SaveTransaction(sale, true);

            var card = Assert.Single(await api.Get_PersonCards_Search("AP-0001"));
            Assert.Equal(Buyer, card.Fk_Person);
            Assert.Equal("Annual pass", card.MembershipName);
            Assert.Equal(DateTime.Today.AddYears(1), card.EndDate);
            Assert.Equal("Annual pass", Assert.Single(await api.Get_Memberships(Buyer)).Name);
        }

        /// <summary>
        /// Gate scan on the membership card lookup (MemberShipLookupForm) checks "pm=key" through
        /// GateScanHelper: a membership just sold, current, passes.
        /// </summary>
        [Fact]
        public async System.Threading.Tasks.Task GateScanOfACurrentMembership_Passes()
        {
            var api = new MembershipAPI(App_Session.HttpClientApi);
            var sale = new PosTransactionObj(PosTransaction.eTransactionType.Sale);
            var line = sale.AddItem(MembershipServer.CachedItem((await api.Get_RetailItems()).Single().PluCode), 1);
            line.Pk_Person = sale.Pk_Person = Buyer;
            line.VoucherReference = "AP-0002";
            sale.Status = PosTransaction.eStatus.Completed;
            new PosTransactionController().SaveTransaction(sale, true);
            var card = Assert.Single(await api.Get_PersonCards_Search("AP-0002"));

            var check = typeof(welrarixapp::WelraRix.App.Helpers.GateScanHelper).GetMethod("CheckSingleGateScan", BindingFlags.Instance | BindingFlags.NonPublic);
            var args = new object[] { "pm=" + card.Fk_PersonMembership, null, null, null };
            bool failed = (bool)check.Invoke(new welrarixapp::WelraRix.App.Helpers.GateScanHelper(), args);

            Assert.False(failed, string.Join(" ", (System.Collections.Generic.List<string>)args[1]));
            Assert.Contains("Annual pass AP-0002", (System.Collections.Generic.List<string>)args[1]);
        }
    }
}
