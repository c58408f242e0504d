/*
 * Client-side access to the server's dynamic endpoints: it fetches menu and table layouts, table
 * rows, pick lists, default codes, object summaries and group memberships, and saves grid layouts.
 * Every server call builds a relative path under "dynamic/", sends it through the shared
 * App_Session.HttpClientDbApi and reads the body with Json.NET or ReadAsAsync. The usual order is
 * Get_TableLayout to obtain a DynamicFormModel, then Get_TableData with that model. The model's
 * ObjectName and Fields decide the URL, the requested columns and the shape of the returned
 * DataTable. The timed methods pass request time, total elapsed time and the path and body lengths
 * to LogApi; the remaining methods do not log.
 */
using WelraRix.App.Forms.Shell.Menu;
using WelraRix.App.Helpers;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using WelraRix.Server.Database.BusinessObjects;
using static WelraRix.Server.Database.BusinessObjects.DynamicFormsBO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

namespace WelraRix.App.App_API.DynamicForms
{
    public class DynamicFormAPI : _Api_BASE
    {
        /// <summary>
        /// Uses the same GetDynamicLayout endpoint as the table layouts, with the object name
        /// _MdiMenu. The body is read as a flat list of DynamicMenuItem rather than as a
        /// DynamicFormModel.
        /// </summary>
        public async Task<List<DynamicMenuItem>> Get_MenuLayout()
        {
            DateTime startDateTime = DateTime.Now;
            string path = $"dynamic/GetDynamicLayout?objectName=_MdiMenu";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, 600);
            // Measures from the start until the client's GetAsync returns, before the body is read
            // as a string.
            var tsRequest = DateTime.Now - startDateTime;
            string responseContent = await response.Content.ReadAsStringAsync();
            var menuItems = Newtonsoft.Json.JsonConvert.DeserializeObject<List<DynamicMenuItem>>(responseContent);
            // Measured from the same start as tsRequest, so it is the total elapsed time and not
            // the parse time alone. A 120 ms request followed by 30 ms of reading and parsing logs
            // 150 ms here.
            var tsDeserialize = DateTime.Now - startDateTime;
            LogApi(response, path, tsRequest, tsDeserialize, path.Length, responseContent.Length);
            return menuItems;
        }

        /// <summary>
        /// Member names are sent as the object name through ToString, so each name must match the
        /// server's object name exactly, including case and underscores such as RetailItem_Retail.
        /// </summary>
        public enum TableNames
        {
            Account, AccountInvoice, AccountInvoiceDetail, AccountLedger, AccountPayment, Address, Aircraft, AircraftConfig, Analysis, AnalysisAgent, AnalysisBookings, AnalysisRetail, ApiAccount, ApiFunction, ApiLog, ApiRequest, ApiUser, BusinessUnit, BusinessUnitAccount, CancelReason, Contact, CreditCardStore, Customer, CustomerAccount, CustomerLoyalty, CustomerLuggage, CustomerMember, CustomerNote, DatabaseVersionHistory, Device, DisasterRecoveryHistory, DisasterRecoveryNxGuid, EmailSendLog, EmailTemplate, Event, EventItem, EventSpaceLock, Flight, FlightConfig, FinanceCode, GeneralLedgerSplit, GridLayout, ImageTag, Invoice, ItemUsage, ItemUseRule, ItemValidity, Location, LoyaltyProgram, Machine, ManagerProduct, Membership, TextMessageTemplate, MutexLock, MutexTask, OnlineAuthorisation, OnlineServer, OnlineTransaction, OperatingCalendar, Package, PackageComponent, PackageOption, PackageGroup, PackageComponentOption, Person, PersonMembership, PersonQuestion, PosMenu, PosMenus, PosPayType, PosTransaction, PosTransComm, PosTransItem, PosTransPayment, PosTransPayOnline, PosTransVoucher, PriceCode, PriceOption, PriceSeason, PriceSeasonOption, ProdPrice, Product, Product_Agent, Product_Operator, ProductAccPrice, ProductAvail, ProductAvailPromo, ProductComponent, ProductGroup, Product_Grouping, ProductNote, ProductOnline, ProductOnlineGroup, Promotion, PromotionSeries, PromotionVoucher, Resource, ResourceAvail, ResourceManagerAvail, ResourceManagerSpaceLock, ResourceProduct, ResourceUse, RetailAdjustItem, RetailAdjustment, RetailGroup, RetailItem_Grouping, RetailGroupItem, RetailItem, RetailItem_Retail, RetailItem_Admission, RetailItem_Event, RetailItem_GiftVoucher, RetailItem_Reservation, RetailItem_Discount, RetailItem_Membership, RetailItemLocation, RetailLedger, RetailLocation, RetailPurchase, RetailPurchaseItem, RetailTransfer, RetailTransferItem, Service, ServiceAvail, ServiceAvailSpaceLock, ServiceCalendar, ServiceDay, ServiceDayType, ServiceTemplate, ServiceLocation, ServiceResAvail, ServiceResource, ServiceResourceConfig, ServiceSector, ServiceSectorPrice, ServiceTransit, ServiceTransitSequence, SettingsMachine, SettingsReport, SettingsUser, SignedAgreement, Staff, StaffAvail, SyncChange, SyncChangeSecondary, SyncTask, SysBackgroundTask, SysClientGridLayout, SysDbChangeLog, SysImage, SysList, sysLogonHistory, sysMenu, SysMetaModelDisplay, SysMvcView, SysNotes, sysProfile, sysProfileMenu, SysReport, sysSettings, SysUser, SysUserPermission, TaskSchedule, TextClips, TourBookAccount, TourBookDetail, TourBookHistory, TourBooking, TourBookMeta, TourBookNote, TourBookPerson, TourBookRevenue, TourBookService, TourBookSummary, TourBookSvc, TourContact, TourHeader, TourInfoDef, GiftVoucher
        }

