// Stand-in for the insurer's API: Help@OUT assistance, panic assistance (members, call-outs, events), SmartDrive,
// quotes and leads, messages, FAQs and the other lookups.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CaltaZo.Backend
{
    public partial class BackendHandler
    {
        void AssistRoutes()
        {
            // -- Help@OUT --
            Get("helpatout/tiles", c => Ok(new JObject { ["Tile"] = Lookup("assistTiles") }));
            Post("rescue/request", c =>
            {
                if (string.IsNullOrEmpty(c.Str("AssistanceType"))) return Status(400);
                var number = NextNumber("RA");
                List(c.Client, "AssistanceRequests").Add(new JObject { ["CaseNumber"] = number, ["Request"] = c.Body.DeepClone(), ["At"] = Now });
                return Ok(new JObject { ["Success"] = true, ["CaseNumber"] = number, ["Message"] = "Help is on the way. We will call you shortly." });
            });
            Post("pointsman/request", c =>
            {
                List(c.Client, "AssistanceRequests").Add(new JObject { ["CaseNumber"] = NextNumber("PM"), ["Request"] = c.Body?.DeepClone(), ["At"] = Now });
                return Ok(new JObject { ["Success"] = true, ["Message"] = "A pointsman has been dispatched to your location." });
            });
            Get("rescue/get-in-progress-cases", c => Ok(new JObject
            {
                ["UberForRescueCaseDetails"] = new JArray((c.Client["AssistanceRequests"] as JArray ?? new JArray()).Where(r => (string)r["Request"]?["AssistanceType"] != null)
                    .Select(r => new JObject { ["CaseNumber"] = r["CaseNumber"], ["ClientWebsiteUrl"] = $"https://rescue.insurer.example/track/{r["CaseNumber"]}" })),
            }));
            Get("serviceProvider/url", c => Ok(new JObject { ["Url"] = $"https://serviceproviders.insurer.example/connect?client={c.Client["UserId"]}" }));
            Get("Whizzoh/GetWhizzohURL", c => Ok(new JObject { ["Url"] = $"https://serviceproviders.insurer.example/connect?client={c.Client["UserId"]}" }));

            // -- panic assistance: the person's subscription ("PanicAssist") --
            Post("panic-assist-user/get-user-info", c =>
            {
                var panic = PanicOf(c);
                if (panic == null) return Status(404);
                return Ok(new JObject
                {
                    ["IsSuccessful"] = true,
                    ["UserAuraObject"] = new JObject
                    {
                        ["UserAuraDetailId"] = panic["UserAuraDetailId"], ["EmailAddress"] = c.Client["Email"], ["Name"] = c.Client["FirstName"], ["Surname"] = c.Client["Surname"],
                        ["Gender"] = panic["gender"], ["Cellphone"] = c.Client["MobileNumber"], ["VehicleMake"] = panic["vehicleMake"], ["VehicleModel"] = panic["vehicleModel"],
                        ["VehicleColor"] = panic["vehicleColour"], ["VehicleRegistration"] = panic["vehicleLicensePlate"], ["AuthCode"] = c.Client["AuthCode"],
                        ["IsMainMember"] = panic["IsMainMember"], ["SubscriptionId"] = panic["SubscriptionId"], ["IsInRenewalPeriod"] = panic["IsInRenewalPeriod"],
                    },
                    ["AuraCustomerInformation"] = AuraCustomer(c.Client, panic),
                });
            });
            // A subscription whose member the provider holds no customer for (no CustomerId yet) is not found there.
            Post("panic-assist-user/get-customer-info", c => PanicOf(c) is JObject panic && panic["CustomerId"] != null
                ? Ok(new JObject { ["CustomerId"] = panic["CustomerId"], ["HasMedicalAidDetails"] = !string.IsNullOrEmpty((string)panic["medicalAidNumber"]) })
                : Status(404));
            Post("panic-api/v2/oauth/calloutToken", c =>
            {
                var panic = PanicOf(c);
                if (panic == null || (long?)c.Tok("CustomerId") != (long?)panic["CustomerId"]) return Status(404);
                var token = NewToken();
                _sessions[token] = new Session { Person = c.Client, Expires = Now.AddHours(12) };
                return Ok(new JObject { ["AccessToken"] = token });
            });
            Post("panic-assist-user/update-customer-info", c =>
            {
                var panic = PanicOf(c);
                if (panic == null) return Status(404);
                foreach (var property in (c.Tok("Customer") as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
                    if (property.Value.Type != JTokenType.Null) panic[char.ToLowerInvariant(property.Name[0]) + property.Name.Substring(1)] = property.Value.DeepClone();
                return Ok(new JObject { ["IsSuccessful"] = true, ["ResponseMessage"] = "Saved" });
            });
            Post("panic-assist-user/get-event", c =>
            {
                var e = List(c.Client, "PanicEvents").FirstOrDefault(x => (int)x["AuraIncidentId"] == (int?)c.Tok("AuraIncidentId"));
                return Ok(new JObject { ["IsSuccessful"] = e != null, ["PanicAssistanceResponseObject"] = e?.DeepClone() });
            });
            Post("panic-assist-user/add-event", c =>
            {
                List(c.Client, "PanicEvents").Add(new JObject
                {
                    ["AuthCode"] = c.Client["AuthCode"], ["AuraCustomerId"] = PanicOf(c)?["CustomerId"], ["AuraIncidentId"] = c.Tok("AuraIncidentId"),
                    ["CalloutStatus"] = "Pending", ["RequestType"] = "panic", ["RequestPayload"] = c.Str("RequestPayload"), ["AuraResponsePayload"] = c.Str("AuraResponsePayload"),
                });
                return Ok(new JObject { ["IsSuccessful"] = true });
            });
            Post("panic-assist-user/update-event", c =>
            {
                var e = List(c.Client, "PanicEvents").FirstOrDefault(x => (int)x["AuraIncidentId"] == (int?)c.Tok("AuraIncidentId"));
                if (e == null) return Status(404);
                e["CalloutStatus"] = c.Str("Status");
                e["AuraResponsePayload"] = c.Str("AuraResponsePayload");
                return Ok(new JObject { ["IsSuccessful"] = true });
            });

            // -- panic assistance: invited members (InviteeStatus 1 Created, 2 Sent, 3 Resent, 4 Accepted, 5 InviteeRemoved) --
            Post("panic-assist-user/getinvitee", c =>
            {
                var found = AllInvitees().FirstOrDefault(i => SamePhone((string)i.Invitee["CellphoneNumber"], c.Str("CellphoneNumber")) && (int)i.Invitee["Status"] <= 3);
                if (found.Invitee == null) return Ok(new JObject { ["IsSuccessful"] = true, ["InviteeDetailsResult"] = new JObject { ["IsValidInvite"] = false } });
                return Ok(new JObject
                {
                    ["IsSuccessful"] = true,
                    ["InviteeDetailsResult"] = new JObject { ["IsValidInvite"] = true, ["InviteeId"] = found.Invitee["InviteeId"], ["SubscriptionId"] = found.Invitee["SubscriptionId"], ["MainMemberName"] = $"{found.Owner["FirstName"]} {found.Owner["Surname"]}" },
                });
            });
            Post("panic-assist-user/getinvitees", c =>
            {
                var owner = FindByAccountId(c.Str("MainMemberAuthCode")) ?? c.Client;
                var invitees = (owner["PanicAssist"]?["Invitees"] as JArray ?? new JArray()).OfType<JObject>().ToList();
                return Ok(new JObject
                {
                    ["InvitedMembers"] = new JArray(invitees.Where(i => (int)i["Status"] <= 3).Select(i => i.DeepClone())),
                    ["AcceptedMembers"] = new JArray(invitees.Where(i => (int)i["Status"] == 4).Select(i => i.DeepClone())),
                    ["MaxInvitees"] = Store["lookups"]?["panicAssistSettings"]?["maximumInviteesAllowed"] ?? 4,
                });
            });
            Post("panic-assist-user/saveinvitee", c =>
            {
                var panic = PanicOf(c);
                var id = (long?)c.Tok("InviteeId") ?? 0;
                // An invitee accepting (status 4) saves against the main member's subscription; a main member saves their own.
                var owner = id != 0 ? AllInvitees().FirstOrDefault(i => (long)i.Invitee["InviteeId"] == id).Owner : c.Client;
                var invitees = owner?["PanicAssist"]?["Invitees"] as JArray;
                if (owner == null || invitees == null) return Status(404);
                var invitee = invitees.OfType<JObject>().FirstOrDefault(i => (long)i["InviteeId"] == id);
                if (invitee == null)
                {
                    var max = (int?)Store["lookups"]?["panicAssistSettings"]?["maximumInviteesAllowed"] ?? 4;
                    if (invitees.Count(i => (int)i["Status"] <= 4) >= max) return Ok(new JObject { ["IsSuccessful"] = false, ["Message"] = $"You can invite at most {max} members." });
                    invitee = new JObject { ["InviteeId"] = ++_sequence, ["SubscriptionId"] = panic?["SubscriptionId"], ["ListValue"] = invitees.Count };
                    invitees.Add(invitee);
                }
                foreach (var name in new[] { "AuraUserId", "Name", "Surname", "CellphoneNumber", "Status" })
                    if (c.Tok(name) is JToken t && t.Type != JTokenType.Null) invitee[name] = t.DeepClone();
                if ((int?)invitee["Status"] is 2 or 3)
                    Send("sms", (string)invitee["CellphoneNumber"], $"{owner["FirstName"]} {owner["Surname"]} has invited you to join their CaltaZo Panic Assistance. Download the CaltaZo app to accept.", null);
                return Ok(new JObject { ["IsSuccessful"] = true, ["Message"] = "Saved", ["Invitee"] = invitee.DeepClone() });
            });
            Func<Call, Reply> removeInvitee = c =>
            {
                var found = AllInvitees().FirstOrDefault(i => (long)i.Invitee["InviteeId"] == (long?)c.Tok("InviteeId"));
                if (found.Invitee == null) return Status(404);
                found.Invitee["Status"] = 5;
                return Ok(new JObject { ["IsSuccessful"] = true, ["Message"] = "Removed", ["Invitee"] = found.Invitee.DeepClone() });
            };
            Post("panic-assist-user/removeinvitee", removeInvitee);
            Post("panic-assist-user/remove-subscription-member", removeInvitee);

            Get("panic-assist/client-settings", c => Ok(Lookup("panicAssistSettings")));
            Post("panic-assist/coverage-location", c =>
            {
                double lat = (double?)c.Tok("latitude") ?? 0, lon = (double?)c.Tok("longitude") ?? 0;
                var coverage = (JObject)Lookup("panicAssistCoverage");
                bool Inside(string name) => (coverage[name] as JArray ?? new JArray()).Any(p => InPolygon(p["Coordinates"], lat, lon));
                coverage["IsArmedResponseAvailable"] = Inside("ArmedPolygons");
                coverage["IsMedicalAvailable"] = Inside("MedicalPolygons");
                return Ok(coverage);
            });

            // -- panic assistance: call-outs (panic-api/v2/..., retried under panic-assist-user/... after a 401) --
            foreach (var prefix in new[] { "panic-api/v2", "panic-assist-user" })
            {
                Post(prefix + "/customers/{customerId}/callouts", c =>
                {
                    var panic = PanicOf(c);
                    if (panic == null || (string)panic["CustomerId"] != c["customerId"]) return Status(404);
                    var location = c.Tok("Location") as JObject ?? new JObject();
                    var callout = new JObject
                    {
                        ["Id"] = _sequence++, ["Status"] = "Pending", ["CancelledByCustomer"] = false, ["DispatchRequired"] = true,
                        ["InternalTest"] = c.Tok("InternalTest"), ["CalloutClassificationId"] = c.Tok("CalloutClassificationId"), ["ResponseTypeId"] = c.Tok("ResponseTypeId"),
                        ["CustomerId"] = panic["CustomerId"], ["CreatedAt"] = Now.ToString("o"),
                        ["Location"] = new JObject { ["Latitude"] = location["Latitude"], ["Longitude"] = location["Longitude"], ["Accuracy"] = location["Accuracy"] },
                        ["Events"] = new JArray(),
                    };
                    callout["Location"]["CalloutId"] = callout["Id"];
                    List(c.Client, "Callouts").Add(callout);
                    var created = (JObject)callout.DeepClone();
                    created.Remove("Events");
                    created["Customer"] = AuraCustomer(c.Client, panic);
                    created["LoggedAt"] = created["CreatedAt"];
                    return Ok(new JObject { ["Message"] = "Callout created", ["Callout"] = created });
                });
                Post(prefix + "/callouts/{id}/updateLocationAndReturnCallout", c =>
                {
                    var callout = Callout(c);
                    if (callout == null) return Status(404);
                    callout["Location"]["Latitude"] = c.Str("latitude") ?? (string)callout["Location"]["Latitude"];
                    callout["Location"]["Longitude"] = c.Str("longitude") ?? (string)callout["Location"]["Longitude"];
                    return Ok(new JObject { ["Message"] = "Location updated", ["Callout"] = CalloutView(c.Client, callout) });
                });
                Post(prefix + "/callouts/{id}/dismiss", c =>
                {
                    var callout = Callout(c);
                    if (callout == null) return Status(404);
                    callout["CancelledByCustomer"] = true;
                    callout["Status"] = "closed";
                    return Ok(new JObject { ["CalloutId"] = callout["Id"], ["CancelledByUser"] = true });
                });
                Get(prefix + "/callouts/{id}/events", c => Callout(c) is JObject callout ? Ok(callout["Events"].DeepClone()) : Status(404));
                Post(prefix + "/callouts/{id}/events", c =>
                {
                    var callout = Callout(c);
                    if (callout == null) return Status(404);
                    var e = new JObject
                    {
                        ["Id"] = _sequence++, ["CalloutId"] = callout["Id"], ["CalloutEventTypeId"] = 1,
                        ["Event"] = new JObject { ["Body"] = c.Str("Event"), ["Role"] = "customer" },
                        ["CreatedBy"] = $"{c.Client["FirstName"]} {c.Client["Surname"]}", ["CreatedAt"] = Now.ToString("o"), ["UpdatedAt"] = Now.ToString("o"),
                        ["CalloutEventType"] = new JObject { ["Id"] = 1, ["Value"] = "comment", ["Description"] = "Comment" },
                    };
                    ((JArray)callout["Events"]).Add(e);
                    return Ok(new JObject { ["CalloutEvent"] = e.DeepClone(), ["CalloutEventTags"] = new JObject { ["CalloutEventTagResults1"] = new JArray(), ["Errors"] = new JArray() } });
                });
            }

            Get("faqs/{type}", c => Ok(new JObject { ["Faq"] = Store["lookups"]?["faqs"]?[c["type"]]?.DeepClone() ?? new JArray() }));

            // -- SmartDrive --
            Get("smartdrive/authcode", c => (bool?)c.Client["SmartDriveRegistered"] == true
                ? Ok(new JObject { ["AuthCode"] = (string)c.Client["SmartDriveAuthCode"] ?? (string)(c.Client["SmartDriveAuthCode"] = Guid.NewGuid().ToString("N")) })
                : Status(404));
            Post("smartdrive/enroll/client", c =>
            {
                var riskKey = c.Str("riskKey");
                var vehicle = PolicyNumbers(c.Client).Select(pn => Policy(c.Client, pn)).SelectMany(p => p["Products"].SelectMany(pr => pr["Risks"]).Select(r => (Key: $"{p["PolicyNumber"]}/{r["RiskKey"]}", Risk: r)))
                    .FirstOrDefault(r => (Same(r.Key, riskKey) || Same((string)r.Risk["RiskKey"], riskKey)) && new[] { "VEH", "NPV" }.Contains((string)r.Risk["RiskCode"])).Risk;
                if (vehicle == null) return Ok(new JObject { ["Success"] = false, ["Message"] = "This vehicle is not on your policy." });
                c.Client["SmartDriveRegistered"] = true;
                c.Client["SmartDriveRiskKey"] = riskKey;
                return Ok(new JObject { ["Success"] = true, ["Message"] = "You are registered for SmartDrive." });
            });
            Post("smartdrive/enroll/nonclient", c =>
            {
                if (!((JArray)Lookup("smartDriveModels")).Any(m => Same((string)m["Code"], c.Str("modelCode")))) return Ok(new JObject { ["Success"] = false, ["Message"] = "Unknown vehicle model." });
                c.Client["SmartDriveRegistered"] = true;
                c.Client["SmartDriveModelCode"] = c.Str("modelCode");
                return Ok(new JObject { ["Success"] = true, ["Message"] = "You are registered for SmartDrive." });
            });
            Post("smartdrive/unenroll", c =>
            {
                c.Client["SmartDriveRegistered"] = false;
                c.Client.Remove("SmartDriveAuthCode");
                return Ok();
            });
            Get("smartdrive/lookups/makes", c => Ok(Lookup("smartDriveMakes")));
            Get("smartdrive/lookups/makes/{make}/{year}", c => Ok(new JArray(((JArray)Lookup("smartDriveModels"))
                .Where(m => Same((string)m["Make"], c["make"]) && (string)m["Year"] == c["year"]))));
            Get("smartdrive/lookups/colours", c => Ok(new JObject { ["Lookups"] = Lookup("colours") }));

            // -- quotes and leads (variant A and B routes) --
            foreach (var kind in new[] { "referral", "quote", "amendment", "claim" })
                Post("leads/" + kind, c => Lead(c, kind));
            Get("leads/changes/types", c => Ok(new JObject { ["ChangeTypes"] = Lookup("changeRequestTypes") }));
            Get("changerequest/types", c => Ok(new JObject { ["ChangeTypes"] = Lookup("changeRequestTypes") }));
            Post("leads/changes/submit", c => Lead(c, "change"));
            Post("changerequest/submit", c => Lead(c, "change"));

            Post("premiumcalc/v2/life", c =>
            {
                var age = (int?)c.Tok("Age") ?? 0;
                var sum = (decimal?)c.Tok("SumAssured") ?? 0;
                if (age < 18 || age > 65 || sum <= 0) return Status(400, new JObject { ["Age"] = new JArray("We can quote from age 18 to 65 for a positive cover amount.") });
                var rate = 0.05m + age * 0.006m;
                if (((string)c.Tok("SmokingStatus") ?? "").StartsWith("S", StringComparison.OrdinalIgnoreCase) || (string)c.Tok("SmokingStatus") == "true") rate *= 1.6m;
                if (((string)c.Tok("Gender") ?? "").StartsWith("F", StringComparison.OrdinalIgnoreCase)) rate *= 0.9m;
                return Ok(new JObject { ["MonthlyPremium"] = Math.Round(sum / 1000m * rate, 2) });
            });

            // -- "OUT and about" items (OOTH) --
            Get("risks/oth/categories", c => Ok(Lookup("othCategories")));
            Post("risks/oth/quote", c =>
            {
                var sum = (decimal?)c.Tok("sumInsured") ?? 0;
                if (Policy(c.Client, c.Str("facilityNumber")) == null) return Status(404);
                var ok = sum > 0 && sum <= 150000;
                return Ok(new JObject
                {
                    ["Premium"] = ok ? Math.Round(sum * 0.012m / 12m, 2) : null, ["Excess"] = ok ? Math.Max(500m, Math.Round(sum * 0.1m, 0)) : null,
                    ["UnderwritingMessages"] = new JArray(), ["Status"] = ok ? 0 : 2, ["SubmissionMessage"] = ok ? null : "Items above R150 000 need a call from us.",
                    ["MessageNumber"] = NextNumber("OQ"), ["SumOUTsured"] = sum, ["OTNumber"] = c.Str("facilityNumber"),
                    ["AcceptParameters"] = new JObject { ["FacilityNumber"] = c.Str("facilityNumber"), ["SecondaryCode"] = c.Str("secondaryCode"), ["ItemMake"] = c.Str("itemMake"), ["ItemModel"] = c.Str("itemModel"), ["SumOUTsured"] = sum },
                });
            });
            Post("risks/oth/add", c =>
            {
                var policy = Policy(c.Client, c.Str("facilityNumber"));
                if (policy == null) return Status(404);
                var product = policy["Products"].OfType<JObject>().First();
                var risks = (JArray)product["Risks"];
                var key = (risks.Select(r => int.TryParse((string)r["RiskKey"], out var k) ? k : 0).DefaultIfEmpty(0).Max() + 1).ToString(CultureInfo.InvariantCulture);
                var sum = (decimal?)c.Tok("sumInsured") ?? 0;
                var premium = Math.Round(sum * 0.012m / 12m, 2);
                var description = $"{c.Str("itemMake")} {c.Str("itemModel")}".Trim();
                risks.Add(new JObject { ["RiskKey"] = key, ["RiskCode"] = "OTH", ["Description"] = description, ["RiskType"] = 3, ["RiskPremium"] = premium, ["RiskStart"] = Now.Date.AddDays(1).ToString("s"), ["IsUpcomingRisk"] = true });
                Obj(c.Client, "Risks")[$"{policy["PolicyNumber"]}/{key}"] = new JObject { ["RiskDescription"] = description, ["SumInsured"] = sum, ["Premium"] = premium, ["SecondaryCode"] = c.Str("secondaryCode") };
                product["Premium"] = (decimal)product["Premium"] + premium;
                return Ok(new JObject
                {
                    ["RiskKey"] = key, ["OTNumber"] = policy["PolicyNumber"], ["Status"] = 0, ["SubmissionMessage"] = "Your item has been added.",
                    ["NextSubmissionAmount"] = product["Premium"], ["NextSubmissionDate"] = UpcomingCollections(c.Client, (string)policy["PolicyNumber"], Now)["NextPolicyPayments"][0]["PaymentDate"],
                    ["NextProrataMsg"] = null,
                });
            });
            Post("attachments", c =>
            {
                List(c.Client, "Attachments").Add(new JObject { ["Fields"] = JObject.FromObject(c.Form), ["Files"] = new JArray(c.Files.Select(f => f.FileName)) });
                return Ok();
            });

            // -- messages and call-backs --
            Get("messagetypes", c => Ok(new JObject { ["ClaimMessageType"] = Lookup("messageTypes") }));
            Get("claimcapture/lookups/messagetype", c => Ok(new JObject { ["ClaimMessageType"] = Lookup("messageTypes") }));
            Post("working-hours", c => Ok(new JObject { ["Hours"] = Lookup("workingHours") }), auth: false);
            Post("message/anoncreate", c =>
            {
                var number = NextNumber("MSG");
                List(Store, "messages").Add(new JObject { ["MessageNumber"] = number, ["Request"] = c.Body?.DeepClone(), ["At"] = Now });
                return Ok(new JObject { ["MessageNumber"] = number, ["Reason"] = null });
            }, auth: false);

            Get("allinsurers", c => Ok(new JObject { ["InsuranceCompanies"] = Lookup("insurers"), ["ReturnStatus"] = 0 }));
            Get("lookup/insuranceCompanies/OT/OUM", c => Ok(new JObject { ["InsuranceCompanies"] = Lookup("insurers"), ["ReturnStatus"] = 0 }));
            Get("petpractices", c => Ok(Lookup("petPractices")));

            Get("wellness/device-list", c => Ok(c.Client["WellnessDevices"]?.DeepClone() ?? new JArray()));
            Get("MotorDiscount/GetDeviceList", c => Ok(c.Client["WellnessDevices"]?.DeepClone() ?? new JArray()));
            Get("wellness/profile", c => Ok(WellnessProfile(c.Client)));
            Get("MotorDiscount/GetProfile", c => Ok(WellnessProfile(c.Client)));
        }

        JObject PanicOf(Call c) => c.Client["PanicAssist"] as JObject;

        static JObject AuraCustomer(JObject person, JObject panic)
        {
            var customer = new JObject { ["id"] = panic["CustomerId"], ["mobile"] = person["MobileNumber"], ["name"] = person["FirstName"], ["surname"] = person["Surname"], ["email"] = person["Email"] };
            foreach (var property in panic.Properties().Where(p => char.IsLower(p.Name[0]))) customer[property.Name] = property.Value.DeepClone();
            return customer;
        }

        IEnumerable<(JObject Owner, JObject Invitee)> AllInvitees() =>
            from person in Clients.OfType<JObject>()
            from invitee in (person["PanicAssist"]?["Invitees"] as JArray ?? new JArray()).OfType<JObject>()
            select (person, invitee);

        static bool SamePhone(string a, string b)
        {
            string Digits(string s) => new string((s ?? "").Where(char.IsDigit).ToArray()).TrimStart('0');
            var x = Digits(a); var y = Digits(b);
            if (x.StartsWith("27")) x = x.Substring(2);
            if (y.StartsWith("27")) y = y.Substring(2);
            return x.Length > 0 && x == y;
        }

        JObject Callout(Call c) => (c.Client["Callouts"] as JArray ?? new JArray()).OfType<JObject>().FirstOrDefault(x => (string)x["Id"] == c["id"]);

        static JObject CalloutView(JObject person, JObject callout) => new JObject
        {
            ["Id"] = callout["Id"], ["Status"] = callout["Status"], ["CancelledByCustomer"] = callout["CancelledByCustomer"], ["DispatchRequired"] = callout["DispatchRequired"],
            ["InternalTest"] = callout["InternalTest"],
            ["Customer"] = new JObject { ["Id"] = callout["CustomerId"], ["Name"] = person["FirstName"], ["Surname"] = person["Surname"], ["Mobile"] = person["MobileNumber"] },
            ["IncidentInformation"] = new JArray(new JObject
            {
                ["CalloutId"] = callout["Id"], ["Status"] = callout["Status"], ["CreatedAt"] = callout["CreatedAt"],
                ["CalloutCurrentLocation"] = new JObject { ["Latitude"] = callout["Location"]["Latitude"], ["Longitude"] = callout["Location"]["Longitude"], ["Accuracy"] = callout["Location"]["Accuracy"] },
                ["DispatchInformation"] = callout["DispatchInformation"]?.DeepClone(),
                ["CalloutEvents"] = callout["Events"].DeepClone(),
            }),
        };

        /// <summary>Ray casting over the polygon's Coordinates (Latitude/Longitude).</summary>
        static bool InPolygon(JToken coordinates, double lat, double lon)
        {
            var points = (coordinates as JArray ?? new JArray()).Select(p => ((double)p["Latitude"], (double)p["Longitude"])).ToList();
            var inside = false;
            for (int i = 0, j = points.Count - 1; i < points.Count; j = i++)
                if ((points[i].Item2 > lon) != (points[j].Item2 > lon) && lat < (points[j].Item1 - points[i].Item1) * (lon - points[i].Item2) / (points[j].Item2 - points[i].Item2) + points[i].Item1)
                    inside = !inside;
            return inside;
        }

        Reply Lead(Call c, string kind)
        {
            var number = NextNumber("LD");
            List(Store, "leads").Add(new JObject { ["MessageNumber"] = number, ["Kind"] = kind, ["AuthCode"] = c.Client["AuthCode"], ["Request"] = c.Body?.DeepClone(), ["At"] = Now });
            return Ok(new JObject { ["MessageNumber"] = number });
        }

        static JObject WellnessProfile(JObject person)
        {
            var registered = person["WellnessProfileId"] != null;
            if (!registered) person["WellnessProfileId"] = Guid.NewGuid().ToString();
            return new JObject { ["ProfileId"] = person["WellnessProfileId"], ["AlreadyRegistered"] = registered };
        }
    }
}
