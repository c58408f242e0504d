/*
 * Client-side wrapper around the database web API's "app/Person" endpoints, used to search for
 * people, read a person and their related data, and send changes back. Every method builds a
 * relative URI, sends it through the shared App_Session.HttpClientDbApi and deserializes the
 * response body into business-object types from PersonBO. Reads pass a cache-time argument to
 * GetAsync, while each write first calls ResetCache2 and then hands the response to
 * CheckHttpResponse before reading the body. Get_PersonsAll also reshapes the returned rows into a
 * DataTable whose columns come from a DynamicFormModel.
 */
using WelraRix.App.App_API.DynamicForms;
using WelraRix.App.Session;
using static WelraRix.Server.Database.BusinessObjects.PersonBO;
using static WelraRix.Server.Database.BusinessObjects.DynamicFormsBO;
using WelraRix.Base.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
namespace WelraRix.App.App_API.Person {
  using Person = WelraRix.Server.Database.BusinessObjects.PersonBO.Person;
  using PatchData = WelraRix.Server.Database.BusinessObjects.PersonBO.PatchData;
  /// <summary>
  /// Holds no state of its own; all calls go through the session-wide HTTP client, so every
  /// instance shares its cache and connection.
  /// </summary>
  internal class PersonAPI:_Api_BASE {
    #region Search

    /// <summary>
    /// Free-text search returning at most resultCount matches, 50 by default. The search string is
    /// URL-encoded so spaces, "&amp;" or "=" in user input cannot split the query string.
    /// </summary>
    public async Task<List<Search>> Get_Search(string searchString,int resultCount=50) {
      var uri = string.Format("app/Person/search?searchString={0}&resultCount={1}",
        HttpUtility.UrlEncode(searchString),resultCount);
      var response = await App_Session.HttpClientDbApi.GetAsync(uri,(int)CacheTime.ACTION);
      var result = await response.Content.ReadAsAsync<List<Search>>();
      return result;
    }

    /// <summary>
    /// Same query shape as Get_Search but against the searchCC endpoint, with a default limit of
    /// 20.
    /// </summary>
    public async Task<List<Search>> Get_SearchCC(string searchString,int resultCount=20) {
      var uri = string.Format("app/Person/searchCC?searchString={0}&resultCount={1}",
        HttpUtility.UrlEncode(searchString),resultCount);
      var response = await App_Session.HttpClientDbApi.GetAsync(uri,(int)CacheTime.ACTION);
      var result = await response.Content.ReadAsAsync<List<Search>>();
      return result;
    }

    /// <summary>
    /// Returns only the matching person IDs rather than full Search rows, which keeps the response
    /// small when the caller loads details separately.
    /// </summary>
    public async Task<List<int>> Get_IDs_Search(string searchString,int resultCount=20) {
      var uri = string.Format("app/Person/IDs/search?searchString={0}&resultCount={1}",
        HttpUtility.UrlEncode(searchString),resultCount);
      var response = await App_Session.HttpClientDbApi.GetAsync(uri,(int)CacheTime.ACTION);
      var result = await response.Content.ReadAsAsync<List<int>>();
      return result;
    }

    /// <summary>
    /// Fixed URI with no parameters, so every call with the same cache-time argument asks for the
    /// same resource.
    /// </summary>
    public async Task<List<int>> Get_IDs_Identifier() {
      var uri = "app/Person/IDs/Identifier";
      var response = await App_Session.HttpClientDbApi.GetAsync(uri,(int)CacheTime.ACTION);
      var result = await response.Content.ReadAsAsync<List<int>>();
      return result;
    }

    public async Task<List<int>> Get_IDs_Balance() {
      var uri = "app/Person/IDs/Balance";
      var response = await App_Session.HttpClientDbApi.GetAsync(uri,(int)CacheTime.ACTION);
      var result = await response.Content.ReadAsAsync<List<int>>();
      return result;
    }

    #endregion Search

    #region Person

    public async Task<Person> Get_ByIdentifier(string identifier) {
      // The identifier is URL-encoded before being inserted, so an identifier containing "&" or
      // "#" reaches the server intact.
      var uri = string.Format("app/Person/ByIdentifier?identifier={0}".FormatEx(HttpUtility.UrlEncode(identifier)));
      var response = await App_Session.HttpClientDbApi.GetAsync(uri,(int)CacheTime.ACTION);
      var result = await response.Content.ReadAsAsync<Person>();
      return result;
    }

    public async Task<Person> Get_Person(int fk_Person) {
      var uri = string.Format("app/Person?fk_Person={0}",fk_Person);
      var response = await App_Session.HttpClientDbApi.GetAsync(uri,(int)CacheTime.FORM);
      var result = await response.Content.ReadAsAsync<Person>();
      return result;
    }

    public async Task<List<History>> Get_History(int fk_Person) {
      var uri = string.Format("app/Person/History?fk_Person={0}",fk_Person);
      var response = await App_Session.HttpClientDbApi.GetAsync(uri,(int)CacheTime.FORM);
      var result = await response.Content.ReadAsAsync<List<History>>();
      return result;
    }

    public async Task<List<PersonDetail>> Get_PersonDetails(int fk_Person) {
      var uri = string.Format("app/Person/details?fk_Person={0}",fk_Person);
      var response = await App_Session.HttpClientDbApi.GetAsync(uri,(int)CacheTime.FORM);
      var result = await response.Content.ReadAsAsync<List<PersonDetail>>();
      return result;
    }

    public async Task<List<PersonDetail>> Get_Alerts(int fk_Person) {
      var uri = string.Format("app/Person/alerts?fk_Person={0}",fk_Person);
      var response = await App_Session.HttpClientDbApi.GetAsync(uri,(int)CacheTime.FORM);
      var result = await response.Content.ReadAsAsync<List<PersonDetail>>();
      return result;
    }

