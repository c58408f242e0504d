// Stand-in for the client's server (NxServer): customers, people, memberships and the e-mails and
// text messages sent to a booking's customers (and a person's reset password, registration and renewal e-mails). Collections: customers (CustomerDTO rows, with the
// loyalty programmes they joined), LoyaltyProgram (the programmes, seeded), persons
// (PersonBO.Person rows), personDetails (Fk_Person, Code, Value, Alert), personQuestions,
// personHistory (what was done to a person, newest first), memberships and Membership (plans; the
// latter as the membership setup screen saves them through the dynamic forms), personMemberships
// (a person's membership with its CardRef), personMembershipPersons (the people on it),
// emailTemplates and textMessageTemplates (seeded), emailsSent and textMessagesSent (what went
// out; nothing is delivered). A booking's recipients are its tourBookings contact and the persons
// its Persons names.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class PeopleRoutes : IRouteFile
    {
        // CRUDaction and the DbAction numbers of the client's AppBaseDTO.
        private const int Update = 2, Delete = 3;

        public void Register(RouteTable routes)
        {
            // Customers: DTO routes of CustomerController.
            routes.Rpc(SearchCustomers, "Application_SearchCustomers");
            routes.Rpc(r => CustomerReply(r, r.Store["customers"].Find("ID", Json.Long(r.BodyObject, "ID")), "No customer has the ID " + Json.Long(r.BodyObject, "ID") + "."), "Application_GetCustomer");
            routes.Rpc(r => CustomerReply(r, r.Store["customers"].First(c => CardsOf(c).Any(p => SameCard(Json.Str(p, "CardNumber"), Json.Str(r.BodyObject, "Key")))), "No customer holds the card '" + Json.Str(r.BodyObject, "Key") + "'."), "Application_GetCustomerByLoyalty");
            routes.Rpc(UpdateCustomer, "Application_UpdateCustomer");

            // People: api/app/Person (InternalAPI.PersonAPI and App_API PersonAPI).
            // A membership search (the person screen's card box) finds the people on the memberships of that card.
            routes.Map("GET", "api/app/Person/search", r => r.Q("isMembershipSearch") == "True"
                ? SearchPersons(r.Store, null, r.QInt("resultCount"), Cards(r.Store, pm => SameCard(Json.Str(pm, "CardRef"), r.Q("searchString"))).Select(c => Json.Int(c, "Fk_Person")).ToList())
                : SearchPersons(r.Store, r.Q("searchString"), r.QInt("resultCount")));
            routes.Map("GET", "api/app/Person/searchCC", r => SearchPersons(r.Store, r.Q("searchString"), r.QInt("resultCount")));
            routes.Map("GET", "api/app/Person/IDs/search", r => SearchPersons(r.Store, r.Q("searchString"), r.QInt("resultCount")).Select(p => Json.Long(p, "Fk_Person")).ToList());
            routes.Map("GET", "api/app/Person", r => PersonWithDetails(r.Store, r.QInt("fk_Person")));
            routes.Map("GET", "api/app/General/Person", r => PersonOrRefuse(r.Store, r.QInt("fk_Person")));
            routes.Map("GET", "api/app/Person/Persons", r => Persons(r.Store, r.Q("ids")));
            routes.Map("GET", "api/app/Person/PersonsAll", r => Persons(r.Store, r.Q("ids")).Select(p => PersonRow(r.Store, p)).ToList());
            routes.Map("PUT", "api/app/Person/New", NewPerson);
            routes.Map("PUT", "api/app/Person", r => SavePerson(r.Store, r.BodyObject, "Details edited"));
            routes.Map("PUT", "api/app/Person/Identifier", SetIdentifier);
            routes.Map("GET", "api/app/Person/ByIdentifier", r => r.Store["persons"].First(p => !string.IsNullOrEmpty(r.Q("identifier")) && Json.Same(p, "Identifier", r.Q("identifier"))));
            routes.Map("GET", "api/app/Person/details", r => Details(r.Store, r.QInt("fk_Person")));
            routes.Map("GET", "api/app/Person/personDetail", r => Details(r.Store, r.QInt("fk_Person")));
            routes.Map("PUT", "api/app/Person/personDetail", SetDetails);
            routes.Map("PUT", "api/app/Person/details", r => { SetDetails(r); return PersonWithDetails(r.Store, r.QInt("fk_Person")); });
            routes.Map("GET", "api/app/Person/Alerts", r => Details(r.Store, r.QInt("fk_Person")).Where(p => Json.Bool(p, "Alert")).ToList());
            routes.Map("PUT", "api/app/Person/Method/CheckPersonAlerts", r => Details(r.Store, r.QInt("fk_Person")).Count(p => Json.Bool(p, "Alert")));
            routes.Map("GET", "api/app/Person/Questions", r => r.Store["personQuestions"].All().OrderBy(p => Json.Int(p, "ListOrder")).ToList());
            routes.Map("GET", "api/app/Person/History", r => r.Store["personHistory"].Where(p => Json.Int(p, "Fk_Person") == r.QInt("fk_Person")).AsEnumerable().Reverse().OrderByDescending(p => Json.Str(p, "DateTime")).ToList());
            routes.Map("PUT", "api/app/Person/Patch", Patch);
            routes.Map("GET", "api/app/Person/customer", r => new JObject { ["Fk_Customer"] = r.QInt("fk_Person"), ["Person"] = PersonOrRefuse(r.Store, r.QInt("fk_Person")), ["HasAlerts"] = Details(r.Store, r.QInt("fk_Person")).Any(p => Json.Bool(p, "Alert")) });

            // Memberships: api/app/Membership (InternalAPI.MembershipAPI).
            routes.Map("GET", "api/app/Membership/Memberships", r => r.QInt("fk_Person") == 0
                ? Plans(r.Store)
                : Plans(r.Store).Where(m => MembershipsOf(r.Store, r.QInt("fk_Person")).Any(pm => Json.Int(pm, "Fk_Membership") == Json.Int(m, "Fk_Membership"))).ToList());
            routes.Map("GET", "api/app/Membership/List", r => Plans(r.Store).Where(m => r.Q("activeOnly") == "False" || Json.Bool(m, "Active")).ToList());
            routes.Map("GET", "api/app/Membership/List/Membership", r => Plans(r.Store).Select(m => new JObject { ["Key"] = Json.Int(m, "Fk_Membership"), ["Value"] = Json.Str(m, "Name") }).ToList());
            routes.Map("GET", "api/app/Membership/Membership", r => Plan(r.Store, r.QInt("fk_Membership")));
            routes.Map("GET", "api/app/Membership/personCard", r => Cards(r.Store, pm => Json.Int(pm, "Fk_PersonMembership") == r.QInt("fk_PersonMembership")));
            routes.Map("GET", "api/app/Membership/personCard/search", r => Cards(r.Store, pm => SameCard(Json.Str(pm, "CardRef"), r.Q("cardRef"))));
            routes.Map("GET", "api/app/Membership/search/card", r => Cards(r.Store, pm => SameCard(Json.Str(pm, "CardRef"), r.Q("cardRef"))));
            routes.Map("GET", "api/app/Membership/search/card/person", r => Cards(r.Store, pm => SameCard(Json.Str(pm, "CardRef"), r.Q("cardRef"))));
            // The memberships that the people with this e-mail address are on (the person screen's memberships tab).
            routes.Map("GET", "api/app/Membership/Search/Email", r =>
            {
                var people = r.Store["persons"].Where(p => !string.IsNullOrWhiteSpace(r.Q("emailAddress")) && Json.Same(p, "Email", r.Q("emailAddress").Trim())).Select(p => Json.Int(p, "Fk_Person"));
                var keys = people.SelectMany(k => MembershipsOf(r.Store, k)).Select(pm => Json.Int(pm, "Fk_PersonMembership")).ToList();
                return Cards(r.Store, pm => keys.Contains(Json.Int(pm, "Fk_PersonMembership")));
            });
            // The same grid refreshed by the keys of its rows (after a person is joined to or taken off a membership).
            routes.Map("GET", "api/app/Membership/search/personMembership", r => Cards(r.Store, pm => (r.Q("fk_PersonMembershipCSV") ?? "").Split(',').Contains(Json.Str(pm, "Fk_PersonMembership"))));
            routes.Map("GET", "api/app/Membership/Dataset/PersonMembership", r => Dataset(r.Store, r.QInt("fk_PersonMembership")));
            routes.Map("PUT", "api/app/Membership/Relationship", r => Relate(r.Store, r.QInt("fk_Person"), r.QInt("fk_PersonMembership"), r.Q("isChild") == "True"));
            // The person screen's Check status (Validate): a current or pending membership past its end expires; the rows changed.
            routes.Map("POST", "api/app/Membership/Check/PersonMembership", r => r.Store["personMemberships"].Update(pm => Json.Int(pm, "Fk_PersonMembership") == r.QInt("fk_PersonMembership")
                && Json.Int(pm, "StatusE") >= 0 && (DateTime?)Json.Get(pm, "EndDate") < DateTime.Today, pm => Json.Set(pm, "StatusE", -1)).Count);
            routes.Map("DELETE", "api/app/Membership/Relationship", r => r.Store["personMembershipPersons"].Remove(p => Json.Int(p, "Fk_Person") == r.QInt("fk_Person") && Json.Int(p, "Fk_PersonMembership") == r.QInt("fk_PersonMembership")));
            // The person screen's membership grid reads them as the dynamic form PersonMembership
            // (ahead of ProductRoutes' api/dynamic/{objectName}, which reads the collection of that name).
            routes.Map("GET", "api/dynamic/PersonMembership", MembershipRows);
            // The dynamic person screen sends its search text as the filter: the people it finds,
            // as rows of the Person form ("PrimaryKey=N" is that person, "PrimaryKey IN(N,M)" those the screen just saved).
            routes.Map("GET", "api/dynamic/Person", r =>
            {
                var key = System.Text.RegularExpressions.Regex.Match(r.Q("filter") ?? "", @"^\s*PrimaryKey\s*(?:=\s*(\d+)|IN\s*\(([\d,\s]*)\))\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                var found = key.Success ? Persons(r.Store, key.Groups[1].Value + key.Groups[2].Value) : SearchPersons(r.Store, r.Q("filter"), 200).Select(p => r.Store["persons"].Find("Fk_Person", Json.Int(p, "Fk_Person")));
                return found.Select(p => PersonRow(r.Store, p)).ToList();
            });
            // The membership items of the till (ItemTypeE 70), as the person screen lists them.
            routes.Map("GET", "api/app/Membership/RetailItems", r => r.Store["RetailItem"].Where(i => Json.Int(i, "ItemTypeE") == 70)
                .Select(i => new JObject { ["Fk_RetailItem"] = i["ItemID"], ["Name"] = i["ItemDesc"], ["Description"] = i["ItemDesc"], ["PluCode"] = i["PLUcode"], ["Fk_Membership"] = Json.Int(i, "Fk_Membership") }).ToList());
            routes.Map("PUT", "api/app/Membership/PersonMembership", r => PatchRows(r.Store, r.BodyArray, "PersonMembership", "personMemberships", "Fk_PersonMembership"));
            // The members screen: the memberships' holders, and the e-mail views it can send them.
            routes.Map("GET", "api/app/Membership/search/owners", Owners);
            routes.Map("GET", "api/app/Document/ViewNames", r => ViewNames(r.Store, r.Q("template")));
            // The mail merge (DocEditorForm) of the members picked: the Membership views, and each membership's merge data.
            routes.Map("GET", "api/app/Document/TemplateNames", r => ViewNames(r.Store, "Membership"));
            routes.Map("GET", "api/app/Document/MembershipData", r => r.Store["personMemberships"].Where(pm => (r.Q("fk_PersonMemberships") ?? "").Split(',').Contains(Json.Str(pm, "Fk_PersonMembership"))).Select(pm =>
            {
                var person = r.Store["persons"].Find("Fk_Person", Json.Int(pm, "Fk_Person"));
                return new JObject
                {
                    ["Fk_PersonMembership"] = Json.Int(pm, "Fk_PersonMembership"),
                    ["FullName"] = (Json.Str(person, "FirstName") + " " + Json.Str(person, "LastName")).Trim(),
                    ["EmailAddress"] = Json.Str(person, "Email"),
                    ["Membership"] = Json.Str(Plan(r.Store, Json.Int(pm, "Fk_Membership")), "Name"),
                    ["CardRef"] = Json.Str(pm, "CardRef"),
                    ["StartDate"] = Json.Get(pm, "StartDate"),
                    ["EndDate"] = Json.Get(pm, "EndDate"),
                };
            }).ToList());
            // The statuses of a person's membership (PersonMembership.eStatus), for the screens' drop lists.
            routes.Map("GET", "api/app/Membership/Enumerations", r => new JObject
            {
                ["Status"] = new JArray(Statuses.Select((v, i) => new JObject { ["Key"] = i - 4, ["Value"] = v, ["Active"] = true })),
                ["Behaviour"] = new JArray(), ["GroupType"] = new JArray(), ["StartRule"] = new JArray(),
            });

            // Signed agreements (SignedAgreementForm; check-in keeps them).
            routes.Map("PUT", "api/app/Checkin/SignedAgreement", SaveAgreement);
            routes.Map("GET", "api/app/Checkin/AgreementsForPerson", r => r.Store["signedAgreements"].Where(a => Json.Int(a, "Fk_Person") == r.QInt("fk_Person"))
                .OrderByDescending(a => Json.Str(a, "DateTimeAdded")).Select(a => { a["DateAdded"] = Json.Get(a, "DateTimeAdded"); a.Remove("Signature"); return a; }).ToList());
            routes.Map("GET", "api/app/Checkin/SignedAgreement", r => r.Store["signedAgreements"].Find("Fk_SignedAgreement", r.QInt("fk_SignedAgreement")));
            routes.Map("GET", "api/app/Checkin/Pdf", AgreementPdf);

            // E-mail and text messages to a booking's customers (EmailerAndTextForm).
            routes.Map("GET", "api/app/email/emaildetails", r => Recipients(r.Store, r.Q("bookIdCSV")));
            routes.Map("GET", "api/app/textmessage/phonedetails", r => Recipients(r.Store, r.Q("bookIdCSV")));
            routes.Map("GET", "api/app/textmessage/templates", r => r.Store["textMessageTemplates"].Where(t => (Json.Same(t, "TemplateTypeE", r.Q("type")) || Json.Same(t, "TemplateType", r.Q("type"))) && Json.Bool(t, "Active")));
            routes.Map("PUT", "api/app/textmessage/sendmultiplemessages", SendTexts);
            routes.Rpc(r => Email(r, "AgentVouchers"), "Email_AgentVouchers");
            routes.Rpc(r => Email(r, "BookingConfirmation"), "Email_BookingConfirmation");
            routes.Rpc(r => Email(r, "BookingThankyou"), "Email_BookingThankyou");
            routes.Rpc(r => Email(r, "ProformaInvoice"), "Email_ProformaInvoice");
            routes.Rpc(r => Email(r, "SaleReceipt"), "Email_SaleReceipt");
            // The person screen's reset password, registration and renewal e-mails (DocumentAPI): the document's id.
            routes.Map("POST", "api/app/Document/Email/Person/ResetPassword", r => PersonEmail(r, r.QInt("fk_Person"), "Reset password"));
            routes.Map("POST", "api/app/Document/Email/Membership/Registration", r => PersonEmail(r, Holder(r), "Membership registration"));
            routes.Map("POST", "api/app/Document/Email/Membership/Renewal", r => PersonEmail(r, Holder(r), "Membership renewal"));
            // An e-mail of the Membership views (ViewNames' keys) to a membership's holder, from the members screen.
            routes.Map("POST", "api/app/Document/Email/Membership/general", r => PersonEmail(r, Holder(r),
                Json.Str(r.Store["emailTemplates"].Where(t => Json.Same(t, "TemplateType", "Membership")).ElementAtOrDefault(r.QInt("fk_EmailTemplate") - 1) ?? throw new ApiError(400, $"No membership e-mail has the key {r.QInt("fk_EmailTemplate")}."), "Subject")));
        }

        #region Customers

        private static object SearchCustomers(Request r)
        {
            var dto = r.BodyObject;
            var ids = (Json.Str(dto, "Key") ?? "").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
            var found = r.Store["customers"].Where(c =>
                (ids.Count == 0 || ids.Contains(Json.Long(c, "ID").ToString())) &&
                (!Json.Bool(dto, "IsActive") || Json.Bool(c, "Active")) &&
                Like(c, "FirstName", Json.Str(dto, "FirstNameLike")) &&
                Like(c, "LastName", Json.Str(dto, "LastNameLike")) &&
                Like(c, "Email", Json.Str(dto, "EmailLike")) &&
                Like(c, "Phone", Json.Str(dto, "PhoneLike")) &&
                Like(c, "PostalAddress", Json.Str(dto, "PostAddressLike")) &&
                (string.IsNullOrEmpty(Json.Str(dto, "CardNumber")) || CardsOf(c).Any(p => SameCard(Json.Str(p, "CardNumber"), Json.Str(dto, "CardNumber")))));
            Json.Set(dto, "Customers", new JArray(found.OrderBy(c => Json.Str(c, "LastName")).ThenBy(c => Json.Str(c, "FirstName")).Select(c => new JObject
            {
                ["ID"] = Json.Long(c, "ID"),
                ["FirstName"] = Json.Str(c, "FirstName"),
                ["LastName"] = Json.Str(c, "LastName"),
                ["Email"] = Json.Str(c, "Email"),
                ["IsActive"] = Json.Bool(c, "Active"),
                ["Phone"] = Json.Str(c, "Phone"),
                ["PostAddress"] = Json.Str(c, "PostalAddress"),
                ["PostAddressFormatted"] = (Json.Str(c, "PostalAddress") ?? "").Replace("\r", "").Replace("\n", ", "),
            })));
            var personIds = (Json.Get(dto, "PersonIDs") as JArray ?? new JArray()).Select(t => t.Value<long>()).ToList();
            Json.Set(dto, "Persons", new JArray(r.Store["persons"].Where(p => personIds.Contains(Json.Long(p, "Fk_Person"))).Select(p => new JObject
            {
                ["Pk_Person"] = Json.Long(p, "Fk_Person"),
                ["FirstName"] = Json.Str(p, "FirstName"),
                ["LastName"] = Json.Str(p, "LastName"),
                ["FullName"] = (Json.Str(p, "FirstName") + " " + Json.Str(p, "LastName")).Trim(),
                ["Email"] = Json.Str(p, "Email"),
                ["Phone"] = Json.Str(p, "PhoneMobile"),
                ["IsActive"] = Json.Bool(p, "Active"),
            })));
            Json.Set(dto, "SearchResultMessage", found.Count == 0 ? "No customers match the search." : found.Count + " customer(s) found.");
            return dto;
        }

        /// <summary>
        /// The customer, with their history: the finished sales of the till that were made for
        /// them (Pk_Customer), newest first; and each loyalty programme (LoyaltyProgram) they have
        /// not joined, unsaved (ID 0) and inactive, for the user to join.
        /// </summary>
        private static object CustomerReply(Request r, JObject customer, string notFound)
        {
            if (customer != null)
            {
                var programs = CardsOf(customer).ToList();
                programs.AddRange(r.Store["LoyaltyProgram"].Where(p => !programs.Any(c => Json.Int(c, "fk_LoyaltyProgram") == Json.Int(p, "PrimaryKey"))).Select(p => new JObject
                {
                    ["fk_LoyaltyProgram"] = Json.Int(p, "PrimaryKey"),
                    ["LoyaltyProgramName"] = Json.Str(p, "Name"),
                    ["DiscountPluCode"] = Json.Int(p, "DiscountPluCode"),
                    ["ListOrder"] = Json.Int(p, "ListOrder"),
                }));
                Json.Set(customer, "LoyaltyPrograms", new JArray(programs));
                Json.Set(customer, "HistoryItems", new JArray(PosSaleRoutes.FinishedSales(r.Store)
                    .Where(p => Json.Long(p, "Pk_Customer") == Json.Long(customer, "ID"))
                    .OrderByDescending(p => (DateTime?)Json.Get(p, "TransDateTime")).Select(p => new JObject
                    {
                        ["ID"] = Json.Int(p, "Pk_PosTransaction"),
                        ["Reference"] = "Sale " + Json.Int(p, "Pk_PosTransaction"),
                        ["Summary"] = string.Join(", ", PosSaleRoutes.Lines(p, "Items").Select(i => $"{Json.Int(i, "Units")} x {Json.Str(i, "Description")}")),
                        ["DateTime"] = Json.Get(p, "TransDateTime"),
                        ["ValueIncTax"] = PosSaleRoutes.Lines(p, "Items").Sum(PosSaleRoutes.LineTotalInc),
                    })));
                return customer;
            }
            var dto = r.BodyObject;
            Json.Set(dto, "Error", notFound);
            return dto;
        }

        /// <summary>
        /// Saves the customer: a new one (ID 0) gets the next ID, members and loyalty rows marked
        /// for deletion go, as do unsaved rows left untouched (programmes not joined), the others
        /// are kept with an ID; a customer needs a last name.
        /// </summary>
        private static object UpdateCustomer(Request r)
        {
            var dto = r.BodyObject;
            if (string.IsNullOrWhiteSpace(Json.Str(dto, "LastName")))
            {
                Json.Set(dto, "Error", "A customer needs a last name.");
                return dto;
            }
            foreach (var list in new[] { "Members", "LoyaltyPrograms" })
            {
                var rows = (Json.Get(dto, list) as JArray ?? new JArray()).OfType<JObject>().Where(p => Json.Int(p, "CRUDaction") != Delete && (Json.Long(p, "ID") != 0 || Json.Int(p, "CRUDaction") == Update)).ToList();
                long next = rows.Select(p => Json.Long(p, "ID")).DefaultIfEmpty(0).Max();
                foreach (var row in rows)
                {
                    if (Json.Long(row, "ID") == 0) Json.Set(row, "ID", ++next);
                    Json.Set(row, "CRUDaction", 0);
                }
                Json.Set(dto, list, new JArray(rows));
            }
            Json.Set(dto, "CRUDaction", 0);
            Json.Set(dto, "Error", null);
            Json.Set(dto, "LastChangeTime", DateTime.Now);
            return CustomerReply(r, r.Store["customers"].Save(dto, "ID"), null);
        }

        private static IEnumerable<JObject> CardsOf(JObject customer)
        {
            return (Json.Get(customer, "LoyaltyPrograms") as JArray ?? new JArray()).OfType<JObject>();
        }

        #endregion

        #region People

        private static List<JObject> SearchPersons(Store store, string text, int count, List<int> keys = null)
        {
            var words = (text ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // "12," (the till's charge to the sale's person) or "12,15": the people of those keys.
            var ids = (text ?? "").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
            bool byKey = (text ?? "").Contains(",") && ids.All(s => s.All(char.IsDigit));
            return store["persons"].Where(p => (keys == null || keys.Contains(Json.Int(p, "Fk_Person"))) && (byKey ? ids.Contains(Json.Int(p, "Fk_Person").ToString()) : words.All(w => new[] { "FirstName", "LastName", "Email", "PhoneMobile", "Identifier", "NxID" }
                    .Any(f => (Json.Str(p, f) ?? "").IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0))))
                .OrderBy(p => Json.Str(p, "LastName")).ThenBy(p => Json.Str(p, "FirstName"))
                .Take(count > 0 ? count : 20)
                .Select(p => new JObject
                {
                    ["Fk_Person"] = Json.Long(p, "Fk_Person"),
                    ["NxID"] = Json.Str(p, "NxID"),
                    ["FirstName"] = Json.Str(p, "FirstName"),
                    ["LastName"] = Json.Str(p, "LastName"),
                    ["EmailAddress"] = Json.Str(p, "Email"),
                    ["PhoneNumber"] = Json.Str(p, "PhoneMobile"),
                    ["Identifier"] = Json.Str(p, "Identifier"),
                    ["Balance"] = -PosSaleRoutes.PersonOwes(store, Json.Int(p, "Fk_Person")),
                    ["Memberships"] = string.Join(", ", MembershipsOf(store, Json.Int(p, "Fk_Person")).Select(pm => Json.Str(Plan(store, Json.Int(pm, "Fk_Membership")) ?? new JObject(), "Name"))),
                }).ToList();
        }

        private static JObject PersonOrRefuse(Store store, int fk_Person)
        {
            var person = store["persons"].Find("Fk_Person", fk_Person);
            if (person == null) throw new ApiError(400, $"No person has the key {fk_Person}.");
            return person;
        }

        /// <summary>
        /// The person with their answers as PersonDetails (the person screen's details grid).
        /// </summary>
        private static JObject PersonWithDetails(Store store, int fk_Person)
        {
            var person = (JObject)PersonOrRefuse(store, fk_Person).DeepClone();
            person["PersonDetails"] = new JArray(Details(store, fk_Person).Select(d => d.DeepClone()));
            return person;
        }

        /// <summary>
        /// A person as a row of the Person form (the person screens' grid): the key as PrimaryKey
        /// and each answer as PersonDetail.&lt;Code&gt;.
        /// </summary>
        private static JObject PersonRow(Store store, JObject person)
        {
            var row = (JObject)person.DeepClone();
            row["PrimaryKey"] = person["Fk_Person"];
            row["FullName"] = (Json.Str(person, "FirstName") + " " + Json.Str(person, "LastName")).Trim();
            foreach (var detail in Details(store, Json.Int(person, "Fk_Person")))
                row["PersonDetail." + Json.Str(detail, "Code")] = detail["Value"];
            return row;
        }

        /// <summary>
        /// The people's memberships as rows of the PersonMembership form, the key as PrimaryKey;
        /// the screen's filter is "PrimaryKey=N", or "PrimaryKey IN(N,M)" for the rows it just saved.
        /// </summary>
        private static List<JObject> MembershipRows(Request r)
        {
            var filter = System.Text.RegularExpressions.Regex.Match(r.Q("filter") ?? "", @"^\s*PrimaryKey\s*(?:=\s*(\d+)|IN\s*\(([\d,\s]*)\))\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            var keys = (filter.Groups[1].Value + filter.Groups[2].Value).Split(',').Select(s => s.Trim()).ToList();
            if (!string.IsNullOrWhiteSpace(r.Q("filter")) && !filter.Success)
                throw new ApiError(400, $"The filter '{r.Q("filter")}' cannot be applied to PersonMembership.");
            return r.Store["personMemberships"].Where(pm => !filter.Success || keys.Contains(Json.Int(pm, "Fk_PersonMembership").ToString()))
                .Select(pm => { var row = (JObject)pm.DeepClone(); row["PrimaryKey"] = pm["Fk_PersonMembership"]; return row; }).ToList();
        }

        private static List<JObject> Persons(Store store, string ids)
        {
            var keys = (ids ?? "").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
            return store["persons"].Where(p => keys.Contains(Json.Long(p, "Fk_Person").ToString()));
        }

        /// <summary>
        /// Adds a person; first and last name are required. The reply serves both client forms
        /// of Put_New (the person, or the LoginResult with IsValid).
        /// </summary>
        private static object NewPerson(Request r)
        {
            var person = r.BodyObject;
            if (string.IsNullOrWhiteSpace(Json.Str(person, "FirstName")) || string.IsNullOrWhiteSpace(Json.Str(person, "LastName")))
                throw new ApiError(400, "A person needs a first and a last name.");
            Json.Set(person, "Fk_Person", 0);
            Json.Set(person, "DateTimeAdded", DateTime.Now);
            var saved = SavePerson(r.Store, person, "Added");
            Json.Set(saved, "NxID", "P" + Json.Long(saved, "Fk_Person"));
            r.Store["persons"].Update(p => Json.Long(p, "Fk_Person") == Json.Long(saved, "Fk_Person"), p => Json.Set(p, "NxID", Json.Str(saved, "NxID")));
            Json.Set(saved, "FullName", (Json.Str(saved, "FirstName") + " " + Json.Str(saved, "LastName")).Trim());
            Json.Set(saved, "EmailAddress", Json.Str(saved, "Email"));
            Json.Set(saved, "IsValid", true);
            return saved;
        }

        private static JObject SavePerson(Store store, JObject person, string what)
        {
            if (Json.Long(person, "Fk_Person") != 0) PersonOrRefuse(store, Json.Int(person, "Fk_Person"));
            Json.Set(person, "DateTimeLastEdit", DateTime.Now);
            var saved = store["persons"].Save(person, "Fk_Person");
            AddHistory(store, Json.Int(saved, "Fk_Person"), what);
            return saved;
        }

        private static object SetIdentifier(Request r)
        {
            int fk_Person = r.QInt("fk_Person");
            string identifier = (r.Q("identifier") ?? "").Trim();
            PersonOrRefuse(r.Store, fk_Person);
            var holder = identifier.Length == 0 ? null : r.Store["persons"].First(p => Json.Same(p, "Identifier", identifier) && Json.Int(p, "Fk_Person") != fk_Person);
            if (holder != null)
                throw new ApiError(409, $"The identifier '{identifier}' is already given to {Json.Str(holder, "FirstName")} {Json.Str(holder, "LastName")}.");
            r.Store["persons"].Update(p => Json.Int(p, "Fk_Person") == fk_Person, p => Json.Set(p, "Identifier", identifier.Length == 0 ? null : identifier));
            AddHistory(r.Store, fk_Person, identifier.Length == 0 ? "Identifier removed" : "Identifier set to " + identifier);
            return PersonOrRefuse(r.Store, fk_Person);
        }

        private static List<JObject> Details(Store store, int fk_Person)
        {
            return store["personDetails"].Where(p => Json.Int(p, "Fk_Person") == fk_Person);
        }

        /// <summary>
        /// Replaces the answers given; an answer to a question whose AlertRule matches it is an
        /// alert (the rule lists the alerting answers, separated by '|').
        /// </summary>
        private static object SetDetails(Request r)
        {
            int fk_Person = r.QInt("fk_Person");
            PersonOrRefuse(r.Store, fk_Person);
            foreach (var detail in r.BodyArray.OfType<JObject>())
                SetDetail(r.Store, fk_Person, Json.Str(detail, "Code"), Json.Str(detail, "Value"));
            AddHistory(r.Store, fk_Person, "Details answered");
            return PersonOrRefuse(r.Store, fk_Person);
        }

        private static void SetDetail(Store store, int fk_Person, string code, string value)
        {
            var question = store["personQuestions"].Find("Code", code);
            var rule = question == null ? null : Json.Str(question, "AlertRule");
            bool alert = !string.IsNullOrEmpty(rule) && !string.IsNullOrEmpty(value) && rule.Split('|').Any(a => a.Trim().Equals(value.Trim(), StringComparison.OrdinalIgnoreCase));
            store["personDetails"].Remove(p => Json.Int(p, "Fk_Person") == fk_Person && Json.Same(p, "Code", code));
            if (!string.IsNullOrEmpty(value))
                store["personDetails"].Add(new JObject { ["Fk_Person"] = fk_Person, ["Code"] = code, ["Value"] = value, ["Alert"] = alert });
        }

        /// <summary>
        /// The person screen's patches: PersonDetail rows are the person's answers (the field is
        /// the question's code), the others change the Person row.
        /// </summary>
        private static object Patch(Request r)
        {
            var answers = r.BodyArray.OfType<JObject>().Where(p => Json.Same(p, "TableName", "PersonDetail")).ToList();
            foreach (var answer in answers)
            {
                int fk_Person = Json.Int(answer, "PrimaryKey");
                PersonOrRefuse(r.Store, fk_Person);
                SetDetail(r.Store, fk_Person, Json.Str(answer, "FieldName"), Json.Str(answer, "NewValue"));
                AddHistory(r.Store, fk_Person, $"{Json.Str(answer, "FieldName")} answered '{Json.Str(answer, "NewValue")}'");
            }
            return answers.Count + PatchRows(r.Store, new JArray(r.BodyArray.OfType<JObject>().Except(answers)), "Person", "persons", "Fk_Person");
        }

        /// <summary>
        /// Applies PatchData rows (TableName, PrimaryKey, FieldName, NewValue) to the rows of one
        /// table; a row that is not there is refused. Returns how many fields changed.
        /// </summary>
        private static int PatchRows(Store store, JArray patches, string table, string collection, string idField)
        {
            int changed = 0;
            foreach (var patch in patches.OfType<JObject>())
            {
                if (!string.Equals(Json.Str(patch, "TableName") ?? table, table, StringComparison.OrdinalIgnoreCase))
                    throw new ApiError(400, $"Only {table} rows can be changed here.");
                long key = Json.Long(patch, "PrimaryKey");
                var rows = store[collection].Update(p => Json.Long(p, idField) == key, p => Json.Set(p, Json.Str(patch, "FieldName"), Json.Get(patch, "NewValue")));
                if (rows.Count == 0) throw new ApiError(400, $"No {table} has the key {key}.");
                if (table == "Person") AddHistory(store, (int)key, $"{Json.Str(patch, "FieldName")} changed from '{Json.Str(patch, "OldValue")}' to '{Json.Str(patch, "NewValue")}'");
                changed += rows.Count;
            }
            return changed;
        }

        private static void AddHistory(Store store, int fk_Person, string description)
        {
            store["personHistory"].Add(new JObject { ["Fk_Person"] = fk_Person, ["Area"] = "Person", ["DateTime"] = DateTime.Now.ToString("s"), ["Description"] = description });
        }

        #endregion

        #region Memberships

        /// <summary>
        /// The membership plans: those kept here and those the membership setup screen saved
        /// through the dynamic forms (the Membership table, keyed by PrimaryKey). A plan with no
        /// promo codes gives them as an empty text, as the till's Promotion button reads them.
        /// </summary>
        private static List<JObject> Plans(Store store)
        {
            var saved = store["Membership"].All();
            saved.Where(m => Json.Long(m, "Fk_Membership") == 0).ToList().ForEach(m => Json.Set(m, "Fk_Membership", Json.Long(m, "PrimaryKey")));
            var plans = store["memberships"].All().Concat(saved).ToList();
            plans.Where(m => Json.Str(m, "PromoCodes") == null).ToList().ForEach(m => Json.Set(m, "PromoCodes", ""));
            return plans;
        }

        internal static JObject Plan(Store store, int fk_Membership)
        {
            return Plans(store).FirstOrDefault(m => Json.Int(m, "Fk_Membership") == fk_Membership);
        }

        /// <summary>
        /// A membership sold on the till (PosSaleRoutes): the person's membership of the plan that
        /// the retail item names, carded with the line's reference, from the sale's day for the
        /// plan's life span ("1y", "6m", "2w", "30d"; else to the plan's end date). It is current
        /// when the plan validates itself, else pending.
        /// </summary>
        internal static JObject SellMembership(Store store, int fk_Person, int fk_Membership, string cardRef, DateTime saleDate, int fk_PosTransItem)
        {
            var plan = Plan(store, fk_Membership);
            if (plan == null || store["persons"].Find("Fk_Person", fk_Person) == null) return null;
            var span = System.Text.RegularExpressions.Regex.Match(Json.Str(plan, "LifeSpan") ?? "", @"^\s*(\d+)\s*([dwmy])", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            int n = span.Success ? int.Parse(span.Groups[1].Value) : 0;
            string unit = span.Groups[2].Value.ToLowerInvariant();
            object end = !span.Success ? (object)Json.Get(plan, "EndDate") : unit == "y" ? saleDate.Date.AddYears(n) : unit == "m" ? saleDate.Date.AddMonths(n) : saleDate.Date.AddDays(unit == "w" ? 7 * n : n);
            var pm = store["personMemberships"].Add(new JObject
            {
                ["Fk_Person"] = fk_Person,
                ["Fk_Membership"] = fk_Membership,
                ["CardRef"] = cardRef,
                ["NxID"] = cardRef,
                ["StartDate"] = saleDate.Date,
                ["EndDate"] = end == null ? null : JToken.FromObject(end),
                ["StatusE"] = Json.Bool(plan, "AutoValidate") ? 1 : 0,
                ["Validated"] = Json.Bool(plan, "AutoValidate"),
                ["CreatedDateTime"] = DateTime.Now.ToString("s"),
                ["Fk_PosTransItem"] = fk_PosTransItem,
            }, "Fk_PersonMembership");
            AddHistory(store, fk_Person, $"Bought membership {Json.Str(plan, "Name")} ({cardRef})");
            return pm;
        }

        private static List<JObject> MembershipsOf(Store store, int fk_Person)
        {
            var joined = store["personMembershipPersons"].Where(p => Json.Int(p, "Fk_Person") == fk_Person).Select(p => Json.Int(p, "Fk_PersonMembership")).ToList();
            return store["personMemberships"].Where(pm => Json.Int(pm, "Fk_Person") == fk_Person || joined.Contains(Json.Int(pm, "Fk_PersonMembership")));
        }

        /// <summary>
        /// One PersonCard for each person on each matching membership: the holder and the people
        /// joined to it, with the plan's name, discount and promo codes.
        /// </summary>
        private static List<JObject> Cards(Store store, Func<JObject, bool> match)
        {
            var cards = new List<JObject>();
            foreach (var pm in store["personMemberships"].Where(match))
            {
                var plan = Plan(store, Json.Int(pm, "Fk_Membership")) ?? new JObject();
                var people = new[] { new JObject { ["Fk_Person"] = Json.Int(pm, "Fk_Person") } }
                    .Concat(store["personMembershipPersons"].Where(p => Json.Int(p, "Fk_PersonMembership") == Json.Int(pm, "Fk_PersonMembership")));
                foreach (var member in people)
                {
                    var person = store["persons"].Find("Fk_Person", Json.Int(member, "Fk_Person"));
                    if (person == null) continue;
                    cards.Add(new JObject
                    {
                        ["Fk_PersonMembership"] = Json.Int(pm, "Fk_PersonMembership"),
                        ["Fk_PersonMembershipPerson"] = Json.Int(member, "Fk_PersonMembershipPerson"),
                        ["Fk_Membership"] = Json.Int(pm, "Fk_Membership"),
                        ["Fk_Person"] = Json.Int(person, "Fk_Person"),
                        ["FirstName"] = Json.Str(person, "FirstName"),
                        ["LastName"] = Json.Str(person, "LastName"),
                        ["PersonFullName"] = (Json.Str(person, "FirstName") + " " + Json.Str(person, "LastName")).Trim(),
                        ["EmailAddress"] = Json.Str(person, "Email"),
                        ["PhoneMobile"] = Json.Str(person, "PhoneMobile"),
                        ["PhotoRef"] = Json.Str(person, "PhotoRef"),
                        ["DateOfBirth"] = Json.Get(person, "DateOfBirth"),
                        ["CardRef"] = Json.Str(pm, "CardRef"),
                        ["StartDate"] = Json.Get(pm, "StartDate"),
                        ["EndDate"] = Json.Get(pm, "EndDate"),
                        ["StatusE"] = Json.Int(pm, "StatusE"),
                        ["Status"] = Json.Int(pm, "StatusE") >= -4 && Json.Int(pm, "StatusE") <= 1 ? Statuses[Json.Int(pm, "StatusE") + 4] : Json.Str(pm, "StatusE"),
                        ["MembershipName"] = Json.Str(plan, "Name"),
                        ["PromoCodes"] = Json.Str(plan, "PromoCodes"),
                        ["DiscountPLU"] = Json.Get(plan, "DiscountPLU"),
                        ["BehaviourE"] = Json.Int(plan, "BehaviourE"),
                        ["GroupTypeE"] = Json.Int(plan, "GroupTypeE"),
                        ["Pax"] = people.Count(),
                    });
                }
            }
            return cards;
        }

        private static readonly string[] Statuses = { "Cancelled", "Suspended", "Hold", "Expired", "Pending", "Current" };

        /// <summary>
        /// The holders of the memberships of a plan (0: every plan) in a status: 100 is those not
        /// stopped (Pending or Current), -100 all; the search text matches the holder's name,
        /// e-mail, phone or the card.
        /// </summary>
        private static List<JObject> Owners(Request r)
        {
            int fk_Membership = r.QInt("fk_Membership"), status = r.QInt("status");
            var words = (r.Q("personSearchString") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var owners = new List<JObject>();
            foreach (var pm in r.Store["personMemberships"].All())
            {
                int statusE = Json.Int(pm, "StatusE");
                var person = r.Store["persons"].Find("Fk_Person", Json.Int(pm, "Fk_Person"));
                var plan = Plan(r.Store, Json.Int(pm, "Fk_Membership"));
                if (person == null || (fk_Membership != 0 && Json.Int(pm, "Fk_Membership") != fk_Membership)
                    || (status == 100 ? statusE < 0 : status != -100 && statusE != status)
                    || !words.All(w => new[] { Json.Str(person, "FirstName"), Json.Str(person, "LastName"), Json.Str(person, "Email"), Json.Str(person, "PhoneMobile"), Json.Str(pm, "CardRef") }
                        .Any(f => (f ?? "").IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0)))
                    continue;
                var row = (JObject)pm.DeepClone();
                row["FullName"] = (Json.Str(person, "FirstName") + " " + Json.Str(person, "LastName")).Trim();
                row["EmailAddress"] = Json.Str(person, "Email");
                row["PhoneMobile"] = Json.Str(person, "PhoneMobile");
                row["MembershipName"] = plan == null ? null : Json.Str(plan, "Name");
                row["PromoCodes"] = plan == null ? null : Json.Str(plan, "PromoCodes");
                row["Status"] = statusE >= -4 && statusE <= 1 ? Statuses[statusE + 4] : statusE.ToString();
                row["Pax"] = 1 + r.Store["personMembershipPersons"].Where(p => Json.Int(p, "Fk_PersonMembership") == Json.Int(pm, "Fk_PersonMembership")).Count;
                owners.Add(row);
            }
            return owners;
        }

        private static JObject Dataset(Store store, int fk_PersonMembership)
        {
            var pm = store["personMemberships"].Find("Fk_PersonMembership", fk_PersonMembership);
            if (pm == null) throw new ApiError(400, $"No membership has the key {fk_PersonMembership}.");
            var joined = store["personMembershipPersons"].Where(p => Json.Int(p, "Fk_PersonMembership") == fk_PersonMembership);
            var keys = joined.Select(p => Json.Int(p, "Fk_Person")).Concat(new[] { Json.Int(pm, "Fk_Person") }).ToList();
            return new JObject
            {
                ["PersonMemberships"] = new JArray(pm),
                // The holder is the membership's first adult, then the people joined to it.
                ["PersonMembershipPersons"] = new JArray(new[] { new JObject { ["Fk_PersonMembership"] = fk_PersonMembership, ["Fk_Person"] = Json.Int(pm, "Fk_Person"), ["CardRef"] = Json.Str(pm, "CardRef"), ["IsChild"] = false, ["StatusE"] = Json.Int(pm, "StatusE") } }.Concat(joined)),
                ["Memberships"] = new JArray(Plans(store).Where(m => Json.Int(m, "Fk_Membership") == Json.Int(pm, "Fk_Membership"))),
                ["Persons"] = new JArray(store["persons"].Where(p => keys.Contains(Json.Int(p, "Fk_Person")))),
            };
        }

        /// <summary>
        /// Joins a person to a membership as an adult or a child, within the plan's limits.
        /// </summary>
        private static int Relate(Store store, int fk_Person, int fk_PersonMembership, bool isChild)
        {
            PersonOrRefuse(store, fk_Person);
            var pm = store["personMemberships"].Find("Fk_PersonMembership", fk_PersonMembership);
            if (pm == null) throw new ApiError(400, $"No membership has the key {fk_PersonMembership}.");
            var joined = store["personMembershipPersons"].Where(p => Json.Int(p, "Fk_PersonMembership") == fk_PersonMembership);
            if (Json.Int(pm, "Fk_Person") == fk_Person || joined.Any(p => Json.Int(p, "Fk_Person") == fk_Person))
                throw new ApiError(409, "That person is already on this membership.");
            var plan = Plan(store, Json.Int(pm, "Fk_Membership"));
            int limit = plan == null ? 0 : Json.Int(plan, isChild ? "Children" : "Adults");
            int taken = joined.Count(p => Json.Bool(p, "IsChild") == isChild) + (isChild ? 0 : 1);
            if (plan != null && taken >= limit)
                throw new ApiError(409, $"The membership has no room for another {(isChild ? "child" : "adult")}.");
            var row = store["personMembershipPersons"].Add(new JObject
            {
                ["Fk_PersonMembership"] = fk_PersonMembership,
                ["Fk_Person"] = fk_Person,
                ["CardRef"] = Json.Str(pm, "CardRef"),
                ["IsChild"] = isChild,
            }, "Fk_PersonMembershipPerson");
            AddHistory(store, fk_Person, "Joined membership " + Json.Str(pm, "CardRef"));
            return Json.Int(row, "Fk_PersonMembershipPerson");
        }

        #endregion

        #region Signed agreements

        private static object SaveAgreement(Request r)
        {
            var agreement = r.BodyObject;
            var person = PersonOrRefuse(r.Store, Json.Int(agreement, "Fk_Person"));
            if (string.IsNullOrWhiteSpace(Json.Str(agreement, "Agreement")))
                throw new ApiError(400, "There is no agreement text to keep.");
            Json.Set(agreement, "FirstName", Json.Str(agreement, "FirstName") ?? Json.Str(person, "FirstName"));
            Json.Set(agreement, "LastName", Json.Str(agreement, "LastName") ?? Json.Str(person, "LastName"));
            if (Json.Get(agreement, "DateTimeAdded") == null || Json.Str(agreement, "DateTimeAdded").StartsWith("0001"))
                Json.Set(agreement, "DateTimeAdded", DateTime.Now.ToString("s"));
            var saved = r.Store["signedAgreements"].Save(agreement, "Fk_SignedAgreement");
            AddHistory(r.Store, Json.Int(saved, "Fk_Person"), "Signed " + (Json.Str(saved, "Context") ?? "an agreement"));
            return Json.Int(saved, "Fk_SignedAgreement");
        }

        /// <summary>
        /// The agreement as a one-page PDF (base64): who signed, when, and the agreement's text.
        /// </summary>
        private static object AgreementPdf(Request r)
        {
            var a = r.Store["signedAgreements"].Find("Fk_SignedAgreement", r.QInt("fk_SignedAgreement"));
            if (a == null) throw new ApiError(400, "No signed agreement has the key " + r.QInt("fk_SignedAgreement") + ".");
            var lines = new List<string> { (Json.Str(a, "Context") ?? "Agreement"), $"Signed by {Json.Str(a, "FirstName")} {Json.Str(a, "LastName")} on {Json.Str(a, "DateTimeAdded")}", "" };
            foreach (var paragraph in (Json.Str(a, "Agreement") ?? "").Replace("\r", "").Split('\n'))
            {
                var rest = paragraph;
                do { lines.Add(rest.Length > 90 ? rest.Substring(0, 90) : rest); rest = rest.Length > 90 ? rest.Substring(90) : ""; } while (rest.Length > 0);
            }
            return Convert.ToBase64String(Pdf(lines));
        }

        /// <summary>A one-page PDF (A4, 11 point in the font, 52 lines at the most) of the lines of text.</summary>
        internal static byte[] Pdf(List<string> lines, string font = "Helvetica")
        {
            var text = new System.Text.StringBuilder("BT /F1 11 Tf 50 800 Td 14 TL\n");
            foreach (var line in lines.Take(52))
                text.Append("(" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '\n");
            text.Append("ET");
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 5 0 R >> >> /Contents 4 0 R >>",
                $"<< /Length {text.Length} >>\nstream\n{text}\nendstream",
                $"<< /Type /Font /Subtype /Type1 /BaseFont /{font} >>",
            };
            var pdf = new System.Text.StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
            offsets.ForEach(o => pdf.Append(o.ToString("D10") + " 00000 n \n"));
            pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(pdf.ToString());
        }

        #endregion

        #region E-mail and text messages

        /// <summary>
        /// The people of the bookings listed (tourBookings, by Pk_TourBooking): the booking's
        /// contact, then any persons its Persons names, one line each, numbered by UniqueID.
        /// </summary>
        private static List<JObject> Recipients(Store store, string bookIdCsv)
        {
            var list = new List<JObject>();
            foreach (var id in (bookIdCsv ?? "").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0))
            {
                var booking = store["tourBookings"].Find("Pk_TourBooking", id);
                if (booking == null) continue;
                var people = new[] { booking }.Concat((Json.Get(booking, "Persons") as JArray ?? new JArray())
                    .Select(t => store["persons"].Find("Fk_Person", t.Value<int>())).Where(p => p != null)
                    .Select(p => new JObject { ["FirstName"] = Json.Str(p, "FirstName"), ["LastName"] = Json.Str(p, "LastName"), ["Email"] = Json.Str(p, "Email"), ["Phone"] = Json.Str(p, "PhoneMobile") }));
                foreach (var person in people)
                {
                    var name = (Json.Str(person, "FirstName") + " " + Json.Str(person, "LastName")).Trim();
                    list.Add(new JObject
                    {
                        ["UniqueID"] = list.Count + 1,
                        ["Selected"] = true,
                        ["ID"] = Json.Int(booking, "Pk_TourBooking"),
                        ["GroupName"] = Json.Str(booking, "BookingName") ?? ("Booking " + id),
                        ["PersonName"] = name.Length > 0 ? name : Json.Str(booking, "BookingName"),
                        ["EmailAddress"] = Json.Str(person, "Email"),
                        ["PhoneNumber"] = Json.Str(person, "Phone"),
                        ["MessageStatus"] = 99,
                        ["TextMessageStatus"] = 99,
                    });
                }
            }
            return list;
        }

        /// <summary>
        /// The EmailDTO routes: GetViews lists the type's templates, Render merges the chosen view
        /// for the focused person, Send keeps one merged e-mail for each recipient with an address.
        /// </summary>
        private static object Email(Request r, string type)
        {
            var dto = r.BodyObject;
            var templates = r.Store["emailTemplates"].Where(t => Json.Same(t, "TemplateType", type));
            switch (Json.Int(dto, "Action"))
            {
                case 0:
                    Json.Set(dto, "Templates", new JArray(templates.Select(t => new JObject { ["ViewName"] = Json.Str(t, "ViewName"), ["Subject"] = Json.Str(t, "Subject"), ["From"] = Json.Str(t, "From") })));
                    return dto;
                case 1:
                    Json.Set(dto, "EmailAsHtml", Merge(View(templates, dto), Json.Str(dto, "FullName"), Json.Str(dto, "AdHocMergeText")));
                    return dto;
                default:
                    var view = View(templates, dto);
                    foreach (var detail in (Json.Get(dto, "EmailDetails") as JArray ?? new JArray()).OfType<JObject>())
                    {
                        var address = Json.Str(detail, "PersonEmail") ?? "";
                        bool valid = IsEmailAddress(address);
                        if (valid)
                        {
                            r.Store["emailsSent"].Add(new JObject
                            {
                                ["To"] = address,
                                ["Name"] = Json.Str(detail, "PersonName"),
                                ["ID"] = Json.Int(detail, "ID"),
                                ["TemplateType"] = type,
                                ["Subject"] = Json.Str(view, "Subject"),
                                ["Html"] = Merge(view, Json.Str(detail, "PersonName"), Json.Str(dto, "AdHocMergeText")),
                                ["DateTime"] = DateTime.Now.ToString("s"),
                            });
                        }
                        Json.Set(detail, "MessageStatusE", valid ? 2 : 4);
                        Json.Set(detail, "SendResultDetails", valid ? "Sent to " + address : "'" + address + "' is not an e-mail address.");
                    }
                    return dto;
            }
        }

        /// <summary>An address with an @ and a dot after it.</summary>
        internal static bool IsEmailAddress(string address)
        {
            return address.Contains("@") && address.IndexOf('.', address.IndexOf('@')) > 0;
        }

        /// <summary>The e-mail views of a template type (DocumentBO.ListItem), keyed by their order.</summary>
        private static List<JObject> ViewNames(Store store, string type)
        {
            return store["emailTemplates"].Where(t => Json.Same(t, "TemplateType", type)).Select((t, i) => new JObject { ["Key"] = i + 1, ["Value"] = Json.Str(t, "ViewName"), ["Disabled"] = false }).ToList();
        }

        /// <summary>The holder (Fk_Person) of the membership that the request's fk_PersonMembership names.</summary>
        private static int Holder(Request r)
        {
            return Json.Int(r.Store["personMemberships"].Find("Fk_PersonMembership", r.QInt("fk_PersonMembership")), "Fk_Person");
        }

        private static long PersonEmail(Request r, int fk_Person, string subject)
        {
            var address = Json.Str(r.Store["persons"].Find("Fk_Person", fk_Person), "Email") ?? "";
            if (!IsEmailAddress(address)) throw new ApiError(400, $"Person {fk_Person} has no e-mail address.");
            return Json.Long(r.Store["emailsSent"].Add(new JObject { ["To"] = address, ["Subject"] = subject, ["DateTime"] = DateTime.Now.ToString("s") }, "Fk_Document"), "Fk_Document");
        }

        private static JObject View(List<JObject> templates, JObject dto)
        {
            var view = templates.FirstOrDefault(t => Json.Same(t, "ViewName", Json.Str(dto, "ViewName")));
            if (view == null) throw new ApiError(400, $"There is no e-mail view '{Json.Str(dto, "ViewName")}'.");
            return view;
        }

        private static string Merge(JObject view, string fullName, string mergeText)
        {
            return (Json.Str(view, "Body") ?? "").Replace("{FullName}", fullName ?? "").Replace("{MergeText}", mergeText ?? "");
        }

        /// <summary>
        /// Keeps one text message for each detail with a phone number, merged from the template.
        /// </summary>
        private static object SendTexts(Request r)
        {
            var body = r.BodyObject;
            var template = r.Store["textMessageTemplates"].Find("Pk_TextMessageTemplate", Json.Int(body, "TemplateID"));
            if (template == null) throw new ApiError(400, "Please choose a text message template.");
            var details = (Json.Get(body, "Details") as JArray ?? new JArray()).OfType<JObject>().ToList();
            foreach (var detail in details)
            {
                var phone = new string((Json.Str(detail, "PhoneNumber") ?? "").Where(c => char.IsDigit(c) || c == '+').ToArray());
                bool valid = phone.Count(char.IsDigit) >= 6;
                if (valid)
                {
                    r.Store["textMessagesSent"].Add(new JObject
                    {
                        ["To"] = phone,
                        ["Name"] = Json.Str(detail, "PersonName"),
                        ["ID"] = Json.Int(detail, "ID"),
                        ["Text"] = (Json.Str(template, "TemplateFormat") ?? "").Replace("{MergeText}", Json.Str(body, "AdHocMergeText") ?? "").Replace("{PersonName}", Json.Str(detail, "PersonName") ?? ""),
                        ["DateTime"] = DateTime.Now.ToString("s"),
                    });
                }
                Json.Set(detail, "TextMessageStatus", valid ? 1 : 0);
                Json.Set(detail, "SendResultDetails", valid ? "Sent to " + phone : "No mobile number.");
            }
            return details;
        }

        #endregion

        private static bool Like(JObject item, string field, string text)
        {
            return string.IsNullOrWhiteSpace(text) || (Json.Str(item, field) ?? "").IndexOf(text.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Card numbers match on their digits and letters alone, so spaces and dashes don't count.
        /// </summary>
        private static bool SameCard(string a, string b)
        {
            Func<string, string> plain = s => new string((s ?? "").Where(char.IsLetterOrDigit).ToArray());
            return plain(a).Length > 0 && plain(a).Equals(plain(b), StringComparison.OrdinalIgnoreCase);
        }
    }
}