        public async Task<DynamicFormModel> Get_TableLayout(TableNames tableName)
        {
            // Enum.ToString yields the member name, so TableNames.RetailItem requests
            // objectName=RetailItem.
            return await Get_TableLayout(tableName.ToString());
        }

        public async Task<DynamicFormModel> Get_TableLayout(string tableName)
        {
            DateTime startDateTime = DateTime.Now;
            string path = $"dynamic/GetDynamicLayout?objectName={tableName}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, 0);
            var tsRequest = DateTime.Now - startDateTime;
            string responseContent = await response.Content.ReadAsStringAsync();
            var formModel = Newtonsoft.Json.JsonConvert.DeserializeObject<DynamicFormModel>(responseContent);
            // The JSON has no link from a field back to its model, so each field's ParentObject is
            // set here after deserializing. Field code that reads ParentObject depends on this
            // step.
            formModel.Fields.ForEach(p => p.ParentObject = formModel);
            var tsDeserialize = DateTime.Now - startDateTime;
            LogApi(response, path, tsRequest, tsDeserialize, path.Length, responseContent.Length);
            return formModel;
        }

        public async Task<DataTable> Get_TableData(DynamicFormModel model, string filter = "")
        {
            DateTime startDateTime = DateTime.Now;
            string fieldList = BuildFieldList(model);
            // The object name is split around "_" by the TextBefore and TextAfter helpers. The
            // first part picks the endpoint under "dynamic/" and the second part is sent as the
            // variant.
            string controller = model.ObjectName.TextBefore("_");
            string variant = model.ObjectName.TextAfter("_");
            // Only the filter is URL-encoded, so characters such as & or spaces in it cannot break
            // the query string. The field list and the variant are inserted as they are.
            string path = $"dynamic/{controller}?fieldList={fieldList}&filter={HttpUtility.UrlEncode(filter)}&variant={variant}";
            var response = await App_Session.HttpClientDbApi.GetAsync(path, 0);
            var tsRequest = DateTime.Now - startDateTime;
            string responseContent = await response.Content.ReadAsStringAsync();
            // DateParseHandling.None keeps date text as strings, so Json.NET does not turn it into
            // DateTime values while it infers the column types of this intermediate table.
            DataTable dataTable = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(responseContent,
                new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });

            // The returned table takes its columns from the layout: only grid-active fields, in
            // ListOrder, with the types the layout declares. The server's own column order and
            // types do not carry over.
            var gridFields = model.Fields.Where(p => p.GridActive).OrderBy(p => p.ListOrder);
            DataTable layoutTable = new DataTable(model.ObjectName);
            // Reorder columns to we can use TableLayoutEditor's existing column alignment checker
            foreach (var field in gridFields)
            {
                var column = new DataColumn(field.FieldName, field.DataType);
                // Only string columns get a MaxLength here, taken from the field's Length.
                if (field.DataType == typeof(string))
                {
                    column.MaxLength = field.Length;
                }
                layoutTable.Columns.Add(column);
            }

