/*
 * Handles data poked into the person form, UI events and disposal. A poked search request fills
 * the person search binding source from the person API. It then moves the grid to the requested
 * person and refreshes the message panel through UpdateSearchResult. Button handlers open the
 * itinerary or signed-agreement form for the current person.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;


using WelraRix.Base.Extensions;
using WelraRix.DTO.Application;
using WelraRix.DTO.Public;
using WelraRix.Server.Database.BusinessObjects;

namespace WelraRix.App.Forms.Person
{
	public partial class PersonForm : WelraRix.App.Forms.Shell.NxForm
	{
		private async Task DoPokeDataAsync(object data)
		{
			if (data is Poke_Search pokeSearch)
			{
				// A search runs only when an email or a positive person key is given; otherwise
				// only the callback form is recorded below.
				if (pokeSearch.EmailAddress._HasValue() || pokeSearch.Fk_Person > 0)
				{
					string searchTerm;
					var exactSearch = false;

					// Email wins when both are present. Example: email set and Fk_Person 42 runs a
					// non-exact email search, then positions on the row whose Fk_Person is 42.
					if (pokeSearch.EmailAddress._HasValue())
					{
						txtSearch.Text = pokeSearch.EmailAddress;
						searchTerm = pokeSearch.EmailAddress;
					}
					else
					{
						exactSearch = true;
						searchTerm = pokeSearch.Fk_Person.ToString();
					}

					var result = await _PersonAPI.Get_Search(searchTerm, 20, 0, exactSearch);

					bsPersonSearch.DataSource = result;

					UpdateSearchResult();

					// Position the binding source on the matched person

					var person = result.Where(p => p.Fk_Person == pokeSearch.Fk_Person).FirstOrDefault();

					if (person != null)
					{
						var position = bsPersonSearch.IndexOf(person);

						// Index -1 (not in the list) is skipped, and so is 0, where a newly
						// assigned data source already sits.
						if (position > 0)
							bsPersonSearch.Position = position;

						bsPersonSearch.ResetBindings(false);
					}
				}

				// Stored whether or not a search ran.
				_CallBackForm = pokeSearch.CallBackForm;
			}
		}

		void UpdateSearchResult()
		{
			// Nothing happens unless the data source is a List<PersonBO.Search>.
			var result = bsPersonSearch.DataSource as List<PersonBO.Search>;
			
			if (result is null)
				return;
			
			var message = result.Where(p => p._Message._HasValue()).FirstOrDefault();
			
			// The panel shows only when the search box has text and at least one row carries a
			// message; the first such message is displayed.
			if (txtSearch.Text.Empty() || message == null)
			{
				LayoutSearchResult.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			}
			else
			{
				LayoutSearchResult.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				TextSearchResult.Text = message._Message;
			}
		}

		async void BtnNewItinerary_Click(object sender, EventArgs e)
		{
			// No itinerary is opened when there is no current row or it is not a search row.
			if(bsPersonSearch.Current is WelraRix.Server.Database.BusinessObjects.PersonBO.Search pers)
			{
				var poke = new Forms.Itinerary.ItineraryForm.Poke_Person() { Fk_Person = pers.Fk_Person, FirstName = pers.FirstName, LastName = pers.LastName, EmailAddress = pers.EmailAddress};
				await App.Forms.PokeFormAsync(this, eNxForms.Itinerary,  poke, null, true);
			}

		}

		async void chkShowVoid_CheckedChanged(object sender, EventArgs e)
		{
			await ListTransactions();
		}

		
		private async void PersonForm_Load(object sender, EventArgs e)
		{
			await nxWebBrowser.InitializeAsync();
		}


		void txtSearch_EditValueChanged(object sender, EventArgs e)
		{

		}

		async void BtnViewAgreement_Click(object sender, EventArgs e)
		{
			// Requires a loaded person with a positive key.
			if (PersonCtrl.Fk_Person > 0)
			{
				var poke = new SignedAgreementForm.Poke_Person() { Fk_Person = PersonCtrl.Fk_Person, Name = PersonCtrl.FullName}; 
				await App.Forms.PokeFormAsync(this, eNxForms.SignedAgreement, poke, null, true);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

    }
}
