/*
 * Holds enums for a retail adjustment's status and type, plus a method that lists two of the
 * statuses as ints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WelraRix.Server.Database
{
    public class RetailAdjustment
    {
		public enum eStatus
        {
			Invalid = 0,
			New = 10,
			Completed = 40,
			Posted = 50,
		}

		/// <summary>
		/// Values step by 10 up to Other (80), then jump to 500 and above for the revaluation
		/// types.
		/// </summary>
		public enum eType
        {
			Stocktake = 0,
            Expired = 10,
			Damaged = 20,
			[Description("Write off")] WriteOff = 30,
			Theft = 40,
			Uniform = 50,
			Marketing = 60,
			[Description("Shop use")] ShopUse = 70,
			Other = 80,
			[Description("Stock revaluation")]	StockRevaluation = 500,
			[Description("Purchase revaluation")] PurchaseRevaluation = 1000,
			[Description("Credit revaluation")] CreditRevaluation = 1020
        }

		/// <summary>
		/// Returns New (10) and Completed (40), leaving out Invalid and Posted, in a new list on
		/// each call. This is an instance method, so it needs an object to call it on.
		/// </summary>
		public List<Int32> AdjustmentList_Short()
        {
			return new List<int>() {
				(int)RetailAdjustment.eStatus.New,
				(int)RetailAdjustment.eStatus.Completed
				};
        }
    }
}
