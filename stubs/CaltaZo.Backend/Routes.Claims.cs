// Stand-in for the insurer's API: claims (captured natively or through server-driven flows), their documents and
// lookups, the search lookups (suburbs, vet practices, the panic details' medical aid schemes), the flow definitions
// themselves (ScreenDriver.Xamarin.Models) and their step posts, and vehicle inspections and assessments.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SkiaSharp;
using ZXing;

namespace CaltaZo.Backend
{
    public partial class BackendHandler
    {
        void ClaimRoutes()
        {
            Get("claimcapture/getrisksandquicklist", c => Ok(new JObject
            {
                ["RiskList"] = new JArray(AllRisks(c.Client).Select((r, i) => new JObject
                {
                    ["PolicyDetailKey"] = $"{r.PolicyNumber}/{r.Risk["RiskKey"]}",
                    ["RiskTitle"] = r.Risk["RiskTypeDescription"] ?? r.Risk["Description"],
                    ["RiskDescription"] = r.Risk["Description"],
                    ["RiskCode"] = r.Risk["RiskCode"],
                    ["ProductCode"] = r.Product["ProductKey"],
                    ["SortOrderPriority"] = (i + 1).ToString(),
                    // The claim's setup code: the flow code of the risk's claim (PET_VET_VISITS for a pet).
                    ["ClaimSubType"] = Store["lookups"]?["claimFlowCodes"]?[(string)r.Risk["RiskCode"]] ?? "GENERIC",
                    ["FlowCode"] = Store["lookups"]?["claimFlowCodes"]?[(string)r.Risk["RiskCode"]] ?? "GENERIC",
                    ["RiskCategoryCause"] = Store["lookups"]?["claimCauseCategories"]?[(string)r.Risk["RiskCode"]],
                })),
            }));
            Get("claimcapture/causecodes", c =>
            {
                var keys = (c.Query.GetValueOrDefault("policyDetailKey") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries);
                var codes = keys.Select(k => AllRisks(c.Client).FirstOrDefault(r => Same($"{r.PolicyNumber}/{r.Risk["RiskKey"]}", k) || Same((string)r.Risk["RiskKey"], k)).Risk?["RiskCode"])
                    .Select(code => (string)code).Append(c.Query.GetValueOrDefault("riskCode")).Where(code => !string.IsNullOrEmpty(code)).Distinct();
                return Ok(new JObject { ["CauseCodes"] = new JArray(codes.SelectMany(code => Lookup("causeCodes")[code] as JArray ?? new JArray()).Select(x => x.DeepClone())) });
            });
            Get("claims/cancel/reasons/lookup/{flowCode}", c => Ok(new JArray(((JArray)Lookup("cancelReasons")).Where(r => Same((string)r["FlowCode"], c["flowCode"])))));
            // A search lookup: the items whose field holds the query parameter's text.
            Func<string, string, string, Func<Call, Reply>> search = (lookup, field, query) =>
                c => Ok(new JArray(((JArray)Lookup(lookup)).Where(x => ((string)x[field]).Contains((c.Query.GetValueOrDefault(query) ?? "").Trim(), StringComparison.OrdinalIgnoreCase))));
            Get("lookup/suburbs", search("suburbs", "Name", "NameFilter"));
            Get("lookups/routine-care-providers", search("petPractices", "Value", "searchQuery"));
            Get("lookups/medical-aid-schemes", search("medicalAidSchemes", "SchemeName", "searchQuery"));
            Get("claims/windscreen/lookups/generic", c => Ok(Lookup("windscreen")));
            Get("claims/pet/diseases/lookup/{category}", c => Ok(Lookup("petDiseases")));
            Get("claims/pet/surgeries/lookup", c => Ok(Lookup("petSurgeries")));
            Get("claims/petClaims/lookups", c => Ok(Lookup(c.Query.GetValueOrDefault("claimCauseCategory") == "Surgery" ? "petSurgeries" : "petDiseases")));

            // Vehicle accidents (variant B, and variant A).
            Func<Call, Reply> accidentLookups = c =>
            {
                var lookups = (JObject)Lookup("vehicleAccident");
                var address = $"{c.Client["Risks"]?.Values().Select(v => (string)v["NightTimeStreet"]).FirstOrDefault(s => s != null)}";
                lookups["Risks"] = new JArray(AllRisks(c.Client).Where(r => new[] { "VEH", "NPV" }.Contains((string)r.Risk["RiskCode"])).Select(r => new JObject
                {
                    ["Key"] = $"{r.PolicyNumber}/{r.Risk["RiskKey"]}", ["FlowCode"] = "VEHACC", ["BonusType"] = "OUTbonus",
                    ["Excess"] = Risk(c.Client, r.PolicyNumber, (string)r.Risk["RiskKey"])?["BasicExcess"],
                    ["BonusAmount"] = r.Product["OutBonusAmount"], ["BonusDate"] = r.Product["OutBonusDate"],
                    ["Address"] = new JArray(new JObject { ["Description"] = address, ["Code"] = "HOME" }),
                }));
                lookups["PolicyPerson"] = new JArray(new JObject
                {
                    ["PersonName"] = c.Client["FirstName"], ["Surname"] = c.Client["Surname"], ["CustomerDetailKey"] = c.Client["CustomerDetailKey"],
                    ["LoggedInPerson"] = true, ["DisplayName"] = $"{c.Client["FirstName"]} {c.Client["Surname"]}",
                });
                return Ok(lookups);
            };
            Post("claims/vehicle-accident/lookups", accidentLookups);
            Post("claims/vehicleIncident/accidentClaimModelLookups", accidentLookups);
            Post("claims/vehicle-accident/submit", c => SubmitClaim(c, "VehicleAccident", "VEHACC"));
            Post("claims/vehicleIncident/submitAccidentClaim", c => SubmitClaim(c, "VehicleAccident", "VEHACC"));

            // Pet vet visits.
            Post("claims/pet-vet-visit/submit", c => SubmitClaim(c, "PetVetVisit", "PETVET"));
            Post("claims/summary", c =>
            {
                var claim = FindClaim(c.Client, c.Str("ClaimNumber"));
                if (claim == null) return Status(404);
                var risk = Risk(c.Client, (string)claim["PolicyNumber"], (string)claim["RiskKey"]);
                var product = AllRisks(c.Client).FirstOrDefault(r => r.PolicyNumber == (string)claim["PolicyNumber"] && (string)r.Risk["RiskKey"] == (string)claim["RiskKey"]).Product;
                // An admission or a surgery claims against the surgery benefit, else the vet-visit benefit.
                var code = Bool(c, "IsAdmittedFlag") ? "SUR" : "VET";
                var benefit = (risk?["Benefits"] as JArray ?? new JArray()).FirstOrDefault(b => (string)b["Code"] == code) ?? risk?["Benefits"]?.FirstOrDefault();
                return Ok(new JObject
                {
                    ["BenefitType"] = benefit?["Title"], ["BenefitBalance"] = benefit?["AvailableAnnualBalance"], ["BenefitCount"] = benefit?["NumberOfClaimsBalance"],
                    ["ExcessPayable"] = benefit?["Excess"], ["OutbonusAmount"] = (string)product?["OutBonusAmount"], ["OutbonusDate"] = (string)product?["OutBonusDate"],
                    ["OutbonusType"] = "OUTbonus", ["FooterNotes"] = new JArray("A claim may affect your OUTbonus."),
                });
            });

            // Claim documents (multipart, to the path the app or the flow gives).
            Post("claims/upload-claim-documents/{**key}", c =>
            {
                if (c.Files.Count == 0) return Status(400, new JObject { ["documents"] = new JArray("No documents were sent.") });
                var claim = FindClaim(c.Client, c.Form.GetValueOrDefault("referenceNumber"));
                var documents = claim != null ? List(claim, "Documents") : List(c.Client, "Documents");
                foreach (var file in c.Files) documents.Add(new JObject { ["FileName"] = file.FileName, ["Size"] = file.Length, ["Key"] = c["key"], ["At"] = Now });
                return Ok(true);
            });

            // Server-driven flows.
            Get("definitions/app/{module}", c => Store["flows"]?[c["module"]] is JObject module ? Ok(module.DeepClone()) : Status(404));
            Post("data/app/{module}/{flow}/{step}", FlowStep);

            // Vehicle inspection and licence disc.
            Get("vehicle/vehicle-inspection", c => Ok(new JObject
            {
                ["Inspection"] = new JArray((c.Client["PendingInspections"] as JArray ?? new JArray()).Select(key => (string)key).Select(key =>
                {
                    var (policyNumber, riskKey) = SplitKey(key);
                    var risk = AllRisks(c.Client).FirstOrDefault(r => r.PolicyNumber == policyNumber && (string)r.Risk["RiskKey"] == riskKey).Risk;
                    return new JObject
                    {
                        ["RiskKey"] = key, ["RiskDescription"] = risk?["Description"], ["RiskCode"] = risk?["RiskCode"], ["RiskType"] = "Vehicle",
                        ["OdometerRequired"] = 1, ["VehicleMake"] = ((string)risk?["Description"])?.Split(' ').Skip(1).FirstOrDefault(),
                        ["RequiredImages"] = Lookup("inspectionImages"),
                    };
                })),
            }));
            Post("vehicle/submit-inspection", c =>
            {
                var pending = c.Client["PendingInspections"] as JArray;
                var item = pending?.FirstOrDefault(k => Same((string)k, c.Str("RiskKey")));
                if (item == null) return Status(404);
                item.Remove();
                var (policyNumber, riskKey) = SplitKey(c.Str("RiskKey"));
                if (Risk(c.Client, policyNumber, riskKey) is JObject details)
                    foreach (var name in new[] { "RegistrationNumber", "EngineNumber", "ChassisNumber", "Colour" })
                        if (!string.IsNullOrWhiteSpace(c.Str(name))) details[name] = c.Str(name);
                List(c.Client, "Inspections").Add(c.Body.DeepClone());
                return Ok(true);
            });
            Post("vehicle/upload-inspection-documents", c =>
            {
                List(c.Client, "Documents").Add(new JObject { ["Fields"] = JObject.FromObject(c.Form), ["Files"] = new JArray(c.Files.Select(f => f.FileName)) });
                return Ok();
            });
            Post("barcode-scanner/scan-and-validate", c =>
            {
                if (c.Files.Count == 0) return Status(400, new JObject { ["potentialImage"] = new JArray("No image was sent.") });
                var (policyNumber, riskKey) = SplitKey(c.Form.GetValueOrDefault("policyNumberAndRiskKey"));
                var risk = Risk(c.Client, policyNumber, riskKey);
                if (risk == null) return Status(404);
                // The disc's PDF417 barcode as read from the photo (null when none can be read); its make is
                // checked against the vehicle on the policy.
                var value = ReadPdf417(c.Files[0].Bytes);
                var make = value?.Split('%').ElementAtOrDefault(9);
                return Ok(new JObject { ["Value"] = value, ["HasDiscrepency"] = value != null && ((string)risk["RiskDescription"] ?? "").IndexOf(make ?? "", StringComparison.OrdinalIgnoreCase) < 0 });
            });

            // Digital vehicle assessment of a vehicle claim.
            Get("vehicle/vehicle-assessment", c =>
            {
                var claim = FindClaim(c.Client, c.Query.GetValueOrDefault("claimNumber"));
                var vehicle = claim != null && AllRisks(c.Client).Any(r => r.PolicyNumber == (string)claim["PolicyNumber"] && (string)r.Risk["RiskKey"] == (string)claim["RiskKey"] && new[] { "VEH", "NPV" }.Contains((string)r.Risk["RiskCode"]));
                if (!vehicle) return Status(404);
                if (claim["Assessment"] == null)
                {
                    var sections = (JArray)Lookup("assessmentSections");
                    // No AssessmentId: that is the phone's own key for the copy it keeps (0 until stored there).
                    claim["Assessment"] = new JObject { ["ClaimNumber"] = claim["ClaimNumber"], ["Status"] = 0, ["Sections"] = sections };
                }
                return Ok(claim["Assessment"].DeepClone());
            });
            Post("vehicle/start/assessment/{claimNumber}", c =>
            {
                var claim = FindClaim(c.Client, c["claimNumber"]);
                if (claim?["Assessment"] == null) return Status(404);
                claim["Assessment"]["Status"] = 1;
                return Ok();
            });
            Post("vehicle/vehicle-assessment/photos/{claimNumber}", c =>
            {
                var claim = FindClaim(c.Client, c["claimNumber"]);
                if (claim?["Assessment"] == null) return Status(404);
                if (c.Files.Count == 0) return Status(400, new JObject { ["photos"] = new JArray("No photos were sent.") });
                var photos = List((JObject)claim["Assessment"], "Photos");
                foreach (var file in c.Files) photos.Add(new JObject { ["FileName"] = file.FileName, ["Size"] = file.Length, ["Categories"] = c.Form.GetValueOrDefault("categories") });
                return Ok();
            });
            Post("vehicle/complete/assessment", c =>
            {
                var claim = FindClaim(c.Client, c.Str("ClaimNumber"));
                if (claim?["Assessment"] == null) return Status(404);
                claim["Assessment"]["Status"] = 2;
                claim["Status"] = "Assessed";
                return Ok();
            });
        }

