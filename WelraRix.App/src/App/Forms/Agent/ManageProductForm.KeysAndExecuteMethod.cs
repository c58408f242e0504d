/*
 * Runs one pending request for the product management form. ExecuteMethod_Asynch turns off
 * TimerExecuteMethod, reads the sender, target form, parameter name and payload from
 * _ExecutMethodData, and branches on the parameter name. A contact code opens that company, and a
 * product code finds the cached product and opens its company with that product. AddProduct runs a
 * dialog to pick or create a company and then adds a product to it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraReports.UI;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.Server.Database;

namespace WelraRix.App.Forms.Agent
{
    public partial class ManageProductForm : FormEx
	{
		#region Private constant nested classes for editing product data
		private class Keys_PriceSeason
		{
			public int PriceSeasonID { get; set; }
			public int Pk_Product { get; set; }
			public string GkPriceCode { get; set; }
		}

		private class Keys_ProductNote
		{
			public int Pk_Product { get; set; }
			public int Pk_Contact { get; set; }
		}
		#endregion

		#region "Edit Menu" Methods Exposed fromParent
		/// <summary>
		/// Each member carries a Description text naming a price-season action.
		/// </summary>
		public enum EditMenuFunctions
		{
			[Description("Add a new price season")]
			AddSeason,
			[Description("Copy price season")]
			CopyToNewSeason,
			[Description("Edit price season start date")]
			EditSeasonStartDate,
			[Description("Update commission from account")]
			UpdateCommissionFromAccount,
			[Description("Delete season")]
			DeleteSeason,
		}

		/// <summary>
		/// Holds one pending request: ParamData picks the branch and Data carries its payload,
		/// either a code string or, for AddProduct, an object array.
		/// </summary>
		private class ExecutMethodData
		{
			public FormEx sender { get; set; }
			public string TargetForm { get; set; }
			public string ParamData { get; set; }
			public object Data { get; set; }
		}
		#endregion

		/// <summary>
		/// Executes the method asynchronously.
		/// </summary>
		private async void ExecuteMethod_Asynch()
		{
			// Turning the timer off before any await keeps further ticks from starting this
			// request again while it is suspended.
			TimerExecuteMethod.Enabled = false;
			var sender = _ExecutMethodData.sender;
			var targetForm = _ExecutMethodData.TargetForm;
			var paramData = _ExecutMethodData.ParamData;
			var data = _ExecutMethodData.Data;

			tabsProductDetail.SelectedTabPageIndex = 0;
			if (paramData._Same("gkcontactCode", caseInsensitive: true))
			{
				mainTabControl.SelectedTabPageIndex = 1;
				// Passes only the contact code, with zero for both numeric arguments; the
				// AddProduct branch instead passes a company ID and an empty code.
				await ShowForContact(data as string, 0, 0);
				return;
			}
			else if (paramData._Same("gkProdCode", caseInsensitive: true))
			{
				mainTabControl.SelectedTabPageIndex = 0;//Product tab
				var gkProdCode = data as string;
				// Both sides are lowercased, so "AB1" matches "ab1"; SingleOrDefault gives null
				// when nothing matches and throws if two cached products share the code.
				var prod = App.Cache.DB.Product.Where(p => p.GkProdCode.ToLower() == gkProdCode.ToLower())
													.SingleOrDefault();
				if (prod == null)
				{
					NxDialogExtra.Critical(this,
					"A Product with code{0}".FormatEx(gkProdCode),
					"Product Not Found");
					return;
				}
				// Opens the owning company and passes the product's primary key as the third
				// argument.
				await ShowForContact(prod.GkContactCode, 0, prod.PrimaryKey);
			}
			else if (paramData._Same("AddProduct", caseInsensitive: true)) {
			using (var pf = new popAddOperatorProduct())
			{
				// Element 0 holds the contact code, with null treated as "", and element 1 holds
				// the open-date flag.
				var dataArr = data as object[];
				var gkContactCode = dataArr[0] == null ? "" : dataArr[0].ToString();
					// bool.Parse throws unless the second element renders as "True" or "False". A
					// true value creates an open-dated product instead of an activity.
					var hideSoft = bool.Parse(dataArr[1].ToString());
					var productType = hideSoft ? Product.eType.OpenDate: Product.eType.Activity;
						// With an empty code or "zzz", the dialog opens with company ID 0.
						if (string.IsNullOrEmpty(gkContactCode) || gkContactCode == "zzz") {
							pf.ShowAsDialogue(0, productType);
						}
						else {
							// Unlike the product lookup above, this comparison is exact and
							// case-sensitive.
							var contact = App.Cache.DB.Contact.Where(p => p.GkContactCode == gkContactCode)
											  .SingleOrDefault();
							if (contact == null)
							{
								NxDialogExtra.Critical(this,
								string.Format("A Company with code '{0}' does not exist or is not active.", gkContactCode),
								"Cannot find active Company");
								return;
							}
							pf.ShowAsDialogue(contact.ContactID, productType);
						}
					
				if (pf.DialogResult == DialogResult.OK)
				{
					// For an existing company, a false result from ShowForContact stops here, and
					// a product is added only when a name was entered.
					if (pf.ExistingSelected)
					{
							if (!(await ShowForContact("", pf.SelectedCompanyID, 0)))
								return;
						mainTabControl.SelectedTabPageIndex = 0;
						if (pf.NewProductName.Length > 0)
							await AddProduct(pf.NewProductName, productType);
					}
					else
					{
						mainTabControl.SelectedTabPageIndex = 0;
						// For a new company, a failed AddCompany closes the form; otherwise the
						// product is always added.
						if (!await AddCompany(pf.NewCompanyName))
						{
							Close();
							return;
						}
							await AddProduct(pf.NewProductName, productType);
					}
				}
				else
				{
					// Cancelling the dialog closes this form.
					Close();
				}
			}
			}
		}
	}
}
