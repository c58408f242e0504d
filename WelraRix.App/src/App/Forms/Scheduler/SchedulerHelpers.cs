using DevExpress.XtraScheduler.Internal;
using DevExpress.XtraTreeList;
using WelraRix.Base.Extensions;
using WelraRix.Base.Helpers;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.SchedulerBO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using static WelraRix.App.Forms.Scheduler.SchedulerForm;

namespace WelraRix.App.Forms.Scheduler
{
    public class SchedulerHelpers
    {
        /// <summary>
        /// Appointment and Hire calls pass true, while Activity takes no argument; any other mode
        /// throws NotImplementedException.
        /// </summary>
        private static async Task<List<Product>> GetProductsAsync(SchedulerForm.eScreenMode screenMode, SchedulerAPI api)
        {
            switch (screenMode)
            {
                case SchedulerForm.eScreenMode.Appointment:
                    return await api.Get_Products_Appointment(true);
                case SchedulerForm.eScreenMode.Hire:
                    return await api.Get_Products_Hire(true);
                case SchedulerForm.eScreenMode.Activity:
                    return await api.Get_Products_Activity();
                default:
                    throw new NotImplementedException($"{screenMode} has not been implemented to retrieve products");
            }
        }

        private static void FillAndExpandTreeList(TreeList treeList, List<TreeData> treeListData)
        {
            // Key and parent field names must match TreeData's ID and ParentID properties.
            // ExpandAll comes after binding so the nodes it opens exist.
            treeList.KeyFieldName = "ID";
            treeList.ParentFieldName = "ParentID";
            treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "Name" });
            treeList.DataSource = treeListData;
            treeList.ExpandAll();
        }

        /// <summary>
        /// Builds a two-level tree with one node per distinct Group2 value, ignoring case, each
        /// holding its products. Group nodes get keys -1, -2 and so on from the pre-decrement.
        /// Child ParentIDs read the counter after that step, so each product points at the group
        /// just added.
        /// </summary>
        public static async Task PopulateProductTreeByGroup2(TreeList treeList, SchedulerForm.eScreenMode screenMode, SchedulerAPI api)
        {
            // Get all products based on the screen mode
            var products = await GetProductsAsync(screenMode, api);

            // Group products by Group2 and order them by Group2 value
            var group2Names = products
                .OrderBy(x => x.Group2)
                .Select(x => x.Group2)
                .Distinct(StringComparer.CurrentCultureIgnoreCase).ToList();

            // Initialize a counter for group IDs
            int groupIdCounter = 0;

            // Prepare the nodes for the TreeList
            var treeListData = new List<TreeData>();

            // For each group name, create a group node and add products as child nodes
            foreach (var group2Name in group2Names)
            {
                // Create a parent node for each group
                treeListData.Add(new TreeData
                {
                    ID = --groupIdCounter,
                    Name = group2Name,
                    Tag = group2Name
                });

                // Add product nodes to this group node    
                treeListData.AddRange(
                    products.Where(x => x.Group2._Same(group2Name)).Select(x => new TreeData
                    {
                        ID = x.Fk_Product,
                        ParentID = groupIdCounter, // Assign the parent group
                        Name = x.Name,
                        Tag = x,
                        Data1 = x.Code
                    }).ToList());
            }

            // set column to Name
            FillAndExpandTreeList(treeList, treeListData);
        }



        /// <summary>
        /// A product in several groups appears under each, with its own node key. Groups with no
        /// products for this mode are left out. Products in no group go under "Other", with a
        /// synthesized node key.
        /// </summary>
        public static async Task PopulateProductTree(TreeList treeList, SchedulerForm.eScreenMode screenMode, SchedulerAPI api)
        {
            var prodGroups = await api.Get_ProductGroups();
            var products = await GetProductsAsync(screenMode, api);

            var treeListData = new List<TreeData>();

            // start counter a bit above the highest group or product ID 
            // use a counter for node keys because a product may end up in more than one group
            // so we synthesize node keys to ensure uniqueness
            int counter = Math.Max(prodGroups.Max(p => (int?)p.Fk_ProductGroup) ?? 0, products.Max(p => (int?)p.Fk_Product) ?? 0) + 1000;

            // Example: highest group key 40 and product key 250 start product node keys at 1250;
            // with no groups or products they start at 1000.
            foreach (var g in prodGroups)
            {
                var groupProducts = products.Where(p => g.Fk_Products.Contains(p.Fk_Product)).ToList();
                if (groupProducts.Any())
                {
                    treeListData.Add(new TreeData
                    {
                        ID = g.Fk_ProductGroup,
                        Name = g.Name,
                        Tag = g
                    });
                    var groupProductData = groupProducts.Select(p => new TreeData
                    {
                        ID = counter++, ParentID = g.Fk_ProductGroup, Name = p.Name, Tag = p, Data1 = p.Code
                    }).ToList();
                    treeListData.AddRange(groupProductData);
                }
            }

            // products not in any group
            var allKeys = prodGroups.SelectMany(p => p.Fk_Products).ToList();
            var otherProducts = products.Where(p => !allKeys.Contains(p.Fk_Product)).ToList();
            if (otherProducts.Any())
            {
                int otherId = counter++;
                treeListData.Add(new TreeData { ID = otherId, Name = "Other", Tag = new ProductGroup() });
                var otherProductData = otherProducts.Select(p => new TreeData
                {
                    ID = counter++, ParentID = otherId, Name = p.Name, Tag = p
                }).ToList();
                treeListData.AddRange(otherProductData);
            }
            FillAndExpandTreeList(treeList, treeListData);
        }

    }
}
