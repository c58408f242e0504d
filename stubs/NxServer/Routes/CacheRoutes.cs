// Stand-in for the client's server (NxServer): the routes of the client's local cache (App_Cache in
// the client): the cache's schema (the tables of the client's CacheDb), a table's rows, the
// changes since a tracking key, and the row changes the client pushes. A table's rows are the
// store collection of its name; SysUser is read from the users and SysSettings from the System
// settings (and pushes to them go there); a pushed table the cache does not hold is kept under its
// own name (Person, the dynamic person screen's, goes to PeopleRoutes' persons). Every change
// moves the tracking key on (collection cacheTracking), so a client's
// GetCacheChanges brings its cache up to the store.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class CacheRoutes : IRouteFile
    {
        /// <summary>
        /// Table|key column|columns as "name type", "!" marking a NOT NULL column (served as the
        /// type's default when the row holds none). WriteTime is the client's own and never served.
        /// </summary>
        private static readonly string[] Schema =
        {
            "Account|AccountID|AccountID int!, fk_Contact int, AccountCode nvarchar(4000), AccountGroup nvarchar(4000), AccountName nvarchar(4000), AccountTypeE int!, AccountUseE int!, Active bit!, BalanceInc decimal(14,4), BankAccountName nvarchar(4000), BankAccountNumber nvarchar(4000), BankBranch nvarchar(4000), BankName nvarchar(4000), Commission nvarchar(4000), DefaultSaleTypeE int!, ExportAccountCode nvarchar(4000), ExportGlCode nvarchar(4000), gkContactCode nvarchar(4000), GkContactCodeOwner nvarchar(4000), GSTcode nvarchar(4000), IsOperator bit!, LastUpdated datetime!, Notetxt ntext!, OnlinePassword nvarchar(4000), OnlinePolicyE int!, PayMethodE int!, PriceGroup nvarchar(4000), RetailCommission nvarchar(4000), PrimaryKey int!, IbisSystemCode nvarchar(4000), AccountManager nvarchar(4000), ReportGroup1 nvarchar(4000), EmailAddress nvarchar(4000), WriteTime bigint",
            "CancelReason|PrimaryKey|PrimaryKey int!, Reason nvarchar(4000), Rate nvarchar(4000), Direct bit!, Active bit!, WriteTime bigint",
            "Contact|ContactID|ContactID int!, Fk_Address int, Active bit!, Addr1 nvarchar(4000), Addr2 nvarchar(4000), Addr3 nvarchar(4000), Addr4 nvarchar(4000), CompanyName nvarchar(4000), ContactCode nvarchar(4000), ContactGroup nvarchar(4000), ContactName nvarchar(4000), ContactNames nvarchar(4000), ContactNote ntext!, ContactSvrCode nvarchar(4000), Email nvarchar(4000), Fax nvarchar(4000), FirstName nvarchar(4000), gkContactCode nvarchar(4000), GstNum nvarchar(4000), IsCompany bit!, LastName nvarchar(4000), ListingManager nvarchar(4000), Mobile nvarchar(4000), Online bit!, OperatorTypeE int!, Password nvarchar(4000), Phone1 nvarchar(4000), Phone2 nvarchar(4000), RetailTypeE int!, SaleType nvarchar(4000), Website nvarchar(4000), PrimaryKey int!, NotTaxRegistered bit!, IbisSystemCode nvarchar(4000), CompanyICode nvarchar(4000), WriteTime bigint",
            "Device|PrimaryKey|PrimaryKey int!, fk_Location int, DeviceName nvarchar(4000), DeviceTypeE int, NetworkDomain nvarchar(4000), WriteTime bigint",
            "ItemUseRule|PrimaryKey|PrimaryKey int!, fk_RetailItem int!, fk_Location int, UsageGroup int!, AllowedUsage int!, WriteTime bigint",
            "ItemValidity|PrimaryKey|PrimaryKey int!, fk_RetailItem int!, ValidPeriod nvarchar(4000), ValidTimesMonday nvarchar(4000), ValidTimesTuesday nvarchar(4000), ValidTimesWednesday nvarchar(4000), ValidTimesThursday nvarchar(4000), ValidTimesFriday nvarchar(4000), ValidTimesSaturday nvarchar(4000), ValidTimesSunday nvarchar(4000), ValidTimesDay1 nvarchar(4000), ValidTimesDay2 nvarchar(4000), ValidTimesDay3 nvarchar(4000), ResuseWaitMin int, UsePeriod nvarchar(4000), WriteTime bigint",
            "Location|PrimaryKey|PrimaryKey int!, fk_Contact int!, fk_RetailLocation int, LocationName nvarchar(4000), PosRootMenu int, PromoReceiptActive bit!, PromoReceiptHtml ntext, OnlineName nvarchar(4000), RolesCSV nvarchar(4000), LocationCode nvarchar(4000), Grouping1 nvarchar(4000), WriteTime bigint",
            "OnlineServer|OnlineServerID|OnlineServerID int!, Description nvarchar(4000), gkContactCode nvarchar(4000), InternetAddress nvarchar(4000), OnlineGroup nvarchar(4000), Password nvarchar(4000), PortNumber int!, RemoteAccountCode nvarchar(4000), SvrCode nvarchar(4000), PrimaryKey int!, RemoteInterface int, WriteTime bigint",
            "OperatingCalendar|PrimaryKey|PrimaryKey int!, CalendarDate datetime!, ItemValidityDayID int, OperatingNotes ntext, WriteTime bigint",
            "PosMenu|PrimaryKey|PrimaryKey int!, MenuRoot nvarchar(4000), MenuCode nvarchar(4000), MenuParent nvarchar(4000), MenuCaption nvarchar(4000), MenuTypeE int!, RowPosition int!, ColumnPosition int!, SizeE int!, IconID int!, Color int!, Modifier nvarchar(4000), Password nvarchar(4000), KeyCode nvarchar(4000), sk_Parent int, WriteTime bigint",
            "PosPayType|PaymentTypeID|PaymentTypeID int!, Active bit!, DisplayOrder int!, EditOrder int!, ExchangeRate decimal(14,4), ExSellRate decimal(14,4), OpenCashDraw bit!, MenuCode nvarchar(4000), PayBehaviourE int!, PayCode nvarchar(4000), ReportGroup nvarchar(4000), PrimaryKey int!, Surcharge nvarchar(4000), WriteTime bigint",
            "PriceCode|PriceCodeID|PriceCodeID int!, fk_Contact int, fk_Product int, CodeType nvarchar(4000), Commissionable bit!, CostAccount nvarchar(4000), CurrencyCode nvarchar(4000), CustomOptionPolicyE int!, Discountable bit!, gkContactCode nvarchar(4000), gkPriceCode nvarchar(4000), gkProdCode nvarchar(4000), GstZeroRated bit!, LastUpdated datetime!, OnlinePolicyE int!, PriceCode nvarchar(4000), PriceCodeDesc nvarchar(4000), PriceSvrCode nvarchar(4000), ReportGroup nvarchar(4000), PrimaryKey int!, MaxCommission nvarchar(4000), WriteTime bigint",
            "PriceSeason|PriceSeasonID|PriceSeasonID int!, fk_Contact int, fk_Product int, gkContactCode nvarchar(4000), gkSeasonCode nvarchar(4000), PriceCodeID int!, PriceSeasonSvrCode nvarchar(4000), SeasonCode nvarchar(4000), SeasonEnd datetime!, SeasonNote nvarchar(4000), SeasonStart datetime!, PriceCode nvarchar(4000), gkProdCode nvarchar(4000), PrimaryKey int!, WriteTime bigint",
            "Product|ProductID|ProductID int!, fk_Contact int, fk_Account int, AccountCode nvarchar(4000), Active bit!, DisplayColour int!, Duration nvarchar(4000), EditScreenE int!, gkContactCode nvarchar(4000), gkContactCodeAcc nvarchar(4000), gkContactCodeMtk nvarchar(4000), gkProdCode nvarchar(4000), GroupType1 nvarchar(4000), GroupType2 nvarchar(4000), GroupType3 nvarchar(4000), ItineraryNote ntext!, KeyWords nvarchar(4000), NotifyByEmail nvarchar(4000), OnlineCode nvarchar(4000), OnlinePolicyE int!, PluCode int!, ProdAttribs int!, ProdCode nvarchar(4000), ProdDescription ntext!, ProdiCode nvarchar(4000), ProdName nvarchar(4000), ProdRevision int!, ProdSvrCode nvarchar(4000), ProdTimes nvarchar(4000), ProdTypeE int!, Region nvarchar(4000), RestrictTimes nvarchar(4000), VoucherPrintRules nvarchar(4000), PrimaryKey int!, IbisSystemCode nvarchar(4000), VoucherPromotion nvarchar(4000), OnlineDescription ntext, LatLong nvarchar(4000), DirectOnly bit!, ExpansionRules ntext, ManagerConstraints bit!, OnlineName nvarchar(4000), Colour nvarchar(4000), ExportReference nvarchar(4000), WriteTime bigint",
            "ProductComponent|ProdCompID|ProdCompID int!, ProductID int!, fk_PriceCode int, fk_Service int, CompAttribs int!, CompColour int!, ComponentName nvarchar(4000), CompPluCode int!, DropoffLocCaption nvarchar(4000), gkPriceCode nvarchar(4000), gkSectorCodeEnd nvarchar(4000), gkSectorCodeStart nvarchar(4000), gkServiceCode nvarchar(4000), OperatorNote nvarchar(4000), PickupLocCaption nvarchar(4000), Primary bit!, Priority int!, ProdComp nvarchar(4000), Required bit!, ServiceCode nvarchar(4000), ServiceSvrCode nvarchar(4000), ServiceUnits int!, TimeOffset int!, TimeSensitivity int!, VoucherNote nvarchar(4000), PrimaryKey int!, RevenueSplit nvarchar(4000), WriteTime bigint",
            "ProductNote|ProdNoteID|ProdNoteID int!, ProductID int, fk_Contact int, gkContactCode nvarchar(4000), NoteiCode nvarchar(4000), NoteOrder int!, ProdNoteCaption nvarchar(4000), ProdNoteE int!, ProdNoteTxt ntext!, PrimaryKey int!, WriteTime bigint",
            "RetailItem|ItemID|ItemID int!, Fk_Contact int, Active bit!, AllowDiscount bit!, BarCode nvarchar(4000), CostEx decimal(14,4)!, ExtraInfo nvarchar(4000), ItemDesc nvarchar(4000), ItemGroup nvarchar(4000), ItemTypeE int!, PLUcode int!, PriceEx decimal(14,4)!, PriceInc decimal(14,2)!, PriceTypeE int!, SubGroup nvarchar(4000), SupplierCode nvarchar(4000), PrimaryKey int!, PrintRuleE int!, ExtraInfoRequired bit!, DocketPrinterID int!, IsAddon bit!, MinUnits int!, GlCodeSale nvarchar(4000), GlCodePurchase nvarchar(4000), BuildItemPLU nvarchar(4000), AllowCommission bit!, SellOnline bit!, OnlineName nvarchar(4000), OnlineDescription ntext, VoucherTemplateID int!, VoucherDescription ntext, WriteTime int!",
            "RetailLocation|LocationID|LocationID int!, fk_Contact int, gkContactCode nvarchar(4000), LocationCode nvarchar(4000), LocationDesc nvarchar(4000), TillNames nvarchar(4000), PrimaryKey int!, Active bit!, WriteTime bigint",
            "Service|ServiceID|ServiceID int!, fk_Contact int, Active bit!, CloseOffset int!, Duration int!, ExclusiveProdCodes nvarchar(4000), gkContactCode nvarchar(4000), gkServiceCode nvarchar(4000), HasSectors bit!, ServiceCode nvarchar(4000), ServiceDesc nvarchar(4000), ServiceSvrCode nvarchar(4000), ServiceTypeE int!, PrimaryKey int!, Grouping1 nvarchar(4000), IsSecondary bit!, SpaceAllocation nvarchar(4000), CheckinRequired bit!, ManagerRequired bit!, ResourceRequired bit!, WriteTime bigint",
            "SysClientGridLayout|PrimaryKey|PrimaryKey int!, GridName nvarchar(4000), XmlLayout ntext!, LastEditDateTime datetime!, LastEditUserCode nvarchar(4000), Writetime bigint",
            "SysSettings|PropertyID|PropertyID int!, PropertyName nvarchar(4000), PropertyValue ntext!, PrimaryKey int!, WriteTime bigint",
            "SysUser|SysUserID|SysUserID int!, fk_Account int, sysProfileID int!, Active bit!, Connecting bit!, FullName nvarchar(4000), LastLogon datetime!, LogonName nvarchar(4000), PublicName nvarchar(4000), SecurityLevel int!, UserCode nvarchar(4000), UserNumber int!, Password nvarchar(4000), PrimaryKey int!, EmailAddress nvarchar(4000), HomePage nvarchar(4000), fk_Location int, RoleE int!, StartDate datetime, EndDate datetime, IsProductManager bit!, WriteTime bigint",
            "TourInfoDef|TourInfoDefID|TourInfoDefID int!, fk_Contact int, DisplayTxt nvarchar(4000), gkContactCode nvarchar(4000), InfoTypeE int!, OnlinePolicyE int!, ReportAs nvarchar(4000), UseInternal bit!, VideoFormat nvarchar(4000), PrimaryKey int!, WriteTime bigint",
            "ServiceResource|ResourceID|ResourceID int!, fk_Product int, fk_Service int, ServiceID int!, Active bit!, DisplayGroup nvarchar(50)!, GkProdCode nvarchar(50)!, IsResManager bit!, ResGroup nvarchar(50)!, ResName nvarchar(50)!, ResNoteTxt nvarchar(255)!, UseOrder int!, PrimaryKey int!, ClosingTime nvarchar(10), OpeningTime nvarchar(10), Certifications nvarchar(100), Weight int, Attributes nvarchar(500), WriteTime bigint",
            "ProductOnlineGroup|PrimaryKey|PrimaryKey int!, OnlineName nvarchar(100)!, InternalName nvarchar(100), Active bit!, Fk_Product_Keys nvarchar(1000)!, Note nvarchar(1000), Duration nvarchar(10), WriteTime bigint"
        };

        private const int Insert = 1, Update = 2, Delete = 3;

        private class Column
        {
            public string Name;
            public string DbType;
            public bool NotNull;
        }

        private class Table
        {
            public string Name;
            public string Key;
            public List<Column> Columns;
            public string Collection;
            public Func<JObject, bool> Filter = p => true;
            public JObject Defaults = new JObject();
            // Column -> store field; "" keeps a column out of what is served; "!Field" is the negation of a bool.
            public Dictionary<string, string> Map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            public string Field(string column)
            {
                string field;
                return Map.TryGetValue(column, out field) ? field : column;
            }

            public IEnumerable<Column> Served => Columns.Where(c => Field(c.Name) != "" && !IsWriteTime(c));
        }

        private static readonly List<Table> Tables = Schema.Select(Parse).ToList();

        private static bool IsWriteTime(Column column)
        {
            return column.Name.Equals("WriteTime", StringComparison.OrdinalIgnoreCase);
        }

        private static Table Parse(string text)
        {
            var parts = text.Split('|');
            var table = new Table
            {
                Name = parts[0],
                Key = parts[1],
                Collection = parts[0],
                Columns = parts[2].Split(new[] { ", " }, StringSplitOptions.None).Select(c => c.Split(' ')).Select(c => new Column { Name = c[0], DbType = c[1].TrimEnd('!'), NotNull = c[1].EndsWith("!") }).ToList(),
            };
            if (table.Name == "SysUser")
            {
                table.Collection = "users";
                table.Map["SysUserID"] = "Fk_SysUser";
                table.Map["PrimaryKey"] = "Fk_SysUser";
                table.Map["sysProfileID"] = "UserProfileID";
                table.Map["SecurityLevel"] = "UserSecurityLevel";
                table.Map["Active"] = "!Inactive";
                table.Map["Password"] = "";
                table.Map["UserNumber"] = "PIN";
            }
            else if (table.Name == "SysSettings")
            {
                table.Collection = "settings";
                table.Filter = p => Json.Same(p, "Scope", "System") && Json.Same(p, "Key", "");
                table.Defaults = new JObject { ["Scope"] = "System", ["Key"] = "" };
                table.Map["PrimaryKey"] = "PropertyID";
                table.Map["PropertyName"] = "Name";
                table.Map["PropertyValue"] = "Value";
            }
            return table;
        }

        public void Register(RouteTable routes)
        {
            routes.Rpc(GetSchema, "NxSystem_GetCacheSchema");
            routes.Rpc(GetTableData, "NxSystem_GetCacheTableData");
            routes.Rpc(GetChanges, "NxSystem_GetCacheChanges");
            routes.Rpc(PushChanges, "NxSystem_PushDbChanges");
        }

        private static object GetSchema(Request r)
        {
            var dto = r.BodyObject;
            var system = r.Store["system"].All().FirstOrDefault() ?? new JObject();
            Json.Set(dto, "DatabaseVersion", Json.Str(system, "ServerVersion"));
            Json.Set(dto, "TableInfoList", new JArray(Tables.Select(t => new JObject
            {
                ["TableName"] = t.Name,
                ["PrimaryKeyFieldName"] = t.Key,
                // WriteTime is not served, so the cache fills it itself: 0.
                ["FieldInfoList"] = new JArray(t.Columns.Select(c => new JObject { ["FieldName"] = c.Name, ["DbType"] = IsWriteTime(c) ? c.DbType + " DEFAULT 0" : c.DbType, ["IsPrimaryKey"] = c.Name == t.Key })),
            })));
            Json.Set(dto, "ServerTrackingKey", TrackingKey(r.Store));
            return dto;
        }

        /// <summary>
        /// The table's rows as a JSON table (null when it has none, so the client leaves it empty).
        /// </summary>
        private static object GetTableData(Request r)
        {
            var dto = r.BodyObject;
            var table = Find(Json.Str(dto, "TableName"));
            var rows = Rows(r.Store, table).Select(p => new JObject(table.Served.Select(c => new JProperty(c.Name, Value(table, c, p))))).ToList();
            Json.Set(dto, "TableData", rows.Count == 0 ? null : new JArray(rows));
            return dto;
        }

        /// <summary>
        /// The rows changed since the client's tracking key, the last change of each row.
        /// </summary>
        private static object GetChanges(Request r)
        {
            var dto = r.BodyObject;
            SetServerChanges(r.Store, dto, Json.Long(dto, "ClientTrackingKey"));
            return dto;
        }

        /// <summary>
        /// Applies each client change to its table's rows: an insert gets the next key (told back
        /// as PrimaryKey), an update or delete needs the row. Each change's outcome is set; the
        /// reply carries the server's changes since the client's tracking key.
        /// </summary>
        private static object PushChanges(Request r)
        {
            var dto = r.BodyObject;
            foreach (var change in (dto["ClientChanges"] as JArray ?? new JArray()).OfType<JObject>())
            {
                try
                {
                    Apply(r.Store, change);
                    Json.Set(change, "Successful", true);
                }
                catch (ApiError ex)
                {
                    Json.Set(change, "Successful", false);
                    Json.Set(change, "Message", ex.Message);
                }
            }
            SetServerChanges(r.Store, dto, Json.Long(dto, "ClientTrackingKey"));
            return dto;
        }

        /// <summary>
        /// A table the cache does not hold: kept as it comes, under its own name and key field,
        /// except Person (the dynamic person screen's) and PersonMembership, which are PeopleRoutes'
        /// persons and personMemberships.
        /// </summary>
        private static Table Unheld(string name, string key)
        {
            var table = new Table { Name = name, Key = key, Collection = name, Columns = new List<Column>() };
            if (string.Equals(name, "Person", StringComparison.OrdinalIgnoreCase))
            {
                table.Collection = "persons";
                table.Map["PrimaryKey"] = "Fk_Person";
            }
            if (string.Equals(name, "PersonMembership", StringComparison.OrdinalIgnoreCase))
            {
                table.Collection = "personMemberships";
                table.Map["PrimaryKey"] = "Fk_PersonMembership";
            }
            return table;
        }

        private static void Apply(Store store, JObject change)
        {
            string name = Json.Str(change, "TableName");
            var table = Tables.FirstOrDefault(t => t.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                ?? Unheld(name, Json.Str(change, "PrimaryKeyFieldName"));
            if (string.IsNullOrEmpty(table.Name) || string.IsNullOrEmpty(table.Key)) throw new ApiError(400, "A change names no table or key field.");
            var collection = store[table.Collection];
            var keyField = table.Field(table.Key);
            var names = (change["FieldNames"] as JArray ?? new JArray()).Select(p => (string)p).ToList();
            var values = (change["NewValues"] as JArray ?? new JArray()).ToList();
            int action = Json.Int(change, "Action");
            long key = Json.Long(change, "PrimaryKey");
            if (action == Insert)
            {
                var row = (JObject)table.Defaults.DeepClone();
                Set(table, row, names, values);
                Json.Set(row, keyField, 0);
                key = Json.Long(collection.Add(row, keyField), keyField);
                if (keyField != "PrimaryKey" && table.Columns.Any(c => c.Name == "PrimaryKey")) collection.Update(p => Json.Long(p, keyField) == key, p => Json.Set(p, "PrimaryKey", key));
                Json.Set(change, "PrimaryKey", key);
            }
            else if (action == Update)
            {
                if (collection.Update(p => table.Filter(p) && Json.Long(p, keyField) == key, p => Set(table, p, names, values)).Count == 0)
                    throw new ApiError(404, $"{table.Name} {key} does not exist.");
            }
            else if (action == Delete)
            {
                if (collection.Remove(p => table.Filter(p) && Json.Long(p, keyField) == key) == 0)
                    throw new ApiError(404, $"{table.Name} {key} does not exist.");
            }
            else
            {
                throw new ApiError(400, $"Change action {action} is not known.");
            }
            Track(store, table.Name, key, action);
        }

        private static void Set(Table table, JObject row, List<string> names, List<JToken> values)
        {
            for (int i = 0; i < names.Count && i < values.Count; i++)
            {
                var field = table.Field(names[i]);
                if (field == "") continue;
                if (field.StartsWith("!")) Json.Set(row, field.Substring(1), !(bool)values[i]);
                else Json.Set(row, field, values[i]);
            }
        }

        private static void SetServerChanges(Store store, JObject dto, long since)
        {
            var tracking = store["cacheTracking"].Where(p => Json.Long(p, "TrackingKey") > since && Tables.Any(t => Json.Same(p, "TableName", t.Name)));
            var changes = new JArray();
            foreach (var byTable in tracking.GroupBy(p => Json.Str(p, "TableName")))
            {
                var table = Find(byTable.Key);
                var rows = Rows(store, table);
                var keyField = table.Field(table.Key);
                var rowChanges = byTable.GroupBy(p => Json.Long(p, "PrimaryKey")).Select(k =>
                {
                    var row = rows.FirstOrDefault(p => Json.Long(p, keyField) == k.Key);
                    return new JObject
                    {
                        ["ChangeAction"] = row == null ? Delete : (Json.Int(k.Last(), "Action") == Insert ? Insert : Update),
                        ["PrimaryKey"] = k.Key,
                        ["Values"] = row == null ? new JArray() : new JArray(table.Served.Select(c => Value(table, c, row))),
                    };
                });
                changes.Add(new JObject
                {
                    ["TableName"] = table.Name,
                    ["PrimaryKeyFieldName"] = table.Key,
                    ["FieldNames"] = new JArray(table.Served.Select(c => c.Name)),
                    ["Changes"] = new JArray(rowChanges),
                });
            }
            Json.Set(dto, "ServerDataChanges", changes);
            Json.Set(dto, "ServerTrackingKey", TrackingKey(store));
        }

        /// <summary>
        /// The table's rows, each given a key first when it has none.
        /// </summary>
        private static List<JObject> Rows(Store store, Table table)
        {
            var collection = store[table.Collection];
            var keyField = table.Field(table.Key);
            long next = collection.All().Select(p => Json.Long(p, keyField)).DefaultIfEmpty(0).Max();
            collection.Update(p => table.Filter(p) && Json.Long(p, keyField) == 0, p => Json.Set(p, keyField, ++next));
            return collection.Where(table.Filter);
        }

        private static JToken Value(Table table, Column column, JObject row)
        {
            var field = table.Field(column.Name);
            var value = field.StartsWith("!") ? new JValue(!Json.Bool(row, field.Substring(1))) : Json.Get(row, field);
            if ((value == null || value.Type == JTokenType.Null) && column.NotNull)
            {
                if (column.DbType.StartsWith("bit")) return false;
                if (column.DbType.StartsWith("datetime")) return new DateTime(1900, 1, 1);
                if (column.DbType.Contains("char") || column.DbType.Contains("text")) return "";
                return 0;
            }
            return value == null ? JValue.CreateNull() : value.DeepClone();
        }

        private static Table Find(string name)
        {
            return Tables.FirstOrDefault(t => t.Name.Equals(name, StringComparison.OrdinalIgnoreCase)) ?? throw new ApiError(400, $"The cache has no table '{name}'.");
        }

        private static long TrackingKey(Store store)
        {
            return store["cacheTracking"].All().Select(p => Json.Long(p, "TrackingKey")).DefaultIfEmpty(0).Max();
        }

        private static void Track(Store store, string tableName, long key, int action)
        {
            store["cacheTracking"].Add(new JObject { ["TableName"] = tableName, ["PrimaryKey"] = key, ["Action"] = action }, "TrackingKey");
        }
    }
}
