/*
 * Declares nested types for the stock management form: enumerations named for its tabs and for
 * several command menus, and a small class pairing an integer Fk_RetailItem with a unit count.
 * Each menu member carries a Description attribute with its readable text. The shown code holds no
 * logic; these types only supply values and labels.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Linq.Expressions;
using System.Windows.Forms;

using WelraRix.DTO.Application;
using WelraRix.DTO.Director;
using WelraRix.DTO.System;

using DevExpress.Data;
using DevExpress.Utils.Drawing.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;


using WelraRix.App.Forms.Shell;
using WelraRix.DTO;

using Newtonsoft.Json;


namespace WelraRix.App.Forms.Stock
{
    public partial class StockManagementForm : NxForm
    {
        /// <summary>
        /// Unknown is declared first, so it takes value 0 and is what an unset eSelectedTab field
        /// or default(eSelectedTab) holds.
        /// </summary>
        public enum eSelectedTab
        {
            Unknown,
            Purchase,
            Adjustment,
            Transfer,
            Credit
        }

        /// <summary>
        /// Members take values from 0 in declaration order, so inserting or reordering members
        /// shifts the numbers of those after them. The same holds for every enumeration below.
        /// </summary>
        public enum ePrintMenu
        {
            [Description("Print purchase order")]
            pmPO,
            [Description("Print labels")]
            PrintLabels
        }

        public enum eFunctionsMenu
        {
            [Description("Duplicate purchase order")]
            DuplicatePurchaseOrder,
            [Description("Reorder undelivered items")]
            fmCheckItemsOnOrder,
            [Description("Create credit note")]
            CreateCreditNote,
            [Description("Delete purchase")]
            DeletePurchase,
            [Description("Send purchase order by email")]
            fmSendEmail,
            [Description("Reprint labels")]
            fmReprintLabels
        }

        /// <summary>
        /// Holds a single member, PrintCreditNote, with value 0.
        /// </summary>
        public enum eCNPrintMenu
        {
            [Description("Print credit note")]
            PrintCreditNote
        }

        public enum eCreditFunctionsMenu
        {
            [Description("Delete Credit Note")]
            DeleteCredit,
            [Description("Check stock")]
            cmCheckStock
        }

        public enum eTransferFunctionsMenu
        {
            [Description("Delete transfer")]
            DeleteTransfer,
            [Description("Check stock")]
            tmCheckStock
        }

        public enum eAdjustmentFunctionsMenu
        {
            [Description("Remove rows where current stock zero")]
            RemoveZeroRows,
            [Description("Delete adjustment")]
            DeleteAdjustment,
            [Description("Check item average cost")]
            amcCheckItemAverageCost,
            [Description("Stock count")]
            amcStockCount
        }

        /// <summary>
        /// Both properties default to 0 until set. Nothing here checks that Units is positive or
        /// that Fk_RetailItem refers to an existing item.
        /// </summary>
        public class Poke_AddItem
        {
            public int Fk_RetailItem { get; set; }
            public int Units { get; set; }
        }

    }
}
