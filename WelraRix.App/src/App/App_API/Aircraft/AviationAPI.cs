/*
 * Wraps the aviation endpoints of the database API. Each method builds a relative path, sends it
 * through the shared session client App_Session.HttpClientDbApi, and deserializes the response
 * body into business objects from AviationBO. The five reads call GetAsync with the path and 60.
 * The two writes send their argument as JSON with PUT and await CheckHttpResponse before reading
 * the body.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using static WelraRix.Server.Database.BusinessObjects.AviationBO;

namespace WelraRix.App.App_API.Aircraft
{
	/// <summary>
	/// Class for Handling all API calls for showing the aircraft
	/// </summary>
	class AviationAPI : _Api_BASE
	{
		public async Task<List<Server.Database.BusinessObjects.AviationBO.AirCraft>> Get_Machines()
		{
			var path = $"app/Aviation/machines";

			var response = await App_Session.HttpClientDbApi.GetAsync(path,60);

			var output = await response.Content.ReadAsAsync<List<Server.Database.BusinessObjects.AviationBO.AirCraft>>();
			return output;
		}

		public async Task<List<Staff>> Get_Staff()
		{
			var path = $"app/Aviation/staff";

			var response = await App_Session.HttpClientDbApi.GetAsync(path, 60);

			var output = await response.Content.ReadAsAsync<List<Staff>>();
			return output;
		}

		public async Task<List<Flight>> Get_Flights(DateTime date)
		{
			// The date is formatted by _ToIsoFormatDateOnly into the date query parameter, which
			// selects the flights for that day.
			var path = $"app/Aviation/flights?date={date._ToIsoFormatDateOnly()}";

			var response = await App_Session.HttpClientDbApi.GetAsync(path, 60);

			var output = await response.Content.ReadAsAsync<List<Flight>>();
			return output;
		}

		public async Task<List<Person>> Get_People_UnAssigned(DateTime date)
		{
			// Uses the same date query format as Get_Flights.
			var path = $"app/Aviation/people/unAssigned?date={date._ToIsoFormatDateOnly()}";

			var response = await App_Session.HttpClientDbApi.GetAsync(path, 60);

			var output = await response.Content.ReadAsAsync<List<Person>>();
			return output;
		}

		public async Task<List<Person>> Get_People_Flight(int flightID)
		{
			// The flight is selected by the flightID query parameter.
			var path = $"app/Aviation/people/flight?flightID={flightID}";

			var response = await App_Session.HttpClientDbApi.GetAsync(path, 60);

			var output = await response.Content.ReadAsAsync<List<Person>>();
			return output;
		}

		/// <summary>
		/// Sends one flight as JSON but reads a list of flights back from the response.
		/// </summary>
		public async Task<List<Flight>> Put_Flight(Flight flight)
		{
			var path = $"app/Aviation/flight";

			var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(path, flight);

			// The response is passed to CheckHttpResponse before its body is deserialized.
			await CheckHttpResponse(response);

			var output = await response.Content.ReadAsAsync<List<Flight>>();
			return output;
		}

		/// <summary>
		/// Returns the person as deserialized from the server's response to the PUT.
		/// </summary>
		public async Task<Person> Put_Flight_Person(Person person)
		{
			var path = $"app/Aviation/flight/person";

			var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(path, person);

			await CheckHttpResponse(response);

			var output = await response.Content.ReadAsAsync<Person>();
			return output;
		}
	}
}