        // ---- claims ---------------------------------------------------------------------------

        static IEnumerable<(string PolicyNumber, JObject Product, JObject Risk)> AllRisks(JObject person) =>
            from policy in person["PolicyInformation"]?["Policies"]?.OfType<JObject>() ?? Enumerable.Empty<JObject>()
            from product in policy["Products"]?.OfType<JObject>() ?? Enumerable.Empty<JObject>()
            from risk in product["Risks"]?.OfType<JObject>() ?? Enumerable.Empty<JObject>()
            select ((string)policy["PolicyNumber"], product, risk);

        static string ReadPdf417(byte[] picture)
        {
            using (var decoded = SKBitmap.Decode(picture))
            {
                if (decoded == null) return null;
                using (var bitmap = decoded.Copy(SKColorType.Bgra8888))
                {
                    var reader = new BarcodeReaderGeneric { AutoRotate = true };
                    reader.Options.TryHarder = true;
                    reader.Options.PossibleFormats = new List<BarcodeFormat> { BarcodeFormat.PDF_417 };
                    return reader.Decode(new RGBLuminanceSource(bitmap.Bytes, bitmap.Width, bitmap.Height, RGBLuminanceSource.BitmapFormat.BGRA32))?.Text;
                }
            }
        }

        static (string PolicyNumber, string RiskKey) SplitKey(string key)
        {
            var parts = (key ?? "").Split('/');
            return (parts[0], parts.Length > 1 ? parts[1] : null);
        }

