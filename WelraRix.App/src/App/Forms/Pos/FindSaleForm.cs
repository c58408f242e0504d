/*
 * Lists POS transactions for the chosen tab, either one date's sales or a comma list of IDs,
 * previews the selected one's receipt in the embedded browser, and lets the user open it in the
 * POS screen, print a receipt or reprint tickets. A tab change, Refresh, a poke or the first Shown
 * all end in DoSearch, which maps the tab to a selection, switches between the date and list
 * inputs, fetches summaries and binds them to bsSales. The row that becomes current in bsSales
 * then drives the receipt preview. SearchDone is the only state shared between paths, so that a
 * poke and Shown do not both start the first search.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars.ToolTipControllerHelpers;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.HitInfo;
using DevExpress.XtraPrinting.BarCode.Native;
using WelraRix.App.Communication.UrlTemplates;
using WelraRix.App.Data.POS;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.App.Printing;
using WelraRix.App.Properties;
using WelraRix.App.Session;
using WelraRix.App.UiControls;
using WelraRix.Base.Extensions;
using WelraRix.DTO.Application;
using WelraRix.DTO.System;
using WelraRix.InternalAPI;
using WelraRix.Server.Database;
using WelraRix.Server.Database.BusinessObjects;



namespace WelraRix.App.Forms.Pos
{
	public partial class FindSaleForm : NxForm
	{
		/// <summary>
		/// Built once with the session's HTTP client; DoSearch is its only user.
		/// </summary>
		PosAPI _PosAPI = new PosAPI(App_Session.HttpClientApi);
		/// <summary>
		/// Set only after a search's results are bound; FindSaleForm_Shown reads it.
		/// </summary>
		private bool SearchDone { get; set; }
		public FindSaleForm()
		{
			InitializeComponent();

			// events
			tabControl.SelectedPageChanged += tabControl_SelectedPageChanged;

			// init
			dteSearch.EditValue = DateTime.Today;

			gridSales._Initialise();
			gridSales._SetDropList<PosTransaction.eTransactionType>(colTransTypeE);
			gridSales._SetDropList<PosTransaction.eStatus>(colStatusE);
			gridSales._EditableWhite = false;
			gridSales._SetColCurrency(colBalance);
			// The ID column becomes a link; a click on it reaches gridSales__RowColumnHit.
			gridSales._SetColKeyHyperlink(colPK_PosTransaction);
		
			// events
			gridSales._RowColumnHit += gridSales__RowColumnHit;
			// Load only prepares the browser; the first search comes from a poke or from Shown.
			this.Load += FindSaleForm_Load;
		}

		#region events
		private void gridSales__RowColumnHit(object rowObj, GridHitInfo hitInfo)
		{
			// Hits on any other column, or outside a row, do nothing.
			if (hitInfo.Column == colPK_PosTransaction && rowObj != null)
				ToPos(rowObj);
		}

		/// <summary>
		/// Every page change runs a new search, with the date and list text as they stand.
		/// </summary>
		private async void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) => await DoSearch();

		#endregion


		#region poke
		/// <summary>
		/// A Poke_Find picks its tab and then searches once; any other data only re-runs the search
		/// for the current tab.
		/// </summary>
		public override async Task PokeAsync(Form sender, object data, object result)
		{
			base.Poke(sender, data, result);

			if (data is Poke_Find p)
			{
				tabControl.SelectedPageChanged -= tabControl_SelectedPageChanged;	// don't run search

				// Online has no case here, so for that value the current tab stays selected.
				switch(p.SearchFor)
				{
					case PosBO.eTransactionSelection.All:
						tabControl.SelectedTabPage = tabAll;
						break;
					case PosBO.eTransactionSelection.Held:
						tabControl.SelectedTabPage = tabHeld;
						break;
					case PosBO.eTransactionSelection.Settled:
						tabControl.SelectedTabPage = tabSettled;
						break;
					case PosBO.eTransactionSelection.Void:
						tabControl.SelectedTabPage = tabVoids;
						break;
					case PosBO.eTransactionSelection.CsvList:
						tabControl.SelectedTabPage = TabList;
						// DoSearch sends this text as the ID list.
						TxtCsvList.EditValue = p.Csv_PosTransactionID;
						break;
				}

				// Re-attached before searching, so later tab clicks by the user search again.
				tabControl.SelectedPageChanged += tabControl_SelectedPageChanged;

				await DoSearch();
			}
			else
			{
				await DoSearch();
			}

		}

		/// <summary>
		/// Csv_PosTransactionID is read only when SearchFor is CsvList.
		/// </summary>
		public class Poke_Find
		{
			public PosBO.eTransactionSelection SearchFor { get; set; }
			public string Csv_PosTransactionID { get; set; }
		}

		#endregion


		private async Task DoSearch()
		{		
			// The date column starts hidden and is shown only for Held and List, whose rows can
			// span many dates.
			gridSales.ShowHideColumn("colSaleDate", false);
			// The All tab matches no branch, so it keeps this value and whichever inputs the
			// previous tab left visible.
			var SearchFor = PosBO.eTransactionSelection.All;

			if (tabControl.SelectedTabPage == tabSettled)
			{
				SearchFor = PosBO.eTransactionSelection.Settled;
				LayoutCsvList.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				LayoutDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			}
			else if (tabControl.SelectedTabPage == tabHeld)
			{	
				gridSales.ShowHideColumn("colSaleDate", true);
				SearchFor = PosBO.eTransactionSelection.Held;
				LayoutCsvList.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				LayoutDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			}
			else if (tabControl.SelectedTabPage == tabOnline)
			{
				SearchFor = PosBO.eTransactionSelection.Online;
				LayoutCsvList.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				LayoutDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			}
			else if (tabControl.SelectedTabPage == tabVoids)
			{
				SearchFor = PosBO.eTransactionSelection.Void;
				LayoutCsvList.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				LayoutDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			}
			else if (tabControl.SelectedTabPage == TabList)
			{
				gridSales.ShowHideColumn("colSaleDate", true);
				SearchFor = PosBO.eTransactionSelection.CsvList;
				LayoutCsvList.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				LayoutDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			}
		
			// The date and the list text are both sent, whatever tab is selected.
			var gridData = await _PosAPI.Get_TransactionSummaries((int)SearchFor, dteSearch.DateStart, TxtCsvList.Text, 1);
			bsSales.DataSource = gridData;
			SearchDone = true;
		}

		private void bsSales_CurrentChanged(object sender, EventArgs e)
		{
			var rec = bsSales.Current as PosBO.TransactionSummary;
			// Null when no row is current, for example after an empty result; the browser then
			// keeps its last page.
			if (rec == null)
				return;

			using (new HourGlassII())
			{
				// Z-off transactions preview their Z report; every other type previews the sale
				// receipt.
				if (rec.TransTypeE == (int)PosTransaction.eTransactionType.Zoff)
				{
					var target = new ReportsUrl_Zoff(rec.PK_PosTransaction);
					nxWebBrowser.NavigateToUrl(target);
				}
				else
				{
					var target = new ReportsUrl_SaleReceipt(rec.PK_PosTransaction, "", "");
					nxWebBrowser.NavigateToUrl(target);
				}		
			}			
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			// Not awaited, so the click returns before the results arrive.
			DoSearch();
		}

		private void btnToPos_Click(object sender, EventArgs e)
		{
			ToPos(bsSales.Current);
		}

		/// <summary>
		/// Shared by the To POS button and the ID link; it opens the sale in the POS form by its
		/// transaction ID.
		/// </summary>
		void ToPos(object selected)
		{
			var rec = selected as PosBO.TransactionSummary;
			if (rec == null)
				return;

			var poke = new PosForm.Poke_OpenSale() { PK_PosTransaction = rec.PK_PosTransaction };

			App.Forms.PokeForm(this, eNxForms.NxPos, poke, null, true, false);
		}

		private void btnReprintTickets_Click(object sender, EventArgs e)
		{
			var row = bsSales.Current as PosBO.TransactionSummary;
			if (row == null)
				return;

			// Loads the full transaction, because the grid row holds only a summary.
			var posController = new PosTransactionController();
			var data = posController.GetTransaction(row.PK_PosTransaction, null);

			var print = new VoucherPrintingHelper();
			print.ReprintTickets(data);

			var action = new AppBaseDTO();
			action.ID = data.Pk_PosTransaction;
			// After reprinting, the server raises the print count, and its returned Key is stored
			// as the new local count.
			action = (AppBaseDTO)App.Communication.DoAppRequest(action, AppRoutes.Application_IncrementTransactionPrintCount, true, true, 0).ResponseDTO;
			data.PrintCount = action.Key._Int();
		}

		private void simpleButton1_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnReceipt_Click(object sender, EventArgs e)
		{
			var rec = bsSales.Current as PosBO.TransactionSummary;
			if (rec == null)
				return;

			if (rec.TransTypeE == (int)PosTransaction.eTransactionType.Zoff)
			{
				Printing.ThermalReport.Print(new ReportsUrl_Zoff(rec.PK_PosTransaction), true, App.Session.SettingsMachine.ReceiptPrinter);
			}
			else
			{
				// Stamps the reprint with the local time of printing.
				string label = $"REPRINTED on {DateTime.Now}";
				Printing.ThermalReport.Print(new ReportsUrl_SaleReceipt(rec.PK_PosTransaction, "", label), true, App.Session.SettingsMachine.ReceiptPrinter);
			}
		}

		private void FindSaleForm_Shown(object sender, EventArgs e)
		{
			// Runs only when no poke has searched first, so a plain open still fills the grid
			// once. Mono raises Shown inside Show, before the poke that opened the screen picks its
			// tab, so the check waits for the queued messages, as Windows raises Shown after them.
			BeginInvoke(new Action(() => { if (!SearchDone) DoSearch(); }));
		}

		private async void FindSaleForm_Load(object sender, EventArgs e)
		{
			await nxWebBrowser.InitializeAsync();
		}
	}
}
