// Stand-in for the insurer's API: policies and risks, contacts, notifications, documents, banking, debit orders and payments.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CaltaZo.Backend
{
    public partial class BackendHandler
    {
        void PolicyRoutes()
        {
            Get("policy", c =>
            {
                var info = c.Client["PolicyInformation"]?.DeepClone() as JObject ?? new JObject { ["Policies"] = new JArray(), ["MaximumDocumentRecipients"] = 1 };
                // The API keys each risk "<policy number>/<risk key>" (RiskViewModel and UpdateVehicleDetailsViewModel split it).
                foreach (var policy in info["Policies"].OfType<JObject>())
                    foreach (var risk in policy["Products"]?.SelectMany(p => p["Risks"]?.OfType<JObject>() ?? Enumerable.Empty<JObject>()) ?? Enumerable.Empty<JObject>())
                        risk["RiskKey"] = $"{policy["PolicyNumber"]}/{risk["RiskKey"]}";
                return Ok(info);
            });

            // Risk details: variant B (api-version 2.0), variant A (?Type=...), and the pet details of variant A.
            Get("policy/risk/{pn}/{rk}", c => RiskReply(c, c["pn"], c["rk"]));
            Get("policy/{pn}/risk/{rk}", c => RiskReply(c, c["pn"], c["rk"]));
            Get("api/pet/v1.0/GetPetDetails", c => RiskReply(c, c.Query.GetValueOrDefault("policyNumber"), c.Query.GetValueOrDefault("riskKey")));

            Post("policy/vehicles/update/{pn}/{rk}", c =>
            {
                var risk = Risk(c.Client, c["pn"], c["rk"]);
                if (risk == null) return Status(404);
                foreach (var name in new[] { "RegistrationNumber", "EngineNumber", "ChassisNumber" })
                    if (!string.IsNullOrWhiteSpace(c.Str(name))) risk[name] = c.Str(name);
                return Ok(new JObject { ["Success"] = true, ["Message"] = "Your vehicle details have been updated." });
            });

            // Pets: microchips, one or several.
            Func<Call, string, string, Reply> updatePet = (c, pn, rk) =>
            {
                var risk = Risk(c.Client, pn, rk);
                if (risk == null) return Status(404);
                risk["Microchip"] = c.Str("MicrochipNumber");
                risk["Microchipped"] = 3;
                // The pet's name is the details' RiskType (PetDetailsView shows it in the name field).
                if (!string.IsNullOrWhiteSpace(c.Str("PetName"))) risk["RiskType"] = c.Str("PetName");
                return Ok(new JObject { ["MicrochipNumber"] = risk["Microchip"], ["ReturnStatus"] = 0, ["ReturnMessage"] = "Microchip updated.", ["ReferenceNumber"] = NextNumber("PM") });
            };
            Post("pets/{pn}/{rk}/microchip", c => updatePet(c, c["pn"], c["rk"]));
            Patch("api/pet/v1.0/policies/{pn}/petdetails/{rk}", c => updatePet(c, c["pn"], c["rk"]));

            Get("pets/get-microchips", c => Ok(PetList(c.Client)));
            Get("api/spet/v1.0/UpdatePetDetails", c => Ok(PetList(c.Client)));
            Func<Call, Reply> updatePets = c =>
            {
                foreach (var pet in c.Tok("Pets") as JArray ?? new JArray())
                {
                    var risk = PetRisks(c.Client).FirstOrDefault(r => Same((string)r.Risk["RiskKey"], (string)pet["Key"])).Details;
                    if (risk == null) return Status(404);
                    risk["Microchip"] = pet["Microchip"];
                    risk["Microchipped"] = pet["Microchipped"] ?? 3;
                }
                var result = PetList(c.Client);
                result["ReferenceNumber"] = NextNumber("PM");
                return Ok(result);
            };
            Post("pets/update-microchips", updatePets);
            Patch("api/spet/v1.0/UpdatePetDetails", updatePets);

            Post("pet/upcoming-collection", c => Ok(UpcomingCollections(c.Client, c.Str("RiskKey"), Now)));
            Post("api/pet/v1.0/GetPetUpcomingCollections", c => Ok(UpcomingCollections(c.Client, c.Str("RiskKey"), Now)));
            Post("riskstartdate/upcoming-collection", c => Ok(UpcomingCollections(c.Client, c.Str("RiskKey"), (DateTime?)c.Tok("StartDate") ?? Now)));

            // Contact details.
            Get("contacts/details", c => Ok(new JObject
            {
                ["ReturnStatus"] = 0,
                ["PolicyList"] = new JArray(PolicyNumbers(c.Client).Select(pn => new JObject { ["PolicyNumber"] = pn, ["PersonList"] = new JArray(ContactPerson(c.Client)) })),
                ["OtherContacts"] = new JArray(),
            }));

            Post("contacts/updatenonclient", c =>
            {
                c.Client["IdNumber"] = c.Str("IDNumber") ?? c.Client["IdNumber"];
                c.Client["FirstName"] = c.Str("FirstName") ?? c.Client["FirstName"];
                c.Client["Surname"] = c.Str("Surname") ?? c.Client["Surname"];
                c.Client["Email"] = c.Str("EmailAddress") ?? c.Client["Email"];
                c.Client["MobilePrefix"] = c.Str("MobileCode") ?? c.Client["MobilePrefix"];
                c.Client["MobileNumber"] = c.Str("MobileNumber") ?? c.Client["MobileNumber"];
                return Ok(new JObject { ["ReturnStatus"] = 0, ["ReturnMessage"] = "Your contact details have been updated." });
            });

            Get("app-only-user-notifications/{force}", c =>
            {
                var notifications = (JArray)(c.Client["Notifications"]?.DeepClone() ?? new JArray());
                // Unpaid missed payments come as the card keyed "MissedPayments" that NotificationService reads them from.
                var missed = new JArray((c.Client["MissedPayments"] as JArray ?? new JArray()).Where(p => (bool?)p["PaymentComplete"] != true).Select(p => p.DeepClone()));
                if (missed.Count > 0)
                    notifications.Insert(0, new JObject
                    {
                        ["Key"] = "MissedPayments",
                        ["NotificationStyle"] = 1,
                        ["NotificationPlatform"] = 1,
                        ["Title"] = "You missed a payment",
                        ["Description"] = "Pay now to keep your cover.",
                        ["NotDismissible"] = true,
                        ["PrimaryAction"] = new JObject { ["ButtonText"] = "PAY NOW", ["Feature"] = "MissedPayments", ["NavigationParameters"] = new JObject { ["MissedPayments"] = missed } },
                    });
                return Ok(new JObject { ["UserNotifications"] = notifications, ["AnalyticsEventData"] = new JObject() });
            });

            // Documents: sent by e-mail to each recipient (the outbox).
            Get("documentation/dates/{pn}/{product}", c =>
            {
                var product = Product(c.Client, c["pn"], c["product"]);
                if (product == null) return Status(404);
                var day = Math.Max(1, (int?)product["NextCollectionDay"] ?? 1);
                var first = new DateTime(Now.Year, Now.Month, 1);
                var dates = Enumerable.Range(0, 12).Select(i => first.AddMonths(-i)).Select(m => m.AddDays(Math.Min(day, DateTime.DaysInMonth(m.Year, m.Month)) - 1).ToString("yyyy-MM-dd"));
                return Ok(new JObject { ["CollectionDates"] = new JArray(dates) });
            });

            Post("documentation/sendclientdocumentation", c =>
            {
                var facility = c.Str("FacilityNumber");
                if (!PolicyNumbers(c.Client).Any(pn => Same(pn, facility))) return Status(404);
                var sent = new JArray();
                foreach (var recipient in c.Tok("Recipients") as JArray ?? new JArray())
                {
                    var address = (string)recipient["EmailAddress"];
                    if (string.IsNullOrWhiteSpace(address)) continue;
                    Send("email", address, $"Your {c.Str("DocumentType") ?? c.Str("LetterType") ?? "policy"} document for policy {facility} is attached.", null);
                    sent.Add(address);
                }
                List(c.Client, "DocumentRequests").Add(c.Body.DeepClone());
                return Ok(new JObject { ["Success"] = true, ["Message"] = "Your documents have been sent.", ["Status"] = 0, ["SuccessfulEmailAddresses"] = sent, ["FailedEmailAddresses"] = new JArray() });
            });

            // Banking details (BankingDetailsService) and debit orders (IDebitOrderService).
            Get("banking/details", c => Ok(new JObject { ["ReturnStatus"] = 0, ["BankInfos"] = c.Client["BankInfos"]?.DeepClone() ?? new JArray() }));
            Get("banking/lookups/banks/{policyCode}", c => Ok(new JObject { ["ReturnStatus"] = 0, ["Banks"] = Lookup("banks") }));
            Get("banking/lookups/account-types/{policyCode}/{productCode}", c => Ok(new JObject { ["ReturnStatus"] = 0, ["AccountTypes"] = Lookup("accountTypes") }));
            Get("banking/lookups/id-types", c => Ok(new JObject { ["ReturnStatus"] = 0, ["Lookups"] = Lookup("idTypes") }));
            Get("banking/lookups/relationships", c => Ok(new JObject { ["ReturnStatus"] = 0, ["Lookups"] = Lookup("relationships") }));

            // Details that fail the check are a validation result (1), which the app shows as a warning.
            Post("banking/validate", c => Ok(ValidateBankAccount(c) is string error
                ? new JObject { ["ReturnStatus"] = 1, ["ReturnMessage"] = error }
                : new JObject { ["ReturnStatus"] = 0, ["ReturnMessage"] = "Valid" }));

            Post("banking/update", c =>
            {
                var failure = CheckPin(c.Str("PinId"), c.Str("VerificationCode"), "change", out var pin);
                if (failure != null || pin.Person != c.Client)
                    return Ok(new JObject { ["ReturnStatus"] = 2, ["ReturnMessage"] = failure?.Status == System.Net.HttpStatusCode.Gone ? "The PIN has expired." : "The PIN is incorrect." });
                if (ValidateBankAccount(c) is string error && c.Str("AccountNumber") != null) return Ok(new JObject { ["ReturnStatus"] = 2, ["ReturnMessage"] = error });
                var accounts = List(c.Client, "BankInfos");
                var keys = (c.Tok("ProductList") as JArray ?? new JArray()).Select(p => p.Type == JTokenType.Object ? (string)p["PolicyProductKey"] : (string)p).ToList();
                var bank = Lookup("banks").FirstOrDefault(b => (int)b["Key"] == (int?)c.Tok("Institute"));
                // An existing account (same bank code, number left out) changes in place; else a new account takes the products.
                var account = accounts.OfType<JObject>().FirstOrDefault(a => Same((string)a["BankCode"], c.Str("BankCode")) && c.Str("AccountNumber") == null);
                if (account == null)
                {
                    account = new JObject { ["CustBankKey"] = NextNumber("CB"), ["BankCode"] = NextNumber("BC"), ["ProductInfo"] = new JArray() };
                    accounts.Add(account);
                }
                account["Institute"] = c.Tok("Institute");
                account["InstituteName"] = bank?["BankName"];
                account["BranchCode"] = c.Str("BranchCode") ?? account["BranchCode"];
                account["AccountType"] = c.Tok("AccountType");
                account["AccountTypeName"] = Lookup("accountTypes").FirstOrDefault(t => (int)t["Key"] == (int?)c.Tok("AccountType"))?["AccountType"];
                account["AccountHolder"] = c.Str("AccountHolder") ?? account["AccountHolder"];
                if (c.Str("AccountNumber") != null) account["AccountNumber"] = Masked(c.Str("AccountNumber"));
                foreach (var other in accounts.OfType<JObject>().Where(a => a != account).ToList())
                {
                    foreach (var product in ((JArray)other["ProductInfo"]).Where(p => keys.Contains((string)p["PolicyProductKey"])).ToList())
                    {
                        product.Remove();
                        ((JArray)account["ProductInfo"]).Add(product);
                    }
                    if (!other["ProductInfo"].Any()) other.Remove();
                }
                return Ok(new JObject { ["ReturnStatus"] = 0, ["ReturnMessage"] = "Your banking details have been updated." });
            });

            Get("debit-order-date/optimal-date/{policyCode}/{productKey}", c =>
            {
                var product = BankProducts(c.Client).FirstOrDefault(p => Same((string)p["PolicyNumber"], c["policyCode"]) && ((string)p["PolicyProductKey"]).EndsWith(c["productKey"], StringComparison.OrdinalIgnoreCase));
                if (product == null) return Status(404);
                return Ok(new JObject { ["OptimalDebitDay"] = (string)Store["lookups"]?["optimalDebitDay"] ?? "25" });
            });

            Patch("debit-order-date", c =>
            {
                var day = (int?)c.Tok("CollectionDay") ?? 0;
                if (day < 1 || day > 31) return Status(400);
                string custBankKey = null;
                foreach (var wanted in c.Tok("ProductList") as JArray ?? new JArray())
                    foreach (var account in List(c.Client, "BankInfos").OfType<JObject>())
                        foreach (var product in ((JArray)account["ProductInfo"]).Where(p => Same((string)p["PolicyProductKey"], (string)wanted["PolicyProductKey"])))
                        {
                            product["CollectionDay"] = day;
                            custBankKey = (string)account["CustBankKey"];
                            var policyProduct = Product(c.Client, (string)product["PolicyNumber"], ((string)product["PolicyProductKey"]).Split('*').Last());
                            if (policyProduct != null) policyProduct["NextCollectionDay"] = day;
                        }
                if (custBankKey == null) return Status(404);
                return Ok(new JObject { ["CustBankKey"] = custBankKey });
            });

            // Missed payments and the link to pay one.
            Post("payments/missed", c => Ok(new JObject { ["MissedPayments"] = c.Client["MissedPayments"]?.DeepClone() ?? new JArray() }));
            Post("payments/link", c =>
            {
                var payment = (c.Client["MissedPayments"] as JArray ?? new JArray()).FirstOrDefault(p => Same((string)p["PolicyNumber"], c.Str("PolicyNumber")) && Same((string)p["AcbSource"], c.Str("AcbSourceKey")));
                if (payment == null) return Status(404);
                var url = $"https://payments.insurer.example/pay/{payment["PolicyNumber"]}/{payment["AcbSource"]}";
                var option = new JObject { ["PaymentMethodName"] = "Card", ["PaymentUrl"] = url, ["PaymentName"] = "Pay by card", ["PaymentType"] = "Web", ["ImageUrl"] = null };
                return Ok(new JObject
                {
                    ["PaymentMethodName"] = "Card", ["PaymentUrl"] = url, ["PaymentName"] = "Pay by card", ["PaymentType"] = "Web",
                    ["AppPaymentLinks"] = new JArray(), ["WebPaymentLinks"] = new JArray(option), ["SupportedApplications"] = new JArray(),
                    ["ProcessPaymentManually"] = false, ["Payment"] = payment.DeepClone(),
                });
            });
            // OUTthere travel cover (variant B routes, and variant A): bought here, paid on the payment host (not here, so it stays unpaid).
            foreach (var route in new[] { "outthere/lookups", "outthere/policy/lookup" }) Get(route, c => Ok(Lookup("outthere")));
            foreach (var route in new[] { "policy/outthere/validatedates", "outthere/policy/days-validation" })
                Post(route, c =>
                {
                    var start = ((DateTime?)c.Tok("StartDate") ?? Now).Date;
                    var days = (int?)c.Tok("NoOfDays") ?? 1;
                    return Ok(new JObject { ["NoOfDays"] = days, ["StartDate"] = start, ["EndDate"] = start.AddDays(days - 1), ["DateConflict"] = OutThereConflict(c.Client, start, days) });
                });
            foreach (var route in new[] { "policy/outthere", "outthere/policy" })
                Post(route, c =>
                {
                    string Field(params string[] names) => names.Select(n => c.Str(n)).FirstOrDefault(v => !string.IsNullOrEmpty(v));
                    var cover = decimal.Parse(Field("coverAmount") ?? "0", CultureInfo.InvariantCulture);
                    var days = int.Parse(Field("noOfDays") ?? "0", CultureInfo.InvariantCulture);
                    var start = DateTime.Parse(Field("startDate") ?? Now.ToString("s"), CultureInfo.InvariantCulture).Date;
                    var rate = ((JArray)Lookup("outthere")["Rates"]).FirstOrDefault(r => (decimal)r["CoverAmount"] == cover && (int)r["NumDays"] == days);
                    if (rate == null) return Status(400, new JObject { ["coverAmount"] = new JArray("We do not offer this cover for that many days.") });
                    if (OutThereConflict(c.Client, start, days)) return Status(409, new JObject { ["Reason"] = "DateConflict", ["Message"] = "You already have OUTthere cover on these dates." });
                    var info = Obj(c.Client, "PolicyInformation");
                    var outThere = info["OutThere"] as JObject ?? (JObject)(info["OutThere"] = new JObject { ["Description"] = "OUTthere travel cover", ["PaymentFrequency"] = 2, ["OutThereProducts"] = new JArray() });
                    var code = NextNumber("OUT");
                    ((JArray)outThere["OutThereProducts"]).Add(new JObject
                    {
                        ["PolicyCode"] = code, ["CoverAmount"] = cover, ["NoOfDays"] = days, ["Premium"] = rate["Premium"], ["StartDate"] = start.ToString("s"), ["EndDate"] = start.AddDays(days - 1).ToString("s"),
                        ["Status"] = 0, ["BeneficiaryRelationship"] = Field("beneficiaryRelationship"),
                        ["BeneficiaryFirstName"] = Field("beneficiary.FirstName", "beneficiaryFirstName"), ["BeneficiarySurname"] = Field("beneficiary.Surname", "beneficiarySurname"),
                        ["BeneficiaryCellNumber"] = Field("beneficiary.MobileNumber", "beneficiaryCellNumber"), ["BeneficiaryEmail"] = Field("beneficiary.Email", "beneficiaryEmail"),
                        ["BeneficiaryDateOfBirth"] = Field("beneficiary.DateOfBirth", "beneficiaryDateOfBirth"), ["Images"] = c.Files.Count,
                    });
                    return Ok(new JObject { ["PolicyCode"] = code });
                });
            foreach (var route in new[] { "policy/outthere/{code}", "outthere/policies/{code}" })
                Get(route, c => OutThereProduct(c.Client, c["code"]) is JObject p ? Ok(new JObject
                {
                    ["Premium"] = p["Premium"], ["PolicyCode"] = p["PolicyCode"], ["CoverAmount"] = p["CoverAmount"], ["NoOfDays"] = p["NoOfDays"], ["StartDate"] = p["StartDate"], ["EndDate"] = p["EndDate"],
                    ["Status"] = p["Status"], ["FirstName"] = c.Client["FirstName"], ["Surname"] = c.Client["Surname"], ["IDNumber"] = c.Client["IdNumber"], ["Email"] = c.Client["Email"],
                    ["MobileNumber"] = c.Client["MobileNumber"], ["Perils"] = Lookup("outthere")["Perils"], ["BeneficiaryRelationship"] = p["BeneficiaryRelationship"],
                    ["Beneficiary"] = new JObject { ["FirstName"] = p["BeneficiaryFirstName"], ["Surname"] = p["BeneficiarySurname"], ["CellNumber"] = p["BeneficiaryCellNumber"], ["Email"] = p["BeneficiaryEmail"], ["DateOfBirth"] = p["BeneficiaryDateOfBirth"] },
                }) : Status(404));
            foreach (var route in new[] { "policy/outthere/{code}/payment", "outthere/policies/{code}/payment-url" })
                Post(route, c =>
                {
                    if (!(OutThereProduct(c.Client, c["code"]) is JObject p)) return Status(404);
                    p["Status"] = 1;
                    return Ok(new JObject { ["RedirectURL"] = $"https://payments.insurer.example/outthere/{p["PolicyCode"]}?completed={Uri.EscapeDataString(c.Str("CompletedUrl") ?? "")}&cancelled={Uri.EscapeDataString(c.Str("CancelledUrl") ?? "")}" });
                });
            foreach (var route in new[] { "policy/outthere/{code}/payment/status", "outthere/payments/{code}/status" })
                Get(route, c => OutThereProduct(c.Client, c["code"]) is JObject p ? Ok(new JObject { ["PolicyStatus"] = p["Status"] }) : Status(404));
        }

        static JObject OutThereProduct(JObject person, string code) =>
            (person["PolicyInformation"]?["OutThere"]?["OutThereProducts"] as JArray ?? new JArray()).OfType<JObject>().FirstOrDefault(p => Same((string)p["PolicyCode"], code));

        static bool OutThereConflict(JObject person, DateTime start, int days) =>
            (person["PolicyInformation"]?["OutThere"]?["OutThereProducts"] as JArray ?? new JArray()).Any(p => (int)p["Status"] != 3
                && DateTime.Parse((string)p["StartDate"], CultureInfo.InvariantCulture) <= start.AddDays(days - 1) && DateTime.Parse((string)p["EndDate"], CultureInfo.InvariantCulture) >= start);

        // ---- policies and risks ---------------------------------------------------------------

        static JObject Policy(JObject person, string policyNumber) =>
            person["PolicyInformation"]?["Policies"]?.OfType<JObject>().FirstOrDefault(p => Same((string)p["PolicyNumber"], policyNumber));

        static JObject Product(JObject person, string policyNumber, string productKey) =>
            Policy(person, policyNumber)?["Products"]?.OfType<JObject>().FirstOrDefault(p => Same((string)p["ProductKey"], productKey));

        /// <summary>The details of a risk on one of the person's policies ("Risks": {"OT.../riskKey": {...}}).</summary>
        static JObject Risk(JObject person, string policyNumber, string riskKey) =>
            Policy(person, policyNumber) == null ? null : person["Risks"]?[policyNumber + "/" + riskKey] as JObject;

        static Reply RiskReply(Call c, string policyNumber, string riskKey) => Risk(c.Client, policyNumber, riskKey) is JObject risk ? Ok(risk.DeepClone()) : Status(404);

        static System.Collections.Generic.IEnumerable<(string PolicyNumber, JObject Risk, JObject Details)> PetRisks(JObject person) =>
            from policy in person["PolicyInformation"]?["Policies"]?.OfType<JObject>() ?? Enumerable.Empty<JObject>()
            from product in policy["Products"]?.OfType<JObject>() ?? Enumerable.Empty<JObject>()
            from risk in product["Risks"]?.OfType<JObject>() ?? Enumerable.Empty<JObject>()
            where new[] { "PET", "SPT" }.Contains(((string)risk["RiskCode"])?.ToUpperInvariant())
            select ((string)policy["PolicyNumber"], risk, Risk(person, (string)policy["PolicyNumber"], (string)risk["RiskKey"]));

        static JObject PetList(JObject person) => new JObject
        {
            ["ClientId"] = person["UserId"],
            ["Risk"] = new JArray(PetRisks(person).Where(p => p.Details != null).Select(p => new JObject
            {
                ["Microchip"] = p.Details["Microchip"],
                ["Key"] = p.Risk["RiskKey"],
                ["Name"] = p.Details["RiskDescription"] ?? p.Risk["Description"],
                ["Microchipped"] = p.Details["Microchipped"],
            })),
            ["ReturnStatus"] = 0,
            ["ReturnMessage"] = null,
        };

        /// <summary>The next three collections from the given date for the policy or risk key given (or all products).</summary>
        static JObject UpcomingCollections(JObject person, string key, DateTime from)
        {
            var products = (person["PolicyInformation"]?["Policies"]?.OfType<JObject>() ?? Enumerable.Empty<JObject>())
                .Where(p => key == null || Same((string)p["PolicyNumber"], key) || p["Products"].Any(pr => pr["Risks"].Any(r => Same((string)r["RiskKey"], key))) || PetRisks(person).Any(r => Same((string)r.Risk["RiskKey"], key)))
                .SelectMany(p => p["Products"].OfType<JObject>()).ToList();
            var day = products.Select(p => (int?)p["NextCollectionDay"]).FirstOrDefault(d => d > 0) ?? 1;
            var amount = products.Sum(p => (decimal?)p["Premium"] ?? 0);
            var payments = Enumerable.Range(0, 3).Select(i => new DateTime(from.Year, from.Month, 1).AddMonths(i + (from.Day >= day ? 1 : 0)))
                .Select(m => new JObject { ["PaymentDate"] = m.AddDays(Math.Min(day, DateTime.DaysInMonth(m.Year, m.Month)) - 1), ["Amount"] = amount.ToString("0.00", CultureInfo.InvariantCulture) });
            var bonus = products.FirstOrDefault(p => p["OutBonusAmount"] != null && p["OutBonusAmount"].Type != JTokenType.Null);
            return new JObject { ["NextPolicyPayments"] = new JArray(payments), ["OutbonusDate"] = bonus?["OutBonusDate"], ["OutbonusAmount"] = bonus?["OutBonusAmount"] };
        }

        static JObject ContactPerson(JObject person) => new JObject
        {
            ["MobileNumber"] = person["MobileNumber"],
            ["MobileCode"] = person["MobilePrefix"],
            ["CustomerDetailKey"] = person["CustomerDetailKey"],
            ["EmailAddress"] = person["Email"],
            ["PersonRole"] = "Policyholder",
            ["FirstName"] = person["FirstName"],
            ["Surname"] = person["Surname"],
            ["IDType"] = string.IsNullOrEmpty((string)person["IdNumber"]) ? "Other" : "RSA ID",
            ["IDNumber"] = person["IdNumber"] ?? person["NonIdNumber"],
        };

        // ---- banking ------------------------------------------------------------------------

        static System.Collections.Generic.IEnumerable<JObject> BankProducts(JObject person) =>
            (person["BankInfos"] as JArray ?? new JArray()).SelectMany(a => a["ProductInfo"]?.OfType<JObject>() ?? Enumerable.Empty<JObject>());

        /// <summary>Null when the account number and branch code look right for the bank chosen, else the reason.</summary>
        string ValidateBankAccount(Call c)
        {
            var number = c.Str("AccountNumber");
            if (number == null) return null;
            if (number.Length < 7 || number.Length > 13 || !number.All(char.IsDigit)) return "Your bank account details are invalid.";
            var bank = Lookup("banks").FirstOrDefault(b => (int)b["Key"] == (int?)c.Tok("Institute"));
            if (bank == null) return "Your bank account details are invalid.";
            var branches = bank["BranchCodes"] as JArray;
            if (branches != null && branches.Count > 0 && c.Str("BranchCode") != null && !branches.Any(b => (string)b == c.Str("BranchCode"))) return "Your bank account details are invalid.";
            return null;
        }

        static string Masked(string accountNumber) => accountNumber.Length <= 4 ? accountNumber : new string('*', accountNumber.Length - 4) + accountNumber.Substring(accountNumber.Length - 4);
    }
}