        static JObject FindClaim(JObject person, string claimNumber) =>
            (person["Claims"] as JArray ?? new JArray()).OfType<JObject>().FirstOrDefault(x => Same((string)x["ClaimNumber"], claimNumber));

        /// <summary>
        /// Saves a natively captured claim (pet vet visit, vehicle accident): the first save makes the claim and its number, later
        /// saves with that number update it; UpdateStatus "INC" keeps it incomplete, "PND" submits it, a WithdrawReason withdraws it.
        /// Answers a ClaimResultSubmitResponse.
        /// </summary>
        Reply SubmitClaim(Call c, string claimType, string flowCode)
        {
            var data = (JObject)(c.Body?.DeepClone() ?? new JObject());
            var claim = FindClaim(c.Client, c.Str("ClaimNumber"));
            if (claim == null && !string.IsNullOrEmpty(c.Str("ClaimNumber"))) return Ok(new JObject { ["ReturnStatus"] = 2, ["ReturnMessage"] = "We could not find this claim." });
            if (claim == null)
            {
                var key = (string)data["Risks"]?.FirstOrDefault()?["RiskKey"] ?? FindRiskKey(data);
                var (policyNumber, riskKey) = SplitKey(key);
                var risk = riskKey == null
                    ? AllRisks(c.Client).FirstOrDefault(r => Same((string)r.Risk["RiskKey"], policyNumber))
                    : AllRisks(c.Client).FirstOrDefault(r => Same(r.PolicyNumber, policyNumber) && Same((string)r.Risk["RiskKey"], riskKey));
                if (risk.Risk == null) return Ok(new JObject { ["ReturnStatus"] = 2, ["ReturnMessage"] = "We could not find the item you are claiming for on your policy." });
                claim = NewClaim(c.Client, risk.PolicyNumber, risk.Risk, claimType, flowCode, data);
            }
            claim["Data"] = data;
            claim["CauseCode"] = c.Str("CauseCode") ?? (string)claim["CauseCode"];
            claim["Description"] = c.Str("IncidentDescription") ?? (string)claim["Description"];
            claim["IncidentDate"] = c.Str("IncidentDate") ?? (string)claim["IncidentDate"];
            claim["Status"] = !string.IsNullOrEmpty(c.Str("WithdrawReason")) ? "Withdrawn" : c.Str("UpdateStatus") == "INC" ? "Incomplete" : "Submitted";
            if (c.Client["PolicyInformation"] is JObject info)
                info["OpenClaimFlag"] = List(c.Client, "Claims").Any(x => new[] { "Open", "Submitted", "Incomplete" }.Contains((string)x["Status"]));
            return Ok(new JObject { ["ReturnStatus"] = 0, ["ReturnMessage"] = null, ["ClaimNumber"] = claim["ClaimNumber"] });
        }

