// Stand-in for the insurer's API: log-in, one-time PINs, registration and account changes.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CaltaZo.Backend
{
    public partial class BackendHandler
    {
        const int MaxFailedLogins = 5;

        void AccountRoutes()
        {
            // -- log in and tokens (no bearer token needed) --
            Post("account/token/login", c =>
            {
                var person = Clients.OfType<JObject>().FirstOrDefault(p => Same((string)p["Username"], c.Str("Email")));
                if (person == null || !Registered(person)) return LogonFailure(1, "The information provided does not match our records.");
                if ((int?)person["FailedLogins"] >= MaxFailedLogins) return LogonFailure(3, "Your account has been locked. Please reset your password.", (string)person["AuthCode"]);
                if ((string)person["Password"] != c.Str("Password"))
                {
                    person["FailedLogins"] = ((int?)person["FailedLogins"] ?? 0) + 1;
                    return LogonFailure(1, "The information provided does not match our records.");
                }
                if ((bool?)person["Verified"] == false) return LogonFailure(2, "Your account has not been verified.", (string)person["AuthCode"]);
                person["FailedLogins"] = 0;
                return Ok(IssueTokens(person, c.Str("DeviceId"), true, Bool(c, "GenerateBiometricToken")));
            }, auth: false);

            Post("account/token/refresh", c =>
            {
                var token = c.Str("RefreshTokenId") ?? "";
                if (!_refreshTokens.TryGetValue(token, out var old) || old.Expires <= Now || !Same((string)old.Person["AuthCode"], c.Str("AuthCode"))) return Status(401);
                _refreshTokens.Remove(token);
                return Ok(IssueTokens(old.Person, c.Str("DeviceId") ?? old.DeviceId, true, Bool(c, "GenerateBiometricToken")));
            }, auth: false);

            Post("login/biometric", c =>
            {
                var person = FindByAccountId(c.Str("IdentityKey"));
                var token = c.Str("BiometricToken");
                if (person == null || !(person["BiometricTokens"] as JArray ?? new JArray()).Any(t => Same((string)t, token)))
                    return LogonFailure(1, "Biometric login failed. Please log in with your OUT ID.");
                return Ok(IssueTokens(person, c.Str("DeviceId"), Bool(c, "GenerateRefreshToken", true)));
            }, auth: false);

            // -- log in by RSA ID number or policy number with a PIN --
            Post("otp/contacts/id-number", c =>
            {
                var person = Clients.OfType<JObject>().FirstOrDefault(p => Same((string)p["IdNumber"], c.Str("IdNumber")));
                if (person == null || string.IsNullOrEmpty((string)person["CustomerDetailKey"]))
                    return Ok(new JObject { ["IsStratosClient"] = (bool?)person?["IsStratosClient"] ?? false, ["IsRegistered"] = person != null && Registered(person) });
                return Ok(new JObject
                {
                    ["Email"] = MaskEmail((string)person["Email"] ?? ""),
                    ["MobileNumber"] = MaskPhone((string)person["MobileNumber"] ?? ""),
                    ["CustomerDetailKey"] = person["CustomerDetailKey"],
                    ["Authorized"] = true,
                    ["IsRegistered"] = Registered(person),
                    ["IsStratosClient"] = false,
                });
            }, auth: false);

            Post("login/client/policy-number", c =>
            {
                var people = Clients.OfType<JObject>().Where(p => PolicyNumbers(p).Any(n => Same(n, c.Str("PolicyNumber")))).ToList();
                if (people.Count == 0) return Status(404);
                return Ok(new JArray(people.Select(p => new JObject
                {
                    ["Name"] = p["FirstName"],
                    ["Surname"] = p["Surname"],
                    ["Email"] = MaskEmail((string)p["Email"] ?? ""),
                    ["MobileNumber"] = MaskPhone((string)p["MobileNumber"] ?? ""),
                    ["CustomerDetailKey"] = p["CustomerDetailKey"],
                    ["AlreadyLinked"] = Registered(p),
                    ["VerificationRequired"] = false,
                    ["Authorized"] = true,
                })));
            }, auth: false);

            foreach (var (route, purpose) in new[] { ("otp/rsa-id/login", "login"), ("otp/policy/login", "login"), ("otp/register/account", "register"), ("link/client/create/otp", "link") })
                Post(route, c =>
                {
                    var person = Clients.OfType<JObject>().FirstOrDefault(p => Same((string)p["CustomerDetailKey"], c.Str("CustomerDetailKey")));
                    if (person == null) return Status(404);
                    var (pinId, contacts) = SendPin(person, purpose, Channel(c), Strict(c), c.Str("AndroidHashKey"));
                    return Ok(new JObject { ["PinId"] = pinId, ["Contacts"] = contacts });
                }, auth: purpose == "link");

            foreach (var (route, purpose) in new[] { ("login/rsa-id/otp", "login"), ("login/policy/otp", "login"), ("login/register/otp", "register") })
                Post(route, c =>
                {
                    var failure = CheckPin(c.Str("PinId"), c.Str("VerificationCode"), purpose, out var pin);
                    if (failure != null) return failure;
                    if (!Same((string)pin.Person["CustomerDetailKey"], c.Str("CustomerDetailKey"))) return Status(404);
                    return Ok(IssueTokens(pin.Person, c.Str("DeviceId"), true, Bool(c, "GenerateBiometricToken")));
                }, auth: false);

            Post("stratos/create/otp", c =>
            {
                var person = Clients.OfType<JObject>().FirstOrDefault(p => (bool?)p["IsStratosClient"] == true && Same((string)p["IdNumber"], c.Str("IdentityNumber")));
                if (person == null) return Status(404);
                var (pinId, contacts) = SendPin(person, "stratos", Channel(c, 1), Strict(c), c.Str("AndroidHashKey"));
                return Ok(new JObject { ["PinId"] = pinId, ["Contacts"] = contacts });
            }, auth: false);

            Post("stratos/otp/verify", c =>
            {
                var failure = CheckPin(c.Str("PinId"), c.Str("VerificationCode"), "stratos", out var pin);
                if (failure != null) return failure;
                var p = pin.Person;
                return Ok(new JObject { ["ContactNumberCell"] = p["MobileNumber"], ["EmailAddress"] = p["Email"], ["FirstName"] = p["FirstName"], ["IdentityNumber"] = p["IdNumber"], ["Surname"] = p["Surname"] });
            }, auth: false);

            // -- an account whose e-mail is not yet verified --
            Post("account/{accountId}/requestPinWithSetting", c =>
            {
                var person = FindByAccountId(c["accountId"]);
                if (person == null) return Status(404);
                return Ok(new JObject { ["PinId"] = SendPin(person, "verify", 0, Strict(c)).PinId.ToString() });
            }, auth: false);

            Post("account/{accountId}/confirm/{pinId}", c =>
            {
                var failure = CheckPin(c["pinId"], c.Str("verificationCode"), "verify", out var pin);
                if (failure != null) return failure;
                if (!Same((string)pin.Person["AuthCode"], c["accountId"])) return Status(404);
                pin.Person["Verified"] = true;
                return Ok();
            }, auth: false);

            // -- sign up --
            Post("register/non-client/otp", c =>
            {
                if (FindByLogin(c.Str("Email")) != null) return Status(409);
                if (!ComplexEnough(c.Str("Password"))) return Status(412);
                var person = new JObject
                {
                    ["AuthCode"] = Guid.NewGuid().ToString(),
                    ["UserId"] = NextNumber("U"),
                    ["AnalyticsUserId"] = Guid.NewGuid().ToString("N"),
                    ["FirstName"] = c.Str("FirstName"),
                    ["Surname"] = c.Str("LastName"),
                    ["IdNumber"] = c.Str("IdNumber"),
                    ["Email"] = c.Str("Email"),
                    ["Username"] = c.Str("Email"),
                    ["Password"] = c.Str("Password"),
                    ["MobilePrefix"] = "27",
                    ["MobileNumber"] = c.Str("ContactNumber"),
                    ["IsClient"] = false,
                    ["Verified"] = false,
                };
                Clients.Add(person);
                var (pinId, contacts) = SendPin(person, "verify");
                return Ok(new JObject { ["AccountId"] = person["AuthCode"], ["PinId"] = pinId, ["Contacts"] = contacts });
            }, auth: false);

            Post("register/non-client/resend/otp", c =>
            {
                var person = FindByAccountId(c.Str("AccountId"));
                if (person == null) return Status(404);
                var (pinId, contacts) = SendPin(person, "verify");
                return Ok(new JObject { ["AccountId"] = person["AuthCode"], ["PinId"] = pinId, ["Contacts"] = contacts });
            }, auth: false);

            Post("register/non-client/confirm", c =>
            {
                var failure = CheckPin(c.Str("PinId"), c.Str("VerificationCode"), "verify", out var pin);
                if (failure != null) return failure;
                if (!Same((string)pin.Person["AuthCode"], c.Str("AccountId"))) return Status(404);
                pin.Person["Verified"] = true;
                return Ok();
            }, auth: false);

            // A client logged in by PIN without an OUT ID creates one: e-mail and password, confirmed by a PIN to that e-mail.
            Post("register/client/otp", c =>
            {
                var other = FindByLogin(c.Str("Email"));
                if (other != null && other != c.Client) return Status(409);
                if (!ComplexEnough(c.Str("Password"))) return Status(412);
                c.Client["PendingRegistration"] = new JObject { ["Email"] = c.Str("Email"), ["Password"] = c.Str("Password") };
                var (pinId, contacts) = SendPin(c.Client, "registerclient", 0, true, null, null, c.Str("Email"));
                return Ok(new JObject { ["AccountId"] = c.Client["AuthCode"], ["PinId"] = pinId, ["Contacts"] = contacts });
            });

            Post("register/client/resend/otp", c =>
            {
                var email = (string)c.Client["PendingRegistration"]?["Email"];
                if (email == null) return Status(404);
                var (pinId, contacts) = SendPin(c.Client, "registerclient", 0, true, null, null, email);
                return Ok(new JObject { ["AccountId"] = c.Client["AuthCode"], ["PinId"] = pinId, ["Contacts"] = contacts });
            });

            Post("register/client/confirm", c =>
            {
                var failure = CheckPin(c.Str("PinId"), c.Str("VerificationCode"), "registerclient", out var pin);
                if (failure != null) return failure;
                var pending = pin.Person["PendingRegistration"] as JObject;
                if (pin.Person != c.Client || pending == null) return Status(404);
                c.Client["Username"] = c.Str("Email") ?? pending["Email"];
                c.Client["Password"] = c.Str("Password") ?? pending["Password"];
                c.Client["Verified"] = true;
                c.Client.Remove("PendingRegistration");
                return Ok();
            });

            // An OUT ID (logged in, registration still required) is linked to a non-client profile or to a client.
            Post("link/nonclient/create", c =>
            {
                c.Client["FirstName"] = c.Str("FirstName");
                c.Client["Surname"] = c.Str("Surname");
                c.Client["MobileNumber"] = c.Str("CellNumber");
                c.Client["IdNumber"] = c.Str("IdentityNumber");
                c.Client["IsClient"] = false;
                c.Client.Remove("RegistrationRequired");
                return Ok();
            });

            Post("link/client/create", c =>
            {
                var failure = CheckPin(c.Str("PinId"), c.Str("VerificationCode"), "link", out var pin);
                if (failure != null) return failure;
                var client = pin.Person;
                if (!Same((string)client["CustomerDetailKey"], c.Str("CustomerDetailKey"))) return Status(404);
                if (Registered(client) && client != c.Client) return Status(409);
                // The client record takes over the account's log-in; the bare account goes.
                client["Username"] = c.Client["Username"];
                client["Password"] = c.Client["Password"];
                client["Verified"] = true;
                if (client != c.Client) Clients.Remove(c.Client);
                return Ok();
            });

            Post("registration/incorrect-contact-details", c =>
            {
                var number = NextNumber("CB");
                List(Store, "callMeBackRequests").Add(new JObject { ["MessageNumber"] = number, ["Request"] = c.Body?.DeepClone() });
                return Ok(new JObject { ["MessageNumber"] = number, ["Reason"] = null, ["WorkingHours"] = Lookup("workingHours") });
            }, auth: false);

            Post("contacts/update-contact-id-number", c =>
            {
                var id = c.Str("IdNumber");
                if (!string.IsNullOrEmpty(id) && Clients.OfType<JObject>().Any(p => p != c.Client && Same((string)p["IdNumber"], id))) return Status(409);
                c.Client["IdNumber"] = Bool(c, "IsNonIdNumber") ? null : id;
                c.Client["NonIdNumber"] = Bool(c, "IsNonIdNumber") ? id : null;
                return Ok(new JObject { ["Success"] = true, ["Message"] = "Your ID number has been updated." });
            });

            // -- username and password (logged in), forgotten password (not) --
            Post("account/username/change", c =>
            {
                var username = c.Str("username");
                var other = FindByLogin(username);
                if (other != null && other != c.Client) return Status(409);
                var pinId = SendPin(c.Client, "username", 0, Strict(c), null, new JObject { ["Username"] = username }, username).PinId;
                return Ok(new JObject { ["PinId"] = pinId.ToString() });
            });

            Post("account/username/confirm/{pinId}", c =>
            {
                var failure = CheckPin(c["pinId"], c.Str("verificationCode"), "username", out var pin);
                if (failure != null) return failure;
                if (pin.Person != c.Client) return Status(404);
                c.Client["Username"] = pin.Data["Username"];
                return Ok();
            });

            Post("account/password/change", c =>
            {
                if ((string)c.Client["Password"] != c.Str("password")) return Status(403);
                if (!ComplexEnough(c.Str("newPassword"))) return Status(412);
                var pinId = SendPin(c.Client, "password", 2, Strict(c), null, new JObject { ["Password"] = c.Str("newPassword") }).PinId;
                return Ok(new JObject { ["PinId"] = pinId.ToString() });
            });

            Post("account/password/change/confirm/{pinId}", c =>
            {
                var failure = CheckPin(c["pinId"], c.Str("verificationCode"), "password", out var pin);
                if (failure != null) return failure;
                if (pin.Person != c.Client) return Status(404);
                c.Client["Password"] = pin.Data["Password"];
                return Ok();
            });

            Post("account/password/reset", c =>
            {
                var person = FindByLogin(c.Str("username"));
                if (person == null || !Registered(person)) return Status(404);
                if (!ComplexEnough(c.Str("newPassword"))) return Status(412);
                var pinId = SendPin(person, "reset", 2, Strict(c), null, new JObject { ["Password"] = c.Str("newPassword") }).PinId;
                return Ok(new JObject { ["PinId"] = pinId.ToString() });
            }, auth: false);

            Post("account/password/reset/confirm/{pinId}", c =>
            {
                var failure = CheckPin(c["pinId"], c.Str("verificationCode"), "reset", out var pin);
                if (failure != null) return failure;
                if (!Same((string)pin.Person["Username"], c.Str("username"))) return Status(404);
                pin.Person["Password"] = pin.Data["Password"];
                pin.Person["FailedLogins"] = 0;
                return Ok();
            }, auth: false);

            Post("account/deregister", c =>
            {
                var number = NextNumber("DR");
                List(Store, "deregistrationRequests").Add(new JObject { ["MessageNumber"] = number, ["AuthCode"] = c.Client["AuthCode"], ["Request"] = c.Body?.DeepClone() });
                return Ok(new JObject { ["MessageNumber"] = number, ["Reason"] = null });
            });

            // A PIN for a change made while logged in (banking details): the code is checked by the route that makes the change.
            Post("otp/create", c =>
            {
                var (pinId, contacts) = SendPin(c.Client, "change", Channel(c), Strict(c), c.Str("AndroidHashKey"), new JObject { ["Context"] = c.Tok("Context")?.DeepClone() });
                return Ok(new JObject { ["PinId"] = pinId, ["Contacts"] = contacts });
            });
        }

        static Reply LogonFailure(int reason, string message, string accountId = null) =>
            Status(403, new JObject { ["Reason"] = reason, ["Message"] = message, ["AccountId"] = accountId });

        JObject FindByLogin(string username) => string.IsNullOrWhiteSpace(username) ? null : Clients.OfType<JObject>().FirstOrDefault(p => Same((string)p["Username"], username));

        JObject FindByAccountId(string accountId) => Clients.OfType<JObject>().FirstOrDefault(p => Same((string)p["AuthCode"], accountId));

        static bool Bool(Call c, string name, bool otherwise = false) => c.Tok(name) is JToken t && t.Type == JTokenType.Boolean ? (bool)t : otherwise;

        /// <summary>OtpSettingType Default (0) gives a 4-digit PIN, Strict (1) or none a 6-digit one.</summary>
        static bool Strict(Call c) => EnumValue(c.Tok("OtpSetting"), "Default", "Strict") != 0;

        /// <summary>CommunicationChannelType: 0 Email, 1 CellNumber, 2 All.</summary>
        static int Channel(Call c, int otherwise = 2) => EnumValue(c.Tok("CommunicationChannel"), "Email", "CellNumber", "All") is var v && v >= 0 ? v : otherwise;

        static int EnumValue(JToken token, params string[] names)
        {
            if (token == null || token.Type == JTokenType.Null) return -1;
            if (token.Type == JTokenType.Integer) return (int)token;
            return Array.FindIndex(names, n => n.Equals((string)token, StringComparison.OrdinalIgnoreCase));
        }
    }
}
