/*
 * Shows a read-only tree of a package template: name, prices and avail code at the top, each
 * primary component below the avail code node, and each component's items below that component.
 * The string overload fetches the template through BookingAPI and passes it to the PackageInstance
 * overload. That overload builds a flat ItineraryTreeNode list linked by ID and ParentID, binds it
 * to BsPackage and shows the form.
 */
using DevExpress.XtraEditors;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Session;
using static WelraRix.Server.Database.BusinessObjects.ItineraryBO;
using static WelraRix.Server.Database.BusinessObjects.BookingBO;
using WelraRix.Server.Database.BusinessObjects;
using WelraRix.InternalAPI;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid;
using WelraRix.Base.Extensions;

namespace WelraRix.App.Forms.Itinerary
{
    public partial class PackageInspectorForm : NxForm
    {
        /// <summary>
        /// One BookingAPI per form instance, built on the session's shared HTTP client.
        /// </summary>
        BookingAPI _BookingAPI = new BookingAPI(App_Session.HttpClientApi);
        public PackageInspectorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// After the await, the continuation resumes on the captured UI context by default, so the
        /// synchronous overload can touch controls.
        /// </summary>
        public async Task ShowForm(string availCode)
        {
            var packageTemplate = await _BookingAPI.Get_PackageTemplate(availCode, 1, true);
            ShowForm(packageTemplate);
        }

        /// <summary>
        /// Displays the selected components and products for date availability screen
        /// </summary>
        public void ShowForm(PackageInstance packageInstance)
        {
            // ParentID "root" matches no node ID in the list, so these three nodes have no parent
            // within it. The :c format renders prices in the current culture's currency.
            List<ItineraryTreeNode> nodes = new List<ItineraryTreeNode>
            {
                new ItineraryTreeNode
                    {ID = "PackageName", ParentID = "root", Caption = $"Package: {packageInstance.PackageName}  ({packageInstance.Fk_Package})"},
                new ItineraryTreeNode
                    {ID = "AdultPriceInc", ParentID = "root", Caption = $"Adult: {packageInstance.AdultPriceInc:c}  Child:{packageInstance.ChildPriceInc:c}"},
                new ItineraryTreeNode
                    {ID = "AvailCode", ParentID = "root", Caption = $"AvailCode: {packageInstance.AvailCode}"}
            };

            // Components hang under the "AvailCode" node, and each takes its
            // Fk_PackageComponent_Primary as text for its ID. For example, 17 gives ID "17", which
            // that component's items then use as their ParentID.
            foreach (var pkgComponentPrimary in packageInstance.Components)
            {
                nodes.Add(new ItineraryTreeNode
                {
                    ID = $"{pkgComponentPrimary.Fk_PackageComponent_Primary}", ParentID = "AvailCode",
                    Caption = $"{pkgComponentPrimary.Name} ({pkgComponentPrimary.Fk_PackageComponent_Primary})"
                });

                foreach (var item in pkgComponentPrimary.Items)
                {
                    nodes.Add(new ItineraryTreeNode
                    {
                        ID = item.ID,
                        ParentID = $"{pkgComponentPrimary.Fk_PackageComponent_Primary}",
                        Caption = $"AvailCode:{item.AvailCode}       Space:{item.SpaceAvail} (Adult:{item.AdultPriceInc:c} Child:{item.ChildPriceInc:c})"
                    });
                }
            }

            // Assigning DataSource replaces any list bound earlier, so a second ShowForm call
            // rebuilds the tree. Setting Visible shows the form without blocking the caller.
            BsPackage.DataSource = nodes;
            Visible = true;

        }

    }
}
