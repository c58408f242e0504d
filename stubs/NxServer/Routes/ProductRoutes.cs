// Stand-in for the client's server (NxServer): the routes of the operator, product, price season,
// package, event and booking-list setup screens (ManageProductForm, ProductSetupForm, PackageForm,
// PackageGroupForm, PackagingForm, EventForm, TourInfoDefForm): new companies and products
// (Application_AddNewEntity), price season options (api/app/ProductSetup) and their copy
// (Application_CopyPriceSeason), a product's components copied onto another
// (api/app/OperatorSetup/CopyProductComponents), and the dynamic forms (api/dynamic): their definitions, served
// from the collection dynamicLayouts (seeded in data/dynamicLayouts.json), and their rows, read
// from the collection of the object's name (what the client's cache pushes write there).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class ProductRoutes : IRouteFile
    {
        private const int Insert = 1;

        // The cache's own route, whose reply carries the cache rows changed since the client's key.
        private static readonly Lazy<Func<Request, object>> CacheChanges = new Lazy<Func<Request, object>>(
            () => RouteTable.Discover().Resolve("POST", "NxSystem/GetCacheChanges", new Dictionary<string, string>()));

        public void Register(RouteTable routes)
        {
            routes.Rpc(AddNewEntity, "Application_AddNewEntity");
            routes.Rpc(CopyPriceSeason, "Application_CopyPriceSeason");

            routes.Map("GET", "api/app/ProductSetup/PriceSeasonOptionForCodes", r => Options(r.Store, p => InCsv(r.Q("gkPriceCodesCSV"), Json.Str(p, "GkPriceCode"))));
            routes.Map("GET", "api/app/ProductSetup/PriceSeasonOptionForSeasons", r => Options(r.Store, p => Json.Long(p, "PriceSeasonID") == r.QInt("priceSeasonID")));
            routes.Map("PUT", "api/app/ProductSetup/PriceSeasonOptionForCodes", PutOptions);

            routes.Map("GET", "api/app/OperatorSetup/Products", r => r.Store["Product"].Where(p => (r.QInt("fk_Contact") == 0 || Json.Long(p, "fk_Contact") == r.QInt("fk_Contact")) && (!r.QBool("activeOnly") || Json.Bool(p, "Active"))).Select(p => ProductOf(r.Store, p)).ToList());
            routes.Map("GET", "api/app/OperatorSetup/PriceSeasons", r => r.Store["PriceSeason"].Where(p => Json.Long(p, "fk_Contact") == r.QInt("fk_Contact")).Select(p => new JObject { ["Fk_PriceSeason"] = Json.Long(p, "PriceSeasonID"), ["StartDateTime"] = Json.Get(p, "SeasonStart"), ["Note"] = Json.Str(p, "SeasonNote") }).OrderBy(p => (DateTime?)p["StartDateTime"]).ToList());
            routes.Map("GET", "api/app/OperatorSetup/PriceCodes", r => r.Store["PriceCode"].All().Select(p => new JObject { ["Key"] = Json.Str(p, "PriceCodeID"), ["Value"] = Json.Str(p, "gkPriceCode") }).OrderBy(p => (string)p["Value"]).ToList());
            routes.Map("GET", "api/app/OperatorSetup/PriceGroups", r => r.Store["Account"].All().Select(p => Json.Str(p, "PriceGroup")).Where(p => !string.IsNullOrEmpty(p)).Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(p => p).Select(p => new JObject { ["Key"] = p, ["Value"] = p }).ToList());
            routes.Map("GET", "api/app/OperatorSetup/PriceCodeConsumers", r => r.Store["Product"].Where(p => r.Store["ProductComponent"].Where(c => Json.Long(c, "ProductID") == Json.Long(p, "ProductID")).Any(c => InCsv(r.Q("priceCodesCSV"), Json.Str(c, "gkPriceCode")))).Select(p => ProductOf(r.Store, p)).ToList());
            routes.Map("GET", "api/app/OperatorSetup/Pricing", r => Pricing(r.Store, r.QInt("fk_Product"), r.QInt("fk_PriceSeason"), r.Q("priceGroup")));
            routes.Map("PUT", "api/app/OperatorSetup/ProductPricing", PutPricing);
            routes.Map("PUT", "api/app/OperatorSetup/CopyPricing", CopyPricing);
            routes.Map("PUT", "api/app/OperatorSetup/CopyProductComponents", CopyProductComponents);
            routes.Map("GET", "api/app/OperatorSetup/ProductAccountPriceCode", AccountPriceCodes);
            routes.Map("PUT", "api/app/OperatorSetup/ProductAccountPriceCode", PutAccountPriceCodes);
            routes.Map("DELETE", "api/app/OperatorSetup/ProductAccPrice", r => r.Store["ProductAccPrice"].Remove(p => Json.Long(p, "Fk_ProdAccPriceCode") == r.QInt("fk_ProductAccPrice")));

            routes.Map("GET", "api/app/Package/List", r => r.Store["Package"].All().Select(PackageOf).ToList());
            routes.Map("GET", "api/app/Package", r => PackageOf(r.Store["Package"].Find("PrimaryKey", r.QInt("fk_Package")) ?? throw new ApiError(404, $"Package {r.QInt("fk_Package")} does not exist.")));
            routes.Map("PUT", "api/app/Package/BuildOptions", r => BuildOptions(r.Store, r.QInt("fk_Package")));
            routes.Map("GET", "api/app/Package/Options", r => r.Store["packageOptionPrices"].Where(p => Json.Long(p, "Fk_Package") == r.QInt("fk_Package")).OrderBy(p => Json.Str(p, "Code")).ThenBy(p => Json.Str(p, "Component")).ToList());
            routes.Map("PUT", "api/app/Package/Options", PutPackageOptions);
            routes.Map("GET", "api/app/Package/ComponentOptions", r => ComponentOptions(r.Store, r.QInt("fk_PackageComponent"), r.Q("sourceDate")));
            routes.Map("GET", "api/app/PackageSetup/Config", r => PackageConfig(r.Store, r.QInt("fk_Package")));
            routes.Map("PUT", "api/app/PackageSetup/Config", PutPackageConfig);
            routes.Map("GET", "api/app/PackageSetup/ProductPriceOptions", ProductPriceOptions);
            routes.Map("PUT", "api/app/PackageSetup/ProductPriceOptions", PutProductPriceOptions);
            routes.Map("GET", "api/app/PackageSetup/ProductPricing", r => ComponentOptions(r.Store, r.QInt("fk_PackageComponent"), r.Q("sourceDate")).Select(p => { Json.Set(p, "BasePrice", Json.Get(p, "RetailPrice")); return p; }).ToList());
            routes.Map("GET", "api/app/PackageSetup/Products", r => r.Store["Product"].Where(p => Json.Bool(p, "Active")).Select(p => new JObject { ["Key"] = Json.Long(p, "ProductID"), ["Value"] = Json.Str(p, "ProdName") }).OrderBy(p => (string)p["Value"]).ToList());
            routes.Map("GET", "api/app/PackageSetup/RetailItems", r => r.Store["RetailItem"].Where(p => Json.Bool(p, "Active")).Select(p => new JObject { ["Key"] = Json.Long(p, "ItemID"), ["Value"] = Json.Str(p, "ItemDesc") }).OrderBy(p => (string)p["Value"]).ToList());
            routes.Map("GET", "api/app/Grouping/PackageGroupPackage", GroupPackages);
            routes.Map("PUT", "api/app/Grouping/PackageGroupPackage", PutGroupPackage);

            routes.Map("GET", "api/dynamic/GetDynamicLayout", r => r.Store["dynamicLayouts"].Find("ObjectName", r.Q("objectName")) ?? throw new ApiError(400, $"There is no form definition for '{r.Q("objectName")}'."));
            routes.Map("GET", "api/dynamic/GridLayout", r => r.Store["SysClientGridLayout"].Find("GridName", r.Q("gridName")));
            routes.Map("GET", "api/dynamic/{objectName}", TableData);
            routes.Map("GET", "api/dynamic/{objectName}/DistinctList", r => r.Store[r.RouteValues["objectName"]].All().Select(p => Json.Str(p, r.Q("fieldName"))).Where(p => !string.IsNullOrEmpty(p)).Distinct().OrderBy(p => p).ToList());
            routes.Map("GET", "api/dynamic/{objectName}/listFor/{fieldName}", ListFor);
            routes.Map("GET", "api/dynamic/{objectName}/enumFor/{fieldName}", r => r.Store["dynamicEnums"].Where(p => Json.Same(p, "ObjectName", r.RouteValues["objectName"]) && Json.Same(p, "FieldName", r.RouteValues["fieldName"])).Select(p => p["Items"]).FirstOrDefault() ?? new JArray());
        }

        #region New companies and products

        /// <summary>
        /// A new active company (contact) or a product of a company, with codes made from the name.
        /// A product gets its company's operator account (made with the first product). The reply
        /// tells the new key and carries the cache rows it changed.
        /// </summary>
        private static object AddNewEntity(Request r)
        {
            var dto = r.BodyObject;
            string name = (Json.Str(dto, "PrimaryName") ?? "").Trim();
            string serverCode = Json.Str(dto, "IbisServerCode") ?? "";
            string entity = Json.Str(dto, "EntityName") ?? "";
            if (name.Length == 0)
            {
                return Refuse(dto, $"The {entity} name cannot be blank.");
            }
            JObject row;
            if (entity.Equals("contact", StringComparison.OrdinalIgnoreCase))
            {
                string code = NewCode(r.Store["Contact"], "ContactCode", name);
                row = r.Store["Contact"].Add(new JObject
                {
                    ["ContactName"] = name,
                    ["CompanyName"] = name,
                    ["ContactCode"] = code,
                    ["gkContactCode"] = GkCode(code, serverCode),
                    ["ContactSvrCode"] = serverCode,
                    ["IsCompany"] = true,
                    ["Active"] = Json.Bool(dto, "Active"),
                }, "ContactID");
                Json.Set(row, "PrimaryKey", Json.Long(row, "ContactID"));
                r.Store["Contact"].Save(row, "ContactID");
                Track(r.Store, "Contact", Json.Long(row, "ContactID"));
            }
            else if (entity.Equals("product", StringComparison.OrdinalIgnoreCase))
            {
                var contact = r.Store["Contact"].Find("ContactID", Json.Long(dto, "Fk_Contact"));
                if (contact == null)
                {
                    return Refuse(dto, $"Company {Json.Long(dto, "Fk_Contact")} does not exist.");
                }
                var account = OperatorAccount(r.Store, contact);
                string code = NewCode(r.Store["Product"], "ProdCode", name);
                row = r.Store["Product"].Add(new JObject
                {
                    ["fk_Contact"] = Json.Long(contact, "ContactID"),
                    ["gkContactCode"] = Json.Str(contact, "gkContactCode"),
                    ["fk_Account"] = Json.Long(account, "AccountID"),
                    ["AccountCode"] = Json.Str(account, "AccountCode"),
                    ["ProdName"] = name,
                    ["ProdCode"] = code,
                    ["gkProdCode"] = GkCode(code, serverCode),
                    ["ProdSvrCode"] = serverCode,
                    ["ProdTypeE"] = Json.Int(dto, "IntField"),
                    ["Active"] = Json.Bool(dto, "Active"),
                }, "ProductID");
                Json.Set(row, "PrimaryKey", Json.Long(row, "ProductID"));
                r.Store["Product"].Save(row, "ProductID");
                Track(r.Store, "Product", Json.Long(row, "ProductID"));
            }
            else
            {
                return Refuse(dto, $"A new '{entity}' cannot be added here.");
            }
            Json.Set(dto, "PrimaryKey_New", Json.Long(row, "PrimaryKey"));
            return CacheChanges.Value(new Request(r.Raw, r.Path, dto.ToString(Formatting.None), r.Store));
        }

        /// <summary>
        /// The company's operator account, made (active, coded as the company) when it has none.
        /// </summary>
        private static JObject OperatorAccount(Store store, JObject contact)
        {
            var account = store["Account"].First(p => Json.Long(p, "fk_Contact") == Json.Long(contact, "ContactID") && Json.Bool(p, "IsOperator"));
            if (account != null)
            {
                return account;
            }
            account = store["Account"].Add(new JObject
            {
                ["fk_Contact"] = Json.Long(contact, "ContactID"),
                ["gkContactCode"] = Json.Str(contact, "gkContactCode"),
                ["AccountCode"] = NewCode(store["Account"], "AccountCode", Json.Str(contact, "ContactCode") ?? Json.Str(contact, "ContactName")),
                ["AccountName"] = Json.Str(contact, "ContactName"),
                ["IsOperator"] = true,
                ["Active"] = true,
                ["LastUpdated"] = DateTime.Now,
            }, "AccountID");
            Json.Set(account, "PrimaryKey", Json.Long(account, "AccountID"));
            store["Account"].Save(account, "AccountID");
            Track(store, "Account", Json.Long(account, "AccountID"));
            return account;
        }

        /// <summary>
        /// Up to eight capitals and digits of the name, with a number added when the code is taken.
        /// </summary>
        private static string NewCode(Collection collection, string field, string name)
        {
            string stem = new string(name.ToUpperInvariant().Where(char.IsLetterOrDigit).Take(8).ToArray());
            if (stem.Length == 0) stem = "X";
            var taken = new HashSet<string>(collection.All().Select(p => Json.Str(p, field) ?? ""), StringComparer.OrdinalIgnoreCase);
            string code = stem;
            for (int i = 2; taken.Contains(code); i++) code = stem + i;
            return code;
        }

        private static string GkCode(string code, string serverCode)
        {
            return string.IsNullOrEmpty(serverCode) ? code : code + "@" + serverCode;
        }

        private static void Track(Store store, string tableName, long key)
        {
            store["cacheTracking"].Add(new JObject { ["TableName"] = tableName, ["PrimaryKey"] = key, ["Action"] = Insert }, "TrackingKey");
        }

        private static JObject Refuse(JObject dto, string message)
        {
            Json.Set(dto, "Error", message);
            return dto;
        }

        #endregion

        #region Price season options

        private static List<JObject> Options(Store store, Func<JObject, bool> match)
        {
            return store["PriceSeasonOption"].Where(match).OrderBy(p => Json.Long(p, "PriceSeasonID")).ThenBy(p => Json.Int(p, "OrderNum")).ToList();
        }

        private static bool InCsv(string csv, string value)
        {
            return (csv ?? "").Split(',').Any(p => p.Trim().Length > 0 && p.Trim().Equals(value ?? "", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Saves each option sent; one with no key yet (0 or the client's temporary negative key)
        /// gets the next key. Returns how many were saved.
        /// </summary>
        private static object PutOptions(Request r)
        {
            int saved = 0;
            foreach (var option in r.BodyArray.OfType<JObject>())
            {
                if (Json.Long(option, "PriceSeasonOptionID") <= 0) Json.Set(option, "PriceSeasonOptionID", 0);
                option.Remove("_Original"); // the client's copy of what it loaded, not a column
                var stored = r.Store["PriceSeasonOption"].Save(option, "PriceSeasonOptionID");
                Json.Set(stored, "Fk_PriceSeasonOption", Json.Long(stored, "PriceSeasonOptionID"));
                r.Store["PriceSeasonOption"].Save(stored, "PriceSeasonOptionID");
                saved++;
            }
            return saved;
        }

        /// <summary>
        /// Copies the options of one season (of the price code, or of all codes when none is given)
        /// into another season of the same company: an option the target lacks is added; one it
        /// has (same price code and option) takes the source's pricing only when OverwritePricing.
        /// </summary>
        private static object CopyPriceSeason(Request r)
        {
            var dto = r.BodyObject;
            long fromID = Json.Long(dto, "CopyFromPriceSeasonID"), toID = Json.Long(dto, "CopyToPriceSeasonID");
            var from = r.Store["PriceSeason"].Find("PriceSeasonID", fromID);
            var to = r.Store["PriceSeason"].Find("PriceSeasonID", toID);
            if (from == null || to == null)
            {
                return Refuse(dto, $"Price season {(from == null ? fromID : toID)} does not exist.");
            }
            if (fromID == toID)
            {
                return Refuse(dto, "A price season cannot be copied onto itself.");
            }
            if (Json.Long(from, "fk_Contact") != Json.Long(to, "fk_Contact"))
            {
                return Refuse(dto, "The price seasons belong to different companies.");
            }
            string priceCode = Json.Str(dto, "GkPriceCode");
            bool overwrite = Json.Bool(dto, "OverwritePricing");
            var options = r.Store["PriceSeasonOption"];
            foreach (var source in Options(r.Store, p => Json.Long(p, "PriceSeasonID") == fromID && (string.IsNullOrEmpty(priceCode) || Json.Same(p, "GkPriceCode", priceCode))))
            {
                var target = options.First(p => Json.Long(p, "PriceSeasonID") == toID && Json.Same(p, "GkPriceCode", Json.Str(source, "GkPriceCode")) && Json.Same(p, "OptionCode", Json.Str(source, "OptionCode")));
                if (target != null && !overwrite)
                {
                    continue;
                }
                var copy = (JObject)source.DeepClone();
                Json.Set(copy, "PriceSeasonID", toID);
                Json.Set(copy, "PriceSeasonOptionID", target == null ? 0 : Json.Long(target, "PriceSeasonOptionID"));
                var stored = options.Save(copy, "PriceSeasonOptionID");
                Json.Set(stored, "Fk_PriceSeasonOption", Json.Long(stored, "PriceSeasonOptionID"));
                options.Save(stored, "PriceSeasonOptionID");
            }
            return dto;
        }

        #endregion

        #region Operator setup (ProductSetupForm)

        private static JObject ProductOf(Store store, JObject p)
        {
            return new JObject
            {
                ["Fk_Contact"] = Json.Long(p, "fk_Contact"),
                ["Fk_Product"] = Json.Long(p, "ProductID"),
                ["Code"] = Json.Str(p, "ProdCode"),
                ["Name"] = Json.Str(p, "ProdName"),
                ["OperatorName"] = Json.Str(store["Contact"].Find("ContactID", Json.Long(p, "fk_Contact")), "ContactName"),
                ["Grouping1"] = Json.Str(p, "GroupType1"),
                ["Grouping2"] = Json.Str(p, "GroupType2"),
                ["Grouping3"] = Json.Str(p, "GroupType3"),
                ["IsActive"] = Json.Bool(p, "Active"),
            };
        }

        /// <summary>
        /// The product's prices in the season: one point for each of its components' price codes
        /// and each option of the season (a code lacking an option has no price). For a price
        /// group (an account code), a component with a price code of the group's (its account
        /// price codes) is priced by that code instead (IsCustom).
        /// </summary>
        private static object Pricing(Store store, int fk_Product, int fk_PriceSeason, string priceGroup)
        {
            var codes = new List<Tuple<string, string, bool>>();
            foreach (var component in store["ProductComponent"].Where(p => Json.Long(p, "ProductID") == fk_Product).OrderBy(p => Json.Int(p, "Priority")))
            {
                var own = string.IsNullOrEmpty(priceGroup) ? null : store["ProductAccPrice"].First(p => Json.Long(p, "ProdCompID") == Json.Long(component, "ProdCompID") && Json.Same(p, "AccountCode", priceGroup));
                string code = own == null ? Json.Str(component, "gkPriceCode") : Json.Str(store["PriceCode"].Find("PriceCodeID", Json.Long(own, "Fk_PriceCode")), "gkPriceCode");
                if (!string.IsNullOrEmpty(code) && !codes.Any(p => p.Item1.Equals(code, StringComparison.OrdinalIgnoreCase)))
                {
                    codes.Add(Tuple.Create(code, Json.Str(component, "ProdComp"), own != null));
                }
            }
            var options = Options(store, p => Json.Long(p, "PriceSeasonID") == fk_PriceSeason && codes.Any(c => Json.Same(p, "GkPriceCode", c.Item1)));
            var points = new List<JObject>();
            foreach (var optionCode in options.OrderBy(p => Json.Int(p, "OrderNum")).Select(p => Json.Str(p, "OptionCode")).Distinct(StringComparer.OrdinalIgnoreCase))
            {
                foreach (var code in codes)
                {
                    var option = options.FirstOrDefault(p => Json.Same(p, "GkPriceCode", code.Item1) && Json.Same(p, "OptionCode", optionCode));
                    points.Add(new JObject
                    {
                        ["Fk_Product"] = fk_Product,
                        ["Fk_PriceSeason"] = fk_PriceSeason,
                        ["Fk_PriceCode"] = Json.Long(store["PriceCode"].Find("gkPriceCode", code.Item1), "PriceCodeID"),
                        ["ProdCompCode"] = code.Item2,
                        ["PriceCode"] = code.Item1,
                        ["OptionCode"] = optionCode,
                        ["OptionName"] = optionCode,
                        ["ListOrder"] = Json.Int(option, "OrderNum"),
                        ["UnitSellInc"] = option == null ? null : Json.Get(option, "UnitPriceInc"),
                        ["IsCustom"] = code.Item3,
                    });
                }
            }
            return points;
        }

        /// <summary>
        /// Saves each price sent as its price code's option in the season, with its ex-tax price
        /// (made when the option is new to the code; an empty price removes it). Returns how many
        /// were saved or removed.
        /// </summary>
        private static object PutPricing(Request r)
        {
            int saved = 0;
            foreach (var point in r.BodyArray.OfType<JObject>())
            {
                long season = Json.Long(point, "Fk_PriceSeason");
                string code = Json.Str(point, "PriceCode"), optionCode = Json.Str(point, "OptionCode");
                if (Json.Str(point, "UnitSellInc") == null)
                {
                    // An emptied price takes the option off the code in that season.
                    saved += r.Store["PriceSeasonOption"].Remove(p => Json.Long(p, "PriceSeasonID") == season && Json.Same(p, "GkPriceCode", code) && Json.Same(p, "OptionCode", optionCode));
                    continue;
                }
                var option = Options(r.Store, p => Json.Long(p, "PriceSeasonID") == season && Json.Same(p, "GkPriceCode", code) && Json.Same(p, "OptionCode", optionCode)).FirstOrDefault()
                    ?? new JObject { ["PriceSeasonID"] = season, ["GkPriceCode"] = code, ["OptionCode"] = optionCode, ["OrderNum"] = Json.Int(point, "ListOrder"), ["PlacesPU"] = 1 };
                Json.Set(option, "UnitPriceInc", Json.Get(point, "UnitSellInc"));
                Json.Set(option, "UnitPriceEx", StockRoutes.PriceEx(r.Store, Json.Dec(point, "UnitSellInc")));
                var stored = r.Store["PriceSeasonOption"].Save(option, "PriceSeasonOptionID");
                Json.Set(stored, "Fk_PriceSeasonOption", Json.Long(stored, "PriceSeasonOptionID"));
                r.Store["PriceSeasonOption"].Save(stored, "PriceSeasonOptionID");
                saved++;
            }
            return saved;
        }

        /// <summary>
        /// Copies one season's options of the price code (of every code when none is given) into
        /// another season, replacing the destination's; returns how many were copied.
        /// </summary>
        private static object CopyPricing(Request r)
        {
            long from = r.QInt("fk_PriceSeason_Source"), to = r.QInt("fk_PriceSeason_Destination");
            string code = r.QInt("fk_PriceCode") == 0 ? null : Json.Str(r.Store["PriceCode"].Find("PriceCodeID", r.QInt("fk_PriceCode")), "gkPriceCode") ?? throw new ApiError(404, $"Price code {r.QInt("fk_PriceCode")} does not exist.");
            if (from == to) throw new ApiError(400, "A price season cannot be copied onto itself.");
            var options = r.Store["PriceSeasonOption"];
            var source = Options(r.Store, p => Json.Long(p, "PriceSeasonID") == from && (code == null || Json.Same(p, "GkPriceCode", code)));
            options.Remove(p => Json.Long(p, "PriceSeasonID") == to && source.Any(s => Json.Same(p, "GkPriceCode", Json.Str(s, "GkPriceCode"))));
            foreach (var option in source)
            {
                Json.Set(option, "PriceSeasonID", to);
                Json.Set(option, "PriceSeasonOptionID", 0);
                var stored = options.Save(option, "PriceSeasonOptionID");
                Json.Set(stored, "Fk_PriceSeasonOption", Json.Long(stored, "PriceSeasonOptionID"));
                options.Save(stored, "PriceSeasonOptionID");
            }
            return source.Count;
        }

        /// <summary>
        /// Copies the source product's components onto the destination product, after the ones it
        /// has (each a new component in the client's cache); returns how many were copied.
        /// </summary>
        private static object CopyProductComponents(Request r)
        {
            long from = r.QInt("fk_Product_Source"), to = r.QInt("fk_Product_Destination");
            if (from == to) throw new ApiError(400, "A product cannot be copied onto itself.");
            if (r.Store["Product"].Find("ProductID", to) == null) throw new ApiError(404, $"Product {to} does not exist.");
            var components = r.Store["ProductComponent"];
            int priority = components.Where(p => Json.Long(p, "ProductID") == to).Select(p => Json.Int(p, "Priority")).DefaultIfEmpty(0).Max();
            var source = components.Where(p => Json.Long(p, "ProductID") == from).OrderBy(p => Json.Int(p, "Priority")).ToList();
            foreach (var component in source)
            {
                Json.Set(component, "ProductID", to);
                Json.Set(component, "ProdCompID", 0);
                Json.Set(component, "Priority", ++priority);
                var stored = components.Add(component, "ProdCompID");
                Json.Set(stored, "PrimaryKey", Json.Long(stored, "ProdCompID"));
                components.Save(stored, "ProdCompID");
                Track(r.Store, "ProductComponent", Json.Long(stored, "ProdCompID"));
            }
            return source.Count;
        }

        /// <summary>
        /// The account price codes (price groups) of one component (prodCompID) or of all a
        /// product's components (productID).
        /// </summary>
        private static object AccountPriceCodes(Request r)
        {
            if (r.Q("productID") != null)
            {
                var components = r.Store["ProductComponent"].Where(p => Json.Long(p, "ProductID") == r.QInt("productID")).Select(p => Json.Long(p, "ProdCompID")).ToList();
                return r.Store["ProductAccPrice"].Where(p => components.Contains(Json.Long(p, "ProdCompID")));
            }
            return r.Store["ProductAccPrice"].Where(p => Json.Long(p, "ProdCompID") == r.QInt("prodCompID"));
        }

        /// <summary>
        /// Sets the component's account price codes to those sent (a new one gets a key); returns
        /// how many there are.
        /// </summary>
        private static object PutAccountPriceCodes(Request r)
        {
            int prodCompID = r.QInt("prodCompID");
            var rows = r.BodyArray.OfType<JObject>().ToList();
            if (rows.Any(p => string.IsNullOrWhiteSpace(Json.Str(p, "AccountCode"))))
            {
                throw new ApiError(400, "A price group needs an account code.");
            }
            var kept = rows.Select(p => Json.Long(p, "Fk_ProdAccPriceCode")).Where(p => p > 0).ToList();
            r.Store["ProductAccPrice"].Remove(p => Json.Long(p, "ProdCompID") == prodCompID && !kept.Contains(Json.Long(p, "Fk_ProdAccPriceCode")));
            foreach (var row in rows)
            {
                Json.Set(row, "ProdCompID", prodCompID);
                r.Store["ProductAccPrice"].Save(row, "Fk_ProdAccPriceCode");
            }
            return rows.Count;
        }

        #endregion

        #region Packages and package groups

        /// <summary>A package row (the dynamic form's Package table) as the package API gives it.</summary>
        private static JObject PackageOf(JObject row)
        {
            var package = (JObject)row.DeepClone();
            Json.Set(package, "Fk_Package", Json.Long(row, "PrimaryKey"));
            return package;
        }

        /// <summary>
        /// The package's option prices: one line for each of its options (adult, child, ...) and
        /// each of its components. A line the package lacks is added, priced at the retail price
        /// of the component's product option of the same code (current season); lines already
        /// there keep their prices. Returns how many lines were added.
        /// </summary>
        private static object BuildOptions(Store store, int fk_Package)
        {
            if (store["Package"].Find("PrimaryKey", fk_Package) == null)
            {
                throw new ApiError(404, $"Package {fk_Package} does not exist.");
            }
            var lines = store["packageOptionPrices"];
            int added = 0;
            foreach (var option in store["PackageOption"].Where(p => Json.Long(p, "Fk_Package") == fk_Package && Json.Bool(p, "Active")))
            {
                foreach (var component in store["PackageComponent"].Where(p => Json.Long(p, "Fk_Package") == fk_Package && Json.Bool(p, "Active")))
                {
                    long fk_Component = Json.Long(component, "PrimaryKey");
                    if (lines.First(p => Json.Long(p, "Fk_PackageComponent") == fk_Component && Json.Long(p, "Fk_PackageComponentOption") == Json.Long(option, "PrimaryKey")) != null)
                    {
                        continue;
                    }
                    // A retail item's one option, the item at its price, prices every package option.
                    var product = ComponentOptions(store, (int)fk_Component, null).FirstOrDefault(p => Json.Long(component, "Fk_RetailItem") != 0 || Json.Same(p, "RemoteCode", Json.Str(option, "Code")));
                    decimal? retail = product == null ? (decimal?)null : (decimal)product["RetailPrice"] * Math.Max(1, Json.Int(component, "Units"));
                    lines.Add(new JObject
                    {
                        ["Fk_Package"] = fk_Package,
                        ["Fk_PackageComponent"] = fk_Component,
                        ["Component"] = ComponentName(store, component),
                        ["Fk_PackageComponentOption"] = Json.Long(option, "PrimaryKey"),
                        ["Code"] = Json.Str(option, "Code"),
                        ["RemoteCode"] = product == null ? null : Json.Str(product, "RemoteCode"),
                        ["RetailPrice"] = retail,
                        ["UnitPrice"] = retail ?? 0,
                    }, "Fk_PackageOption");
                    added++;
                }
            }
            return added;
        }

        private static string ComponentName(Store store, JObject component)
        {
            var product = store["Product"].Find("ProductID", Json.Long(component, "Fk_Product"));
            var item = store["RetailItem"].Find("ItemID", Json.Long(component, "Fk_RetailItem"));
            return Json.Str(product, "ProdName") ?? Json.Str(item, "ItemDesc") ?? $"Component {Json.Long(component, "PrimaryKey")}";
        }

        /// <summary>
        /// The price options a component can sell: its product's options in the season current on
        /// the date (today when none), or its retail item at its price.
        /// </summary>
        private static List<JObject> ComponentOptions(Store store, int fk_PackageComponent, string sourceDate)
        {
            var component = store["PackageComponent"].Find("PrimaryKey", fk_PackageComponent) ?? throw new ApiError(404, $"Package component {fk_PackageComponent} does not exist.");
            DateTime date;
            if (!DateTime.TryParse(sourceDate, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)) date = DateTime.Today;
            var item = store["RetailItem"].Find("ItemID", Json.Long(component, "Fk_RetailItem"));
            if (item != null)
            {
                return new List<JObject> { new JObject { ["Fk_PackageComponent"] = fk_PackageComponent, ["RemoteCode"] = Json.Str(item, "ItemDesc"), ["RemoteName"] = Json.Str(item, "ItemDesc"), ["RetailPrice"] = Json.Dec(item, "PriceInc") } };
            }
            var product = store["Product"].Find("ProductID", Json.Long(component, "Fk_Product"));
            if (product == null)
            {
                return new List<JObject>();
            }
            long season = store["PriceSeason"].Where(p => Json.Long(p, "fk_Contact") == Json.Long(product, "fk_Contact") && (DateTime?)Json.Get(p, "SeasonStart") <= date)
                .OrderByDescending(p => (DateTime?)Json.Get(p, "SeasonStart")).Select(p => Json.Long(p, "PriceSeasonID")).FirstOrDefault();
            return Options(store, p => Json.Long(p, "PriceSeasonID") == season && Json.Same(p, "GkPriceCode", Json.Str(product, "gkProdCode"))).Select(p => new JObject
            {
                ["Fk_PackageComponent"] = fk_PackageComponent,
                ["Fk_Product"] = Json.Long(product, "ProductID"),
                ["Fk_PriceOption"] = Json.Long(p, "PriceSeasonOptionID"),
                ["RemoteCode"] = Json.Str(p, "OptionCode"),
                ["RemoteName"] = Json.Str(product, "ProdName") + " " + Json.Str(p, "OptionCode"),
                ["RetailPrice"] = Json.Dec(p, "UnitPriceInc"),
                ["ListOrder"] = Json.Int(p, "OrderNum"),
            }).ToList();
        }

        /// <summary>
        /// Saves the unit prices of the package's option lines sent; returns how many changed.
        /// </summary>
        private static object PutPackageOptions(Request r)
        {
            int changed = 0;
            foreach (var line in r.BodyArray.OfType<JObject>())
            {
                changed += r.Store["packageOptionPrices"].Update(
                    p => Json.Long(p, "Fk_PackageOption") == Json.Long(line, "Fk_PackageOption") && Json.Long(p, "Fk_Package") == r.QInt("fk_Package") && (decimal?)Json.Get(p, "UnitPrice") != (decimal?)Json.Get(line, "UnitPrice"),
                    p => Json.Set(p, "UnitPrice", Json.Get(line, "UnitPrice"))).Count;
            }
            return changed;
        }

        /// <summary>
        /// The package's make-up as the packaging screen edits it: its product and retail
        /// components and its options (its PackageComponent and PackageOption rows).
        /// </summary>
        private static object PackageConfig(Store store, int fk_Package)
        {
            var components = store["PackageComponent"].Where(p => Json.Long(p, "Fk_Package") == fk_Package && Json.Bool(p, "Active"));
            return new JObject
            {
                ["Fk_Package"] = fk_Package,
                ["ProductComponents"] = new JArray(components.Where(p => Json.Long(p, "Fk_Product") != 0).OrderBy(p => Json.Int(p, "DayOffset")).Select(p => new JObject
                {
                    ["Fk_Package"] = fk_Package,
                    ["Fk_PackageComponent"] = Json.Long(p, "PrimaryKey"),
                    ["Fk_Product"] = Json.Long(p, "Fk_Product"),
                    ["Order"] = Json.Int(p, "DayOffset"),
                    ["Name"] = ComponentName(store, p),
                    ["Duration"] = Json.Str(p, "Duration"),
                    ["MinWaitBefore"] = Json.Str(p, "MinWaitBefore"),
                    ["MaxWaitBefore"] = Json.Str(p, "MaxWaitBefore"),
                    ["FixedTimes"] = Json.Str(p, "FixedTimes"),
                })),
                ["ReailComponents"] = new JArray(components.Where(p => Json.Long(p, "Fk_RetailItem") != 0).Select(p => new JObject
                {
                    ["Fk_Package"] = fk_Package,
                    ["Fk_PackageComponent"] = Json.Long(p, "PrimaryKey"),
                    ["Fk_RetailItem"] = Json.Long(p, "Fk_RetailItem"),
                    ["Units"] = Math.Max(1, Json.Int(p, "Units")),
                    ["UnitPrice"] = (decimal?)Json.Get(store["RetailItem"].Find("ItemID", Json.Long(p, "Fk_RetailItem")), "PriceInc") ?? 0m,
                    ["Name"] = ComponentName(store, p),
                })),
                ["Options"] = new JArray(store["PackageOption"].Where(p => Json.Long(p, "Fk_Package") == fk_Package && Json.Bool(p, "Active")).OrderBy(p => Json.Int(p, "ListOrder")).Select(p => new JObject
                {
                    ["Fk_Package"] = fk_Package,
                    ["Fk_PackageOption"] = Json.Long(p, "PrimaryKey"),
                    ["Code"] = Json.Str(p, "Code"),
                    ["Name"] = Json.Str(p, "Name"),
                    ["OnlineName"] = Json.Str(p, "OnlineName"),
                    ["OnlineDesc"] = Json.Str(p, "OnlineDesc"),
                    ["GroupUnits"] = Json.Get(p, "GroupUnits"),
                })),
            };
        }

        /// <summary>
        /// Saves the package's make-up: the components and options sent are kept (a new one gets
        /// a key), those left out are made inactive. Returns how many rows were saved.
        /// </summary>
        private static object PutPackageConfig(Request r)
        {
            var config = r.BodyObject;
            long fk_Package = Json.Long(config, "Fk_Package");
            if (r.Store["Package"].Find("PrimaryKey", fk_Package) == null)
            {
                throw new ApiError(404, $"Package {fk_Package} does not exist.");
            }
            int tally = 0;
            var kept = new List<long>();
            var components = (config["ProductComponents"] as JArray ?? new JArray()).OfType<JObject>().Select(p => new { Row = p, Fields = new[] { "Fk_Product", "Duration", "MinWaitBefore", "MaxWaitBefore", "FixedTimes" } })
                .Concat((config["ReailComponents"] as JArray ?? new JArray()).OfType<JObject>().Select(p => new { Row = p, Fields = new[] { "Fk_RetailItem", "Units" } }));
            foreach (var component in components)
            {
                var row = r.Store["PackageComponent"].Find("PrimaryKey", Json.Long(component.Row, "Fk_PackageComponent")) ?? new JObject { ["Fk_Package"] = fk_Package, ["Units"] = 1, ["Group"] = 0 };
                foreach (var field in component.Fields) Json.Set(row, field, Json.Get(component.Row, field));
                if (Json.Get(component.Row, "Order") != null) Json.Set(row, "DayOffset", Json.Int(component.Row, "Order"));
                Json.Set(row, "Active", true);
                kept.Add(Json.Long(r.Store["PackageComponent"].Save(row, "PrimaryKey"), "PrimaryKey"));
                tally++;
            }
            r.Store["PackageComponent"].Update(p => Json.Long(p, "Fk_Package") == fk_Package && !kept.Contains(Json.Long(p, "PrimaryKey")), p => Json.Set(p, "Active", false));
            kept.Clear();
            foreach (var option in (config["Options"] as JArray ?? new JArray()).OfType<JObject>())
            {
                var row = r.Store["PackageOption"].Find("PrimaryKey", Json.Long(option, "Fk_PackageOption")) ?? new JObject { ["Fk_Package"] = fk_Package, ["Places"] = 1 };
                foreach (var field in new[] { "Code", "Name", "OnlineName", "OnlineDesc", "GroupUnits" }) Json.Set(row, field, Json.Get(option, field));
                Json.Set(row, "Active", true);
                kept.Add(Json.Long(r.Store["PackageOption"].Save(row, "PrimaryKey"), "PrimaryKey"));
                tally++;
            }
            r.Store["PackageOption"].Update(p => Json.Long(p, "Fk_Package") == fk_Package && !kept.Contains(Json.Long(p, "PrimaryKey")), p => Json.Set(p, "Active", false));
            return tally;
        }

        /// <summary>
        /// The package's price lines for its product components (built as BuildOptions builds
        /// them), each with the product's retail price as its base price.
        /// </summary>
        private static object ProductPriceOptions(Request r)
        {
            int fk_Package = r.QInt("fk_Package");
            BuildOptions(r.Store, fk_Package);
            var products = r.Store["PackageComponent"].Where(p => Json.Long(p, "Fk_Package") == fk_Package && Json.Long(p, "Fk_Product") != 0).Select(p => Json.Long(p, "PrimaryKey")).ToList();
            return r.Store["packageOptionPrices"].Where(p => Json.Long(p, "Fk_Package") == fk_Package && products.Contains(Json.Long(p, "Fk_PackageComponent")))
                .OrderBy(p => Json.Str(p, "Code")).ThenBy(p => Json.Str(p, "Component"))
                .Select(p => { Json.Set(p, "ProductName", Json.Str(p, "Component")); Json.Set(p, "BasePrice", Json.Get(p, "RetailPrice")); return p; }).ToList();
        }

        /// <summary>
        /// Saves the price lines' unit prices, base prices and the product options they sell;
        /// returns how many were saved.
        /// </summary>
        private static object PutProductPriceOptions(Request r)
        {
            int saved = 0;
            foreach (var line in r.BodyArray.OfType<JObject>())
            {
                saved += r.Store["packageOptionPrices"].Update(p => Json.Long(p, "Fk_PackageOption") == Json.Long(line, "Fk_PackageOption") && Json.Long(p, "Fk_Package") == r.QInt("fk_Package"), p =>
                {
                    Json.Set(p, "UnitPrice", Json.Get(line, "UnitPrice"));
                    Json.Set(p, "RetailPrice", Json.Get(line, "BasePrice"));
                    Json.Set(p, "RemoteCode", Json.Get(line, "RemoteCode"));
                }).Count;
            }
            return saved;
        }

        /// <summary>
        /// Every package, each marked Active when it is in the group.
        /// </summary>
        private static object GroupPackages(Request r)
        {
            int fk_Group = r.QInt("fk_PackageGroup");
            var members = r.Store["PackageGroupPackage"].Where(p => Json.Long(p, "Fk_PackageGroup") == fk_Group);
            return r.Store["Package"].All().Select(p => new JObject
            {
                ["Fk_PackageGroup"] = fk_Group,
                ["Fk_Package"] = Json.Long(p, "PrimaryKey"),
                ["PackageName"] = Json.Str(p, "Name"),
                ["Active"] = members.Any(m => Json.Long(m, "Fk_Package") == Json.Long(p, "PrimaryKey") && Json.Bool(m, "Active")),
            }).ToList();
        }

        /// <summary>Puts a package in a group (Active) or takes it out.</summary>
        private static object PutGroupPackage(Request r)
        {
            var body = r.BodyObject;
            if (r.Store["PackageGroup"].Find("PrimaryKey", Json.Long(body, "Fk_PackageGroup")) == null || r.Store["Package"].Find("PrimaryKey", Json.Long(body, "Fk_Package")) == null)
            {
                throw new ApiError(404, "The package group or the package does not exist.");
            }
            var members = r.Store["PackageGroupPackage"];
            members.Remove(p => Json.Long(p, "Fk_PackageGroup") == Json.Long(body, "Fk_PackageGroup") && Json.Long(p, "Fk_Package") == Json.Long(body, "Fk_Package"));
            members.Add(new JObject { ["Fk_PackageGroup"] = Json.Long(body, "Fk_PackageGroup"), ["Fk_Package"] = Json.Long(body, "Fk_Package"), ["Active"] = Json.Bool(body, "Active") });
            return 1;
        }

        #endregion

        #region Dynamic forms

        /// <summary>
        /// The rows of the object (its variant's collection when the store has one, e.g.
        /// Product_Agent, else the object's), those the filter (a DataTable filter expression such
        /// as "Active=1" or "PrimaryKey IN(1,2)") selects, with the fields of fieldList.
        /// </summary>
        private static object TableData(Request r)
        {
            string objectName = r.RouteValues["objectName"];
            string variant = r.Q("variant");
            var rows = string.IsNullOrEmpty(variant) ? null : r.Store[objectName + "_" + variant].All();
            if (rows == null || rows.Count == 0) rows = r.Store[objectName].All();
            string filter = r.Q("filter");
            if (!string.IsNullOrWhiteSpace(filter) && rows.Count > 0)
            {
                var table = ToTable(rows);
                try
                {
                    var selected = new HashSet<int>(table.Select(filter).Select(p => (int)p["__row"]));
                    rows = rows.Where((p, i) => selected.Contains(i)).ToList();
                }
                catch (Exception ex) when (ex is EvaluateException || ex is SyntaxErrorException)
                {
                    throw new ApiError(400, $"The filter '{filter}' cannot be applied to {objectName}: {ex.Message}");
                }
            }
            var fields = (r.Q("fieldList") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()).ToList();
            return rows.Select(p => fields.Count == 0 ? p : new JObject(fields.Select(f => new JProperty(f, Json.Get(p, f) ?? JValue.CreateNull())))).ToList();
        }

        /// <summary>
        /// The rows as a table whose columns take the type of their values (a text column when they
        /// differ), and __row, each row's place.
        /// </summary>
        private static DataTable ToTable(List<JObject> rows)
        {
            var table = new DataTable();
            table.Columns.Add("__row", typeof(int));
            foreach (var name in rows.SelectMany(p => p.Properties().Select(q => q.Name)).Distinct(StringComparer.OrdinalIgnoreCase))
            {
                var kinds = rows.Select(p => Json.Get(p, name)).Where(p => p != null && p.Type != JTokenType.Null).Select(p => p.Type).Distinct().ToList();
                var type = kinds.Count != 1 ? typeof(string)
                    : kinds[0] == JTokenType.Integer ? typeof(long)
                    : kinds[0] == JTokenType.Float ? typeof(decimal)
                    : kinds[0] == JTokenType.Boolean ? typeof(bool)
                    : typeof(string);
                table.Columns.Add(name, type);
            }
            for (int i = 0; i < rows.Count; i++)
            {
                var row = table.NewRow();
                row["__row"] = i;
                foreach (var property in rows[i].Properties().Where(p => p.Value.Type != JTokenType.Null))
                {
                    var column = table.Columns[property.Name];
                    row[column] = column.DataType == typeof(string) ? property.Value.ToString() : property.Value.ToObject(column.DataType);
                }
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// The list a key field picks from: the rows of the object it names, each as its key and
        /// its name (the first of the name fields it has).
        /// </summary>
        private static object ListFor(Request r)
        {
            string target = r.RouteValues["fieldName"];
            var rows = r.Store[target].All();
            return rows.Select(p => new JObject
            {
                ["Key"] = Json.Long(p, "PrimaryKey") != 0 ? Json.Long(p, "PrimaryKey") : Json.Long(p, target + "ID"),
                ["Value"] = new[] { "Name", target + "Name", "ProdName", "ContactName", "AccountName", "ItemDesc", "Description", "Code" }.Select(f => Json.Str(p, f)).FirstOrDefault(v => !string.IsNullOrEmpty(v)) ?? "",
            }).OrderBy(p => (string)p["Value"]).ToList();
        }

        #endregion
    }
}