        JObject NewClaim(JObject person, string policyNumber, JObject risk, string claimType, string flowCode, JObject data)
        {
            var claim = new JObject
            {
                ["ClaimNumber"] = NextNumber("CL"), ["PolicyNumber"] = policyNumber, ["RiskKey"] = risk?["RiskKey"], ["RiskDescription"] = risk?["Description"],
                ["ClaimType"] = claimType, ["CauseCode"] = FindValue(data, "CauseCode", "selectedCauseCode"), ["Description"] = FindValue(data, "Description", "description"),
                ["IncidentDate"] = FindValue(data, "IncidentDate", "incidentDate", "DateOfLoss") ?? Now.ToString("s"), ["Status"] = "Submitted", ["FlowCode"] = flowCode,
                ["Documents"] = new JArray(), ["Data"] = data,
            };
            List(person, "Claims").Add(claim);
            if (person["PolicyInformation"] is JObject info) info["OpenClaimFlag"] = true;
            return claim;
        }

        /// <summary>The "policy/risk" key a claim is for, wherever the request or the flow's data model carries it.</summary>
        static string FindRiskKey(JObject data)
        {
            var metaData = data["metaData"] ?? data["MetaData"];
            if (metaData?.Type == JTokenType.String) { try { metaData = JToken.Parse((string)metaData); } catch (JsonException) { } }
            foreach (var source in new JContainer[] { data, metaData as JContainer }.Where(s => s != null))
                foreach (var token in source.DescendantsAndSelf().OfType<JProperty>())
                    if (new[] { "PolicyDetailKey", "PolicyKey", "RiskKey", "riskKey", "policyKey" }.Contains(token.Name) && token.Value.Type == JTokenType.String && ((string)token.Value).Contains('/'))
                        return (string)token.Value;
            return null;
        }

