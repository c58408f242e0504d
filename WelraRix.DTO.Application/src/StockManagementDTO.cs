/*
 * Carries sale, purchase, adjustment and transfer IDs with a till name and a ForceTransaction
 * flag, all plain values that start as 0, null or false.
 */
namespace WelraRix.DTO.Application
{
    public class StockManagementDTO : System.AppBaseDTO
    {

        public int SaleID { get; set; }
        public int PurchaseID { get; set; }
        public int AdjustmentID { get; set; }
        public int TransferID { get; set; }
        public string TillName { get; set; }
        public bool ForceTransaction { get; set; }


    }
}