    /// <summary>
    /// Unlike the other reads, no cache-time argument is passed, so the client's own default for
    /// GetAsync applies.
    /// </summary>
    public async Task<Customer> Get_Customer(int fk_Person) {
      var uri = string.Format("app/Person/customer?fk_Person={0}",fk_Person);
      var response = await App_Session.HttpClientDbApi.GetAsync(uri);
      var result = await response.Content.ReadAsAsync<Customer>();
      return result;
    }

    public async Task<List<PersonQuestion>> Get_Questions() {
      var uri = string.Format("app/Person/Questions");
      var response = await App_Session.HttpClientDbApi.GetAsync(uri,(int)CacheTime.VERYRARELY);
      var result = await response.Content.ReadAsAsync<List<PersonQuestion>>();
      return result;
    }

    public async Task<Person> Put_Identifier(int fk_Person,string identifier) {
      // Called before the request is sent, so reads made after this write go through a reset cache
      // rather than an earlier cached response.
      App_Session.HttpClientDbApi.ResetCache2();
      var uri = string.Format("app/Person/Identifier?fk_Person={0}&Identifier={1}",fk_Person,HttpUtility.UrlEncode(identifier));
      // Both values travel in the query string, so the PUT is sent with no body.
      HttpResponseMessage response = await App_Session.HttpClientDbApi.PutAsync(uri,null);
      await CheckHttpResponse(response);
      var result = await response.Content.ReadAsAsync<Person>();
      return result;
    }

    public async Task<Person> Put_Details(int fk_Person,List<PersonDetail> items) {
      App_Session.HttpClientDbApi.ResetCache2();
      var uri = string.Format("app/Person/details?fk_Person={0}",fk_Person);
      // The detail list is sent as the JSON body, while the person key stays in the query string.
      HttpResponseMessage response = await App_Session.HttpClientDbApi.PutAsJsonAsync(uri,items);
      await CheckHttpResponse(response);
      var result = await response.Content.ReadAsAsync<Person>();
      return result;
    }

    public async Task<List<Person>> Get_Persons(List<int> ids) {
      // IDs are joined into one comma-separated parameter, so a list of 1, 2 and 3 becomes a
      // single ids value covering all three persons in one request.
      var uri = string.Format("app/Person/Persons?ids={0}",ids._JoinCSV());
      var response = await App_Session.HttpClientDbApi.GetAsync(uri,(int)CacheTime.DEFAULT);
      var result = await response.Content.ReadAsAsync<List<Person>>();
      return result;
    }

    /// <summary>
    /// Convenience overload that wraps the single key in a one-element list and reuses the list
    /// version.
    /// </summary>
    public async Task<DataTable> Get_PersonsAll(DynamicFormModel model,int fk_Person) {
      var ids = new List<int> { fk_Person };
      return await Get_PersonsAll(model,ids);
    }

    public async Task<DataTable> Get_PersonsAll(DynamicFormModel model,List<int> ids) {
      var uri = string.Format("app/Person/PersonsAll?ids={0}",ids._JoinCSV());
      var response = await App_Session.HttpClientDbApi.GetAsync(uri,2);
      var json = await response.Content.ReadAsStringAsync();
      var serializerSettings = new JsonSerializerSettings();
      // DateParseHandling.None stops Json.NET from turning date-like strings into DateTime while
      // it builds the intermediate table, so those values stay as the server sent them.
      serializerSettings.DateParseHandling = DateParseHandling.None;
      var json_dt = JsonConvert.DeserializeObject<DataTable>(json,serializerSettings);
      DataTable dt = new DataTable(model.ObjectName);
      // Only fields marked GridActive become columns, added in ListOrder. For string fields, the
      // model's Length is enforced as the column's MaxLength.
      foreach(var field in model.Fields.Where(p => p.GridActive).OrderBy(p => p.ListOrder)) {
        var column = new DataColumn(field.FieldName,field.DataType);
        if(field.DataType==typeof(string)) {
          column.MaxLength = field.Length;
        }
        column.Namespace = field.NameSpace;
        dt.Columns.Add(column);
      }
      // ImportRow copies each row into dt by matching column names, so server columns with no
      // matching grid field are left out of the result.
      foreach(DataRow row in json_dt.Rows) {
        dt.ImportRow(row);
      }
      // Marks every imported row as Unchanged, so a later edit in the grid shows up as a change
      // against the loaded data rather than against an empty table.
      dt.AcceptChanges();
      return dt;
    }

    /// <summary>
    /// Sends the whole list of patch items in one request and returns nothing, so callers must
    /// reload a person if they need the updated state.
    /// </summary>
    public async Task Put_Patch(List<PatchData> items) {
      App_Session.HttpClientDbApi.ResetCache2();
      var uri = string.Format("app/Person/Patch");
      HttpResponseMessage response = await App_Session.HttpClientDbApi.PutAsJsonAsync(uri,items);
      await CheckHttpResponse(response);
    }

    /// <summary>
    /// Sends the new person as JSON and returns the Person the server answers with, which may carry
    /// values the caller did not supply.
    /// </summary>
    public async Task<Person> Put_New(Person person) {
      App_Session.HttpClientDbApi.ResetCache2();
      var uri = string.Format("app/Person/New");
      HttpResponseMessage response = await App_Session.HttpClientDbApi.PutAsJsonAsync(uri,person);
      await CheckHttpResponse(response);
      var result = await response.Content.ReadAsAsync<Person>();
      return result;
    }

    #endregion Person
  }
}