        static string FindValue(JObject data, params string[] names) =>
            data.DescendantsAndSelf().OfType<JProperty>().Where(p => names.Contains(p.Name, StringComparer.OrdinalIgnoreCase) && p.Value.Type != JTokenType.Null && p.Value.Type != JTokenType.Object && p.Value.Type != JTokenType.Array)
                .Select(p => p.Value.Type == JTokenType.String ? (string)p.Value : p.Value.ToString(Formatting.None)).FirstOrDefault(v => !string.IsNullOrEmpty(v));

        // ---- flow step posts --------------------------------------------------------------------

        /// <summary>
        /// A step of a flow: the step's required fields are checked (400 with field messages, as FlowInterpreter reads them),
        /// the data kept for the flow, and the step marked HasPostTasks does the flow's work (a claim, a message, a new start date,
        /// a panic-assistance subscription). Answers StepData: what to join into the app's data model.
        /// </summary>
        Reply FlowStep(Call c)
        {
            var flow = Store["flows"]?[c["module"]]?["Flows"]?.FirstOrDefault(f => (string)f["Name"] == c["flow"]);
            var step = flow?["Steps"]?.FirstOrDefault(s => (string)s["Name"] == c["step"]);
            if (step == null) return Status(404);
            var data = c.Tok("Data") as JObject ?? new JObject();

            var errors = new JObject();
            foreach (var control in step["Controls"]?.OfType<JObject>() ?? Enumerable.Empty<JObject>())
            {
                var path = (string)control["ModelPath"];
                var rule = control["ValidationInstructions"]?.FirstOrDefault(v => ((string)v["ValidatorType"]).EndsWith("RequiredAttribute"));
                var value = path == null ? null : data[path];
                if (rule != null && (value == null || value.Type == JTokenType.Null || value.ToString().Trim().Length == 0))
                    errors[path] = new JArray((string)rule["NamedArguments"]?["ErrorMessage"] ?? $"{control["Label"]} is required.");
            }
            if (errors.HasValues) return Status(400, errors);

            var session = Obj(Obj(c.Client, "FlowSessions"), c["module"] + "/" + c["flow"]);
            session.Merge(data);
            var result = new JObject { ["returnStatus"] = 0 };
            if ((bool?)step["HasPostTasks"] == true) FlowOutcome(c, c["module"], c["flow"], session, result);
            return Ok(new JObject { ["Data"] = result });
        }

