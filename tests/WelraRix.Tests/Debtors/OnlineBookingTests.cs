/*
 * Seeds a company and its product through the app's add-entity helper, then asks the online
 * booking form whether a booking naming an unknown supplier code and product code can be matched.
 * While that call waits in its modal dialogs, a 100 ms WinForms timer on the same thread finds
 * each visible link dialog and answers it by invoking the dialog's private handlers through
 * reflection. A second check, made after the timer stops, must succeed with no help. The asserts
 * then read the stored link codes back from the server's store.
 */
extern alias welrarixapp;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using NxServer.Server;
using WelraRix.DTO.Public;
using WelraRix.Tests.GateController;
using welrarixapp::WelraRix.App.Forms.OnlineBooking;
using welrarixapp::WelraRix.Server.Database;
using Xunit;
using App = welrarixapp::WelraRix.App.App;

namespace WelraRix.Tests.Debtors
{
    /// <summary>
    /// An operator's online booking names a supplier and product that the system doesn't know
    /// yet: the online booking window has them linked (LinkSupplierForm, then LinkProductForm) to
    /// the operator's own records, and knows them from then on.
    /// </summary>
    [Collection("ClientSession")]
    public class OnlineBookingTests : IDisposable
    {
        private readonly DebtorsServer Server = new DebtorsServer();

        public void Dispose()
        {
            Server.Dispose();
        }

        /// <summary>
        /// Invokes a method by name whatever its visibility, on the instance or as a static.
        /// Unwrapping TargetInvocationException makes the test fail with the handler's own
        /// exception rather than the reflection wrapper. GetMethod returns null for an unknown
        /// name, and throws AmbiguousMatchException when the name is overloaded.
        /// </summary>
        private static object Call(object owner, string method, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public).Invoke(owner, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        private static int AddEntity(string method, params object[] args)
        {
            // Finds the helper type by its full name in the App assembly. The named method is then
            // called as a public static with a null target, and its result must unbox to an int
            // key.
            var helper = typeof(App).Assembly.GetType("WelraRix.App.Helpers.AddEntityHelper");
            return (int)helper.GetMethod(method).Invoke(null, args);
        }

        [Fact]
        public void OnlineBooking_LinksTheOperatorsSupplierAndProduct()
        {
            GateUi.EnsureDisplay();
            // The supplier and its product, as the products screen adds them.
            int pkContact = AddEntity("AddCompany", "Glacier Guides");
            // Reads the new contact back from the cached rows, because AddProduct takes the
            // contact object and not just its key.
            var contact = DebtorsServer.Rows<Contact>().Single(p => p.PrimaryKey == pkContact);
            AddEntity("AddProduct", contact, "Glacier walk", Product.eType.Activity);
            // The DTO's codes, company "77" and product "P5" under system "OPX", are the ones the
            // final asserts expect to find joined as "OPX.77" and "OnlineEx:OPX.P5".
            var dto = new AgentBookingDTO
            {
                SystemCode = "OPX",
                IbisServerCode = "OPX",
                Company = new AgentBookingDTO.CompanyClass { ID = "77", Name = "Glacier Guides" },
                Product = new AgentBookingDTO.ProductClass { ID = "P5", Name = "Glacier walk" },
            };

            bool linked = false, known = false;
            int dialogs = 0;
            GateUi.Run(() =>
            {
                App.CreateForms(null);
                // The operator's answers: the supplier's Link cell, then its product and Link.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot, because the handlers close forms and would
                    // otherwise change OpenForms while it is being enumerated.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(p => p.Visible).ToList())
                    {
                        if (open is LinkSupplierForm)
                        {
                            // The count goes up on every tick that finds a dialog. The final total
                            // of 2 therefore also requires each handler to close its dialog before
                            // the next tick.
                            dialogs++;
                            var row = DebtorsServer.Rows<Contact>().Single(p => p.PrimaryKey == pkContact);
                            // Acts as a click on the contact row's Link cell: the grid's
                            // row-column hit handler is called directly, with a hit info naming
                            // the colLink column.
                            Call(open, "GridEx1__RowColumnHit", row, new GridHitInfo { Column = GateUi.Field<GridColumn>(open, "colLink") });
                        }
                        else if (open is LinkProductForm)
                        {
                            dialogs++;
                            var list = GateUi.Field<ListBox>(open, "lstProducts");
                            // Single throws if the list lacks the product or holds it more than
                            // once.
                            list.SelectedItem = list.Items.Cast<Product>().Single(p => p.ProdName == "Glacier walk");
                            Call(open, "btnLink_Click", open, EventArgs.Empty);
                        }
                    }
                };
                timer.Start();
                using (var form = new OnlineBookingForm2())
                {
                    linked = (bool)Call(form, "CheckProductExists", dto);
                    // With the timer stopped, the second check gets no answers. It can return true
                    // only from the links that the first check stored.
                    timer.Stop();
                    known = (bool)Call(form, "CheckProductExists", dto);
                }
            });

            Assert.True(linked);
            Assert.True(known);
            // One supplier link and one product link.
            Assert.Equal(2, dialogs);
            Assert.Equal("OPX.77", Json.Str(Server.Store["Contact"].Find("PrimaryKey", pkContact), "IbisSystemCode"));
            Assert.Equal("OnlineEx:OPX.P5", Json.Str(Server.Store["Product"].First(p => Json.Same(p, "ProdName", "Glacier walk")), "OnlineCode"));
        }
    }
}