            // ImportRow matches columns by name. Server columns that are not in the layout are
            // dropped, and layout columns the server did not send stay empty. A grid-active field
            // flagged "V" is left out of BuildFieldList, so its column exists but is not filled
            // from this request.
            foreach (DataRow dataRow in dataTable.Rows)
            {
                layoutTable.ImportRow(dataRow);
            }
            // ImportRow keeps each source row's state. Accepting here marks every row Unchanged,
            // so only later edits in the grid count as changes.
            layoutTable.AcceptChanges();
            var deserializeCheckOnly = Newtonsoft.Json.JsonConvert.DeserializeObject<List<DynamicMenuItem>>(responseContent);
            var tsDeserialize = DateTime.Now - startDateTime;
            LogApi(response, path, tsRequest, tsDeserialize, path.Length, responseContent.Length);
            // The layout-shaped table is returned, not the raw deserialized one.
            return layoutTable;
        }

        /// <summary>
        /// Asks only for grid-active fields whose FlagText does not contain "V", joined with
        /// commas. For fields A (grid), B (grid, FlagText "V") and C (not grid), the result is "A".
        /// </summary>
        private string BuildFieldList(DynamicFormModel model)
        {
            string[] fields = model.Fields.Where(p => p.GridActive && !p.FlagText._Contains("V")).Select(p => p.FieldName).ToArray();
            return string.Join(",", fields);
        }

        private void AlignFieldCapitalisation(DynamicFormModel model, DataTable dt)
        {
            foreach (DataColumn col in dt.Columns)
            {
                var field = model.Fields.Where(p => p.FieldName._Same(col.ColumnName)).FirstOrDefault();
                if (field != null && col.ColumnName != field.FieldName)
                {
                    col.ColumnName = field.FieldName;
                }
            }
        }
        public async Task<List<ListItemModel>> Get_ListFk(string fieldName, string objectName, string variantName)
        {
            // Turns a foreign-key field name into the list name the server expects.
            // "FK_CustomerID" is lowered to "fk_customerid", loses "fk_" to become "customerid",
            // then loses the trailing "id" to become "customer". That gives
            // Customer/listFor/customer?variant=… for objectName Customer. Replace removes "fk_"
            // and "sk_" anywhere in the name, and any name ending in "id" is cut, so "paid"
            // becomes "pa".
            fieldName = fieldName.ToLower().Replace("fk_", "").Replace("sk_", "");
            if (fieldName.EndsWith("id"))
            {
                fieldName = fieldName.Substring(0, fieldName.Length - 2);
            }
            // After the earlier trims, any remaining underscore keeps only the text before it, as
            // TextBefore returns it. "sk_product_agent_id" becomes "product_agent_" and then
            // "product".
            if (fieldName.Contains("_"))
            {
                fieldName = fieldName.TextBefore("_");
            }
            string urlSuffix = $"{objectName}/listFor/{fieldName}?variant={variantName}";
            return await Get_List(urlSuffix);
        }

        /// <summary>
        /// Normalises the field name exactly as Get_ListFk does, but calls the enumFor route
        /// instead of listFor.
        /// </summary>
        public async Task<List<ListItemModel>> Get_ListEnum(string fieldName, string objectName, string variantName)
        {
            fieldName = fieldName.ToLower().Replace("fk_", "").Replace("sk_", "");
            if (fieldName.EndsWith("id"))
            {
                fieldName = fieldName.Substring(0, fieldName.Length - 2);
            }
            if (fieldName.Contains("_"))
            {
                fieldName = fieldName.TextBefore("_");
            }
            string urlSuffix = $"{objectName}/enumFor/{fieldName}?variant={variantName}";
            return await Get_List(urlSuffix);
        }

        public async Task<List<ListItemModel>> Get_List(string urlSuffix)
        {
            DateTime startDateTime = DateTime.Now;
            // Suffixes that do not mention a variant get an empty "?variant=" added. The appended
            // text always starts with "?", so a suffix that already carries a query string but no
            // variant ends up with a second "?".
            if (!urlSuffix._Contains("variant"))
            {
                urlSuffix += "?variant=";
            }
            string path = $"dynamic/{urlSuffix}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, 60);
            var tsRequest = DateTime.Now - startDateTime;
            string responseContent = await response.Content.ReadAsStringAsync();
            var items = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ListItemModel>>(responseContent);
            var tsDeserialize = DateTime.Now - startDateTime;
            LogApi(response, path, tsRequest, tsDeserialize, path.Length, responseContent.Length);
            return items;
        }

        /// <summary>
        /// Follows the same request, timing and logging steps as Get_List, but reads the body as
        /// plain strings and adds no variant parameter.
        /// </summary>
        public async Task<List<string>> Get_Array(string urlSuffix)
        {
            DateTime startDateTime = DateTime.Now;
            string path = $"dynamic/{urlSuffix}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, 60);
            var tsRequest = DateTime.Now - startDateTime;
            string responseContent = await response.Content.ReadAsStringAsync();
            var items = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(responseContent);
            var tsDeserialize = DateTime.Now - startDateTime;
            LogApi(response, path, tsRequest, tsDeserialize, path.Length, responseContent.Length);
            return items;
        }

        public async Task<string> Get_DefaultCodeForField(string tableName, string forField, string seedName)
        {
            DateTime startDateTime = DateTime.Now;
            // ParseQueryString on an empty string gives a collection whose ToString URL-encodes
            // each value and joins the pairs with "&". This lets table, field and seed names
            // contain reserved characters.
            var queryString = System.Web.HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("tableName", tableName);
            queryString.Add("forField", forField);
            queryString.Add("seedName", seedName);
            queryString.Add("ApiVer", _Api_BASE.ApiVersion);
            string path = $"dynamic/DefaultCodeForField?" + queryString;
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, 0);
            var tsRequest = DateTime.Now - startDateTime;
            string responseContent = await response.Content.ReadAsStringAsync();
            // The body is a JSON string literal, so it is deserialized to remove the quotes and
            // escapes instead of being returned raw.
            var code = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(responseContent);
            var tsDeserialize = DateTime.Now - startDateTime;
            LogApi(response, path, tsRequest, tsDeserialize, path.Length, responseContent.Length);
            return code;
        }

        /// <summary>
        /// Uses the same encoded query building as Get_DefaultCodeForField, adding the API version
        /// from _Api_BASE. The result is read through ReadAsAsync and is not logged.
        /// </summary>
        public async Task<string> Get_ObjectSummary(string objectName, int primaryKey)
        {
            var queryString = System.Web.HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("objectName", objectName);
            queryString.Add("primaryKey", primaryKey.ToString());
            queryString.Add("ApiVer", _Api_BASE.ApiVersion);
            string path = $"dynamic/ObjectSummary?" + queryString;
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, 10);
            var objectSummary = await response.Content.ReadAsAsync<string>();
            return objectSummary;
        }

        public async Task<List<string>> Get_DistinctList(string tableName, string fieldName)
        {
            DateTime startDateTime = DateTime.Now;
            // tableName and fieldName are placed into the path without encoding. The start time is
            // recorded but never used, because this call is not logged.
            string path = $"dynamic/{tableName}/DistinctList?fieldName={fieldName}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, 60);
            var collectionKeys = await response.Content.ReadAsAsync<List<string>>();
            return collectionKeys;
        }

        public async Task<List<int>> Get_RetailGroupItems(int retailGroupID)
        {
            string path = $"dynamic/RetailGroup/Items?retailGroupID={retailGroupID}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, 60);
            var retailItemIDs = await response.Content.ReadAsAsync<List<int>>();
            return retailItemIDs;
        }

        /// <summary>
        /// The IDs are joined with commas and sent twice, once in the query and once as the JSON
        /// request body. A list of 3, 7 and 9 gives "3,7,9", and an empty list gives an empty
        /// string. The method returns the ID list that the server sends back.
        /// </summary>
        public async Task<List<int>> Put_RetailGroupItems(int retailGroupID, List<int> retailItemIDs)
        {
            var dataString = string.Join(",", retailItemIDs.ToArray());
            string path = $"dynamic/RetailGroup/Items?retailGroupID={retailGroupID}&retailItemIDs={dataString}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.PutAsJsonAsync(path, dataString);
            var successIDs = await response.Content.ReadAsAsync<List<int>>();
            return successIDs;
        }

        public async Task<List<int>> Get_ProductGroupProduct(int productGroupID)
        {
            string path = $"dynamic/ProductGroup/Products?productGroupID={productGroupID}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, 60);
            var retailItemIDs = await response.Content.ReadAsAsync<List<int>>();
            return retailItemIDs;
        }

        /// <summary>
        /// Builds the same comma-joined ID string as Put_RetailGroupItems, sends it in both the
        /// query and the body, and returns the server's ID list.
        /// </summary>
        public async Task<List<int>> Put_ProductGroupProducts(int productGroupID, List<int> productIDs)
        {
            var dataString = string.Join(",", productIDs.ToArray());
            string path = $"dynamic/ProductGroup/Items?productGroupID={productGroupID}&productIDs={dataString}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.PutAsJsonAsync(path, dataString);
            var successIDs = await response.Content.ReadAsAsync<List<int>>();
            return successIDs;
        }

        public async Task Post_DbIntegrityFunction(string functionName)
        {
            // Sends a POST with no content. The function to run is named only in the query string,
            // and the response is not read.
            string path = $"dynamic/DbIntegrity?functionName={functionName}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.PostAsync(path, null);
        }

        public async Task<GridLayout> Get_GridLayout(string gridName)
        {
            string path = $"dynamic/GridLayout?gridName={gridName}";
            // Passes the CacheTime.DEFAULT value as the client's second argument, where the other
            // calls here pass a literal number.
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, (int)CacheTime.DEFAULT);
            var gridLayout = await response.Content.ReadAsAsync<GridLayout>();
            return gridLayout;
        }

        public async Task<int> Put_GridLayout(GridLayout model)
        {
            string path = $"dynamic/GridLayout";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.PutAsJsonAsync(path, model);
            // Awaited before the body is read, so the saved ID is parsed only after
            // CheckHttpResponse has run on the response.
            await CheckHttpResponse(response);
            var savedID = await response.Content.ReadAsAsync<int>();
            return savedID;
        }
    }
}