        void FlowOutcome(Call c, string module, string flow, JObject data, JObject result)
        {
            var person = c.Client;
            switch (module)
            {
                case "generic-claim" when flow == "generic_claim_intro":
                    result["switchFlow"] = true;
                    result["flowName"] = "generic_claim";
                    break;
                case "generic-claim" when flow == "CreateMessageFlow":
                    var number = NextNumber("MSG");
                    List(Store, "messages").Add(new JObject { ["MessageNumber"] = number, ["AuthCode"] = person["AuthCode"], ["Notes"] = data["notes"], ["At"] = Now });
                    result["messageNumber"] = number;
                    break;
                case "generic-claim":
                case "geyser":
                case "windscreen":
                    var (policyNumber, riskKey) = SplitKey(FindRiskKey(data));
                    var risk = AllRisks(person).FirstOrDefault(r => Same(r.PolicyNumber, policyNumber) && Same((string)r.Risk["RiskKey"], riskKey));
                    var claim = NewClaim(person, risk.PolicyNumber ?? PolicyNumbers(person).FirstOrDefault(), risk.Risk, flow, flow, (JObject)data.DeepClone());
                    result["claimNumber"] = claim["ClaimNumber"];
                    break;
                case "risk-update":
                    var (pn, rk) = SplitKey(FindRiskKey(data));
                    var target = AllRisks(person).FirstOrDefault(r => Same(r.PolicyNumber, pn) && Same((string)r.Risk["RiskKey"], rk)).Risk;
                    if (target == null || !DateTime.TryParse((string)data["newStartDate"], out var start))
                    {
                        result["returnStatus"] = 1;
                        result["returnMessage"] = "We could not change the start date of this cover.";
                        break;
                    }
                    target["RiskStart"] = start.ToString("s");
                    target["IsUpcomingRisk"] = start > Now;
                    break;
                case "panic-assist" when flow == "InviteeRegistration":
                    var invite = AllInvitees().FirstOrDefault(i => SamePhone((string)i.Invitee["CellphoneNumber"], (string)person["MobileNumber"]) && (int)i.Invitee["Status"] <= 3);
                    if (invite.Invitee == null)
                    {
                        result["returnStatus"] = 1;
                        result["returnMessage"] = "We could not find an invitation for your number.";
                        break;
                    }
                    invite.Invitee["Status"] = 4;
                    invite.Invitee["AuraUserId"] = _sequence;
                    person["PanicAssist"] = PanicSubscription(data, (long)invite.Invitee["SubscriptionId"], false);
                    break;
                case "panic-assist" when flow == "SubscriptionRenewal":
                    if (person["PanicAssist"] is JObject renewal)
                    {
                        renewal["IsInRenewalPeriod"] = false;
                        renewal["SubscriptionEndDate"] = ((DateTime?)renewal["SubscriptionEndDate"] ?? Now).AddYears(1).ToString("s");
                    }
                    break;
                case "panic-assist" when flow == "CaptureMedicalDetailsFlow":
                    if (person["PanicAssist"] is JObject medical)
                        foreach (var name in new[] { "medicalAidScheme", "medicalAidNumber", "allergies" }) medical[name] = data[name];
                    break;
                case "panic-assist":
                case "aura":
                    if (person["PanicAssist"] == null) person["PanicAssist"] = PanicSubscription(data, ++_sequence, true);
                    break;
            }
        }

        JObject PanicSubscription(JObject data, long subscriptionId, bool mainMember)
        {
            var panic = new JObject
            {
                ["UserAuraDetailId"] = ++_sequence, ["CustomerId"] = 880000 + _sequence, ["SubscriptionId"] = subscriptionId, ["IsMainMember"] = mainMember,
                ["IsInRenewalPeriod"] = false, ["SubscriptionEndDate"] = Now.AddYears(1).ToString("s"), ["Invitees"] = new JArray(),
            };
            foreach (var name in new[] { "gender", "vehicleMake", "vehicleModel", "vehicleColour", "vehicleLicensePlate" })
                if (data[name] != null) panic[name] = data[name] is JObject option ? option["Key"] : data[name];
            return panic;
        }
    }
}
