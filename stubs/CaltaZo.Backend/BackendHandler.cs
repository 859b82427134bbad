// Stand-in for the insurer's API: the "SDA" host (AppSettings.BaseApiUri, .../client/api/v1/) and the
// short-link host (AppSettings.GoOUTBaseUrl). An HttpMessageHandler that serves the routes the app calls
// over an in-memory store loaded from data.json; the routes live in the Routes.*.cs files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CaltaZo.Backend
{
    /// <summary>A one-time PIN (or other message) the backend sent to a phone number or e-mail address.</summary>
    public class OutboxMessage
    {
        public string Channel { get; set; }   // "sms" or "email"
        public string To { get; set; }        // the phone number or e-mail address as stored for the person
        public string Text { get; set; }
        public string Code { get; set; }
        public DateTime SentAt { get; set; }
    }

    public partial class BackendHandler : HttpMessageHandler
    {
        const string ApiPrefix = "/client/api/v1/";

        readonly List<Route> _routes = new List<Route>();
        readonly Dictionary<string, Session> _sessions = new Dictionary<string, Session>();
        readonly Dictionary<string, Session> _refreshTokens = new Dictionary<string, Session>();
        readonly Dictionary<Guid, Pin> _pins = new Dictionary<Guid, Pin>();
        readonly object _lock = new object();

        /// <summary>Loads data.json from beside this assembly.</summary>
        public BackendHandler() : this(Path.Combine(Path.GetDirectoryName(typeof(BackendHandler).Assembly.Location), "data.json")) { }

        public BackendHandler(string dataFile)
        {
            // Dates stay the text data.json gives, so they go out as written.
            using (var reader = new JsonTextReader(new StreamReader(dataFile)) { DateParseHandling = DateParseHandling.None })
                Store = JObject.Load(reader);
            CheckFlowDefinitions();
            AccountRoutes();
            PolicyRoutes();
            ClaimRoutes();
            AssistRoutes();
        }

        /// <summary>The whole store: "clients" (one object a person, with its policies, risks, banking, claims ...), "lookups", "flows", "shortLinks".</summary>
        public JObject Store { get; }

        public JArray Clients => (JArray)Store["clients"];

        /// <summary>Everything sent to a phone or an e-mail address, oldest first.</summary>
        public List<OutboxMessage> Outbox { get; } = new List<OutboxMessage>();

        /// <summary>Raised for each message put in the outbox (the host's SMS stand-in delivers it to the device).</summary>
        public event Action<OutboxMessage> MessageSent;

        /// <summary>"VERB path" of every request served, oldest first; unserved ones are also in <see cref="Unserved"/>.</summary>
        public List<string> Requests { get; } = new List<string>();
        public List<string> Unserved { get; } = new List<string>();

        /// <summary>Moves the backend's clock (token and PIN expiry) forward.</summary>
        public TimeSpan ClockOffset { get; set; }
        public TimeSpan PinLifetime { get; set; } = TimeSpan.FromMinutes(5);
        public int TokenLifetimeSeconds { get; set; } = 3600;

        public DateTime Now => DateTime.UtcNow + ClockOffset;

        /// <summary>The person whose ID number, e-mail/username, policy number, customer key or auth code is given.</summary>
        public JObject FindClient(string key) => Clients.OfType<JObject>().FirstOrDefault(c =>
            new[] { "IdNumber", "Email", "Username", "CustomerDetailKey", "AuthCode" }.Any(p => Same((string)c[p], key))
            || PolicyNumbers(c).Any(p => Same(p, key)));

        /// <summary>The last code sent to the given phone number or e-mail address.</summary>
        public string LastCodeSentTo(string to) { lock (_lock) return Outbox.LastOrDefault(m => Same(m.To, to))?.Code; }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var body = request.Content == null || request.Content is MultipartContent ? null : await request.Content.ReadAsStringAsync();
            HttpResponseMessage response;
            lock (_lock)
            {
                Reply reply;
                var path = Regex.Replace(request.RequestUri.AbsolutePath, "/{2,}", "/");
                if (!path.StartsWith(ApiPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    Requests.Add(request.Method + " " + request.RequestUri);
                    reply = ShortLink(path.Trim('/'));
                }
                else
                {
                    path = path.Substring(ApiPrefix.Length).Trim('/');
                    Requests.Add(request.Method + " " + path);
                    reply = Dispatch(request, path, body);
                }
                response = new HttpResponseMessage(reply.Status) { RequestMessage = request };
                if (reply.Location != null) response.Headers.Location = new Uri(reply.Location);
                if (reply.Body != null)
                {
                    var json = reply.Body is JToken t ? t.ToString(Formatting.None) : JsonConvert.SerializeObject(reply.Body);
                    response.Content = new StringContent(json, Encoding.UTF8, "application/json");
                }
            }
            // Listeners hear of what was sent once the request is done, outside the lock.
            List<OutboxMessage> sent;
            lock (_lock) { sent = new List<OutboxMessage>(_unannounced); _unannounced.Clear(); }
            foreach (var message in sent) MessageSent?.Invoke(message);
            return response;
        }

        readonly List<OutboxMessage> _unannounced = new List<OutboxMessage>();

        Reply Dispatch(HttpRequestMessage request, string path, string body)
        {
            // A route with fewer {names} goes first: "account/username/confirm/{pinId}" before "account/{accountId}/confirm/{pinId}".
            foreach (var route in _routes.OrderBy(r => r.Names))
            {
                if (!route.Method.Equals(request.Method.Method, StringComparison.OrdinalIgnoreCase)) continue;
                var match = route.Pattern.Match(path);
                if (!match.Success) continue;

                var call = new Call { Request = request, Match = match, Query = ParseQuery(request.RequestUri.Query) };
                if (route.Auth)
                {
                    call.Session = Authenticate(request);
                    if (call.Session == null) return Status(401);
                    call.Client = call.Session.Person;
                }
                if (!string.IsNullOrWhiteSpace(body))
                {
                    try { call.Body = JToken.Parse(body); }
                    catch (JsonException) { return Status(400, new JObject { ["body"] = new JArray("The request body is not JSON.") }); }
                }
                if (request.Content is MultipartContent multipart) ReadMultipart(multipart, call);
                return route.Run(call);
            }
            Unserved.Add(request.Method + " " + path);
            return Status(404);
        }

        Reply ShortLink(string shortUrl)
        {
            var target = (string)Store["shortLinks"]?[shortUrl];
            return target == null ? Status(404) : new Reply { Status = HttpStatusCode.Found, Location = target };
        }

        // ---- routing table -------------------------------------------------------------------

        class Route
        {
            public string Method;
            public Regex Pattern;
            public bool Auth;
            public int Names;
            public Func<Call, Reply> Run;
        }

        /// <summary>What a route sees: the path's {names}, the query, the JSON body, multipart fields and files, and the logged-in person.</summary>
        public class Call
        {
            public HttpRequestMessage Request;
            public Match Match;
            public Dictionary<string, string> Query;
            public JToken Body;
            public Dictionary<string, string> Form = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public List<(string Name, string FileName, int Length, byte[] Bytes)> Files = new List<(string, string, int, byte[])>();
            public Session Session;
            public JObject Client;

            public string this[string name] => Match.Groups[name].Success ? Uri.UnescapeDataString(Match.Groups[name].Value) : null;

            /// <summary>A body property, read case-insensitively as Newtonsoft does; else a multipart field.</summary>
            public string Str(string name)
            {
                var token = (Body as JObject)?.GetValue(name, StringComparison.OrdinalIgnoreCase);
                if (token != null && token.Type != JTokenType.Null) return token.Type == JTokenType.String ? (string)token : token.ToString(Formatting.None);
                return Form.TryGetValue(name, out var value) ? value : null;
            }

            public JToken Tok(string name) => (Body as JObject)?.GetValue(name, StringComparison.OrdinalIgnoreCase);
        }

        public class Reply
        {
            public HttpStatusCode Status = HttpStatusCode.OK;
            public object Body;
            public string Location;
        }

        void On(string method, string pattern, Func<Call, Reply> run, bool auth = true)
        {
            // "{name}" is one path segment, "{**name}" the rest of the path; the rest is literal.
            var regex = Regex.Replace(pattern, @"\{(\*\*)?(\w+)\}|[^{]+", m => !m.Groups[2].Success ? Regex.Escape(m.Value)
                : m.Groups[1].Success ? $"(?<{m.Groups[2].Value}>.+)" : $"(?<{m.Groups[2].Value}>[^/]+)");
            _routes.Add(new Route { Method = method, Pattern = new Regex("^" + regex + "$", RegexOptions.IgnoreCase), Auth = auth, Run = run, Names = pattern.Count(ch => ch == '{') });
        }

        void Get(string pattern, Func<Call, Reply> run, bool auth = true) => On("GET", pattern, run, auth);
        void Post(string pattern, Func<Call, Reply> run, bool auth = true) => On("POST", pattern, run, auth);
        void Patch(string pattern, Func<Call, Reply> run, bool auth = true) => On("PATCH", pattern, run, auth);

        static Reply Ok(object body = null) => new Reply { Body = body ?? new JObject() };
        static Reply Status(int code, object body = null) => new Reply { Status = (HttpStatusCode)code, Body = body };

        static Dictionary<string, string> ParseQuery(string query)
        {
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var pair in query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                var kv = pair.Split('=', 2);
                result[Uri.UnescapeDataString(kv[0].Replace('+', ' '))] = kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "";
            }
            return result;
        }

        static void ReadMultipart(MultipartContent multipart, Call call)
        {
            foreach (var part in multipart)
            {
                var disposition = part.Headers.ContentDisposition;
                var name = disposition?.Name?.Trim('"') ?? "";
                var fileName = (disposition?.FileNameStar ?? disposition?.FileName)?.Trim('"');
                var bytes = part.ReadAsByteArrayAsync().Result;
                if (fileName != null) call.Files.Add((name, fileName, bytes.Length, bytes));
                else call.Form[name] = Encoding.UTF8.GetString(bytes);
            }
        }

        // ---- sessions and tokens ---------------------------------------------------------------

        public class Session
        {
            public JObject Person;
            public DateTime Expires;
            public string DeviceId;
        }

        Session Authenticate(HttpRequestMessage request)
        {
            var header = request.Headers.Authorization;
            if (header == null) return null;
            // Bearer tokens from AuthTokenMessageHandler; the panic-assist retry sends the raw Aura token.
            var token = header.Scheme.Equals("Bearer", StringComparison.OrdinalIgnoreCase) ? header.Parameter : header.ToString();
            if (token == null || !_sessions.TryGetValue(token, out var session) || session.Expires <= Now) return null;
            return session;
        }

        /// <summary>Issues an access token (and a refresh token, and a biometric token when asked) for the person: a TokenResponse.</summary>
        JObject IssueTokens(JObject person, string deviceId, bool refreshToken = true, bool biometricToken = false)
        {
            var access = NewToken();
            _sessions[access] = new Session { Person = person, Expires = Now.AddSeconds(TokenLifetimeSeconds), DeviceId = deviceId };
            string refresh = null, fingerprint = null;
            if (refreshToken)
            {
                refresh = NewToken();
                _refreshTokens[refresh] = new Session { Person = person, DeviceId = deviceId, Expires = Now.AddDays(30) };
            }
            if (biometricToken && Registered(person))
            {
                fingerprint = Guid.NewGuid().ToString();
                var tokens = person["BiometricTokens"] as JArray ?? (JArray)(person["BiometricTokens"] = new JArray());
                tokens.Add(fingerprint);
            }
            // An account (log-in) has an auth code; it may still have to be linked to a client or non-client profile.
            var registered = Registered(person);
            return new JObject
            {
                ["AccessToken"] = access,
                ["RefreshToken"] = refresh,
                ["FingerprintToken"] = fingerprint,
                ["RegistrationRequired"] = !registered || (bool?)person["RegistrationRequired"] == true,
                ["IsClient"] = (bool?)person["IsClient"] ?? false,
                ["IsEmployee"] = (bool?)person["IsEmployee"] ?? false,
                ["UserId"] = person["UserId"],
                ["FirstName"] = person["FirstName"],
                ["Surname"] = person["Surname"],
                ["Email"] = person["Email"],
                ["MobilePrefix"] = person["MobilePrefix"],
                ["MobileNumber"] = person["MobileNumber"],
                ["SmartDriveRegistered"] = (bool?)person["SmartDriveRegistered"] ?? false,
                ["HasRSAID"] = !string.IsNullOrEmpty((string)person["IdNumber"]),
                ["IdNumber"] = person["IdNumber"],
                ["Title"] = person["Title"],
                ["AuthCode"] = registered ? person["AuthCode"] : null,
                ["AnalyticsUserId"] = person["AnalyticsUserId"],
                ["Username"] = registered ? person["Username"] : null,
                ["ExpiresIn"] = TokenLifetimeSeconds,
            };
        }

        static bool Registered(JObject person) => !string.IsNullOrEmpty((string)person["Username"]) && !string.IsNullOrEmpty((string)person["Password"]);

        static string NewToken() => Convert.ToBase64String(RandomNumberGenerator.GetBytes(32)).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        // ---- one-time PINs -------------------------------------------------------------------

        class Pin
        {
            public Guid Id;
            public string Code;
            public string Purpose;
            public JObject Person;
            public DateTime Expires;
            public JObject Data;
        }

        /// <summary>Makes a PIN for the person, sends it over the channels asked for, returns the pin id and the (masked) contacts it went to.</summary>
        (Guid PinId, JArray Contacts) SendPin(JObject person, string purpose, int channel = 2, bool strict = true, string androidHash = null, JObject data = null, string email = null, string mobile = null)
        {
            var pin = new Pin
            {
                Id = Guid.NewGuid(),
                Code = RandomNumberGenerator.GetInt32(0, strict ? 1000000 : 10000).ToString(strict ? "D6" : "D4"),
                Purpose = purpose,
                Person = person,
                Expires = Now + PinLifetime,
                Data = data,
            };
            _pins[pin.Id] = pin;
            var contacts = new JArray();
            mobile ??= (string)person?["MobileNumber"];
            email ??= (string)person?["Email"];
            // CommunicationChannelType: 0 Email, 1 CellNumber, 2 All.
            if (channel != 0 && !string.IsNullOrEmpty(mobile))
            {
                Send("sms", mobile, $"<#> Your CaltaZo One Time PIN is {pin.Code}. It expires in {PinLifetime.TotalMinutes:0} minutes.\n{androidHash}".TrimEnd(), pin.Code);
                contacts.Add(new JObject { ["CommunicationChannel"] = 1, ["Contact"] = MaskPhone(mobile) });
            }
            if (channel != 1 && !string.IsNullOrEmpty(email))
            {
                Send("email", email, $"Your CaltaZo One Time PIN is {pin.Code}.", pin.Code);
                contacts.Add(new JObject { ["CommunicationChannel"] = 0, ["Contact"] = MaskEmail(email) });
            }
            return (pin.Id, contacts);
        }

        void Send(string channel, string to, string text, string code)
        {
            var message = new OutboxMessage { Channel = channel, To = to, Text = text, Code = code, SentAt = Now };
            Outbox.Add(message);
            _unannounced.Add(message);
        }

        /// <summary>Checks a PIN: null when good (and used up), else the status the app maps: 404 wrong or unknown, 410 expired.</summary>
        Reply CheckPin(string pinId, string code, string purpose, out Pin pin)
        {
            pin = null;
            if (!Guid.TryParse(pinId, out var id) || !_pins.TryGetValue(id, out pin) || (purpose != null && pin.Purpose != purpose)) return Status(404);
            if (pin.Expires <= Now) return Status(410);
            if (pin.Code != code?.Trim()) return Status(404);
            _pins.Remove(id);
            return null;
        }

        // ---- helpers -------------------------------------------------------------------------

        static bool Same(string a, string b) => !string.IsNullOrEmpty(a) && string.Equals(a.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);

        static IEnumerable<string> PolicyNumbers(JObject person) =>
            person["PolicyInformation"]?["Policies"]?.Select(p => (string)p["PolicyNumber"]) ?? Enumerable.Empty<string>();

        static string MaskPhone(string phone) => phone.Length <= 3 ? new string('*', phone.Length) : phone.Substring(0, 3) + new string('*', phone.Length - 5) + phone.Substring(phone.Length - 2);

        static string MaskEmail(string email)
        {
            var at = email.IndexOf('@');
            return at < 2 ? email : email[0] + new string('*', at - 2) + email.Substring(at - 1);
        }

        static bool ComplexEnough(string password) => password != null && password.Length >= 8 && password.Any(char.IsLower) && password.Any(char.IsUpper);

        /// <summary>A collection on the person (made when missing).</summary>
        static JArray List(JObject owner, string name) => owner[name] as JArray ?? (JArray)(owner[name] = new JArray());

        static JObject Obj(JObject owner, string name) => owner[name] as JObject ?? (JObject)(owner[name] = new JObject());

        int _sequence = 1000;
        string NextNumber(string prefix) => prefix + (++_sequence).ToString(System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>The lookup list by name from data.json's "lookups".</summary>
        JToken Lookup(string name) => Store["lookups"]?[name]?.DeepClone() ?? new JArray();

        void CheckFlowDefinitions()
        {
            // The app drops a module it cannot read as "outdated"; refuse to start with one instead.
            var settings = new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Error };
            foreach (var module in (Store["flows"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
                JsonConvert.DeserializeObject<ScreenDriver.Xamarin.Models.ModuleDefinition.Models.ModuleDefinition>(module.Value.ToString(), settings);
        }
    }
}
