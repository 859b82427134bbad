using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CaltaZo.Mobile.LocalStorage;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.BankingDetails;
using CaltaZo.Mobile.Services.Api.ClaimCapture;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Interfaces;
using CaltaZo.Mobile.Services.Api.SmartDrive;
using CaltaZo.Mobile.Services.Database;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.Telematics;
using Newtonsoft.Json.Linq;
using Refit;
using Xunit;

namespace CaltaZo.Mobile.Tests
{
    // The main rule of each service written for the missing implementations, each over a
    // message handler of the test's own that records what is sent and answers as the API would.
    public class ServiceTests
    {
        private static readonly Uri BaseUri = new Uri("https://sda.test/client/api/v1/");

        /// <summary>
        /// Answers every request with the function's (status, JSON body) and keeps each request's
        /// path and JSON body.
        /// </summary>
        private class RecordingHandler : HttpMessageHandler
        {
            private readonly Func<string, JObject, (HttpStatusCode, string)> _answer;

            public RecordingHandler(Func<string, JObject, (HttpStatusCode, string)> answer)
            {
                _answer = answer;
            }

            public List<(string Path, JObject Body)> Requests { get; } = new List<(string, JObject)>();

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                var path = request.RequestUri.AbsolutePath.Substring(BaseUri.AbsolutePath.Length).Trim('/');
                var content = request.Content == null ? null : await request.Content.ReadAsStringAsync();
                var body = string.IsNullOrEmpty(content) ? null : JObject.Parse(content);
                Requests.Add((path, body));

                var (status, json) = _answer(path, body);
                return new HttpResponseMessage(status)
                {
                    RequestMessage = request,
                    Content = new StringContent(json ?? "", Encoding.UTF8, "application/json")
                };
            }
        }

        private static T RefitClient<T>(HttpMessageHandler handler)
        {
            return RestService.For<T>(new HttpClient(handler) { BaseAddress = BaseUri },
                new RefitSettings { ContentSerializer = new NewtonsoftJsonContentSerializer() });
        }

        private class NoAuth : IAuthProvider
        {
            public string AccessToken { get; set; }
            public DateTime ExpiryDate { get; set; }
            public Func<Task> RefreshAuthorizationDelegate { get; set; }
        }

        private static HttpClient Client(HttpMessageHandler handler) => new HttpClient(handler) { BaseAddress = BaseUri };

        [Fact]
        public async Task BankingDetailsUpdateSendsWhatWasGatheredAndMapsTheStatus()
        {
            var handler = new RecordingHandler((path, body) => (HttpStatusCode.OK, "{\"returnStatus\":2,\"returnMessage\":\"Account closed\"}"));
            var service = new BankingDetailsService(new NoAuth(), null, Client(handler));

            var result = await service.UpdateBankingDetails("BC1", 16, 1, "62001234567", "J Smith", "250655", "RSA ID NO", "8001015009087",
                new List<object> { new { PolicyProductKey = "OT123*1*77" } }, "123456", "PIN-1");

            var (path, sent) = handler.Requests.Single();
            Assert.Equal("banking/update", path);
            Assert.Equal("62001234567", (string)sent["AccountNumber"]);
            Assert.Equal(16, (int)sent["Institute"]);
            Assert.Equal("OT123*1*77", (string)sent["ProductList"][0]["PolicyProductKey"]);
            Assert.Equal("123456", (string)sent["VerificationCode"]);
            Assert.Equal("PIN-1", (string)sent["PinId"]);
            Assert.Equal(GenericStatusResult.ServiceException, result.ReturnStatus);
            Assert.Equal("Account closed", result.ReturnMessage);
        }

        /// <summary>
        /// The local database as a list per table.
        /// </summary>
        private class InMemoryDatabase : IDatabaseService
        {
            private readonly Dictionary<Type, List<object>> _tables = new Dictionary<Type, List<object>>();

            private List<object> Table<T>() => _tables.TryGetValue(typeof(T), out var rows) ? rows : _tables[typeof(T)] = new List<object>();

            public Task<T> Insert<T>(T dataEntity) where T : new() { Table<T>().Add(dataEntity); return Task.FromResult(dataEntity); }
            public Task<T> Update<T>(T dataEntity) where T : new() => Task.FromResult(dataEntity);
            public Task<bool> Delete<T>(T dataEntity) where T : new() => Task.FromResult(Table<T>().Remove(dataEntity));
            public Task DeleteAll<T>() where T : new() { Table<T>().Clear(); return Task.CompletedTask; }
            public Task<T> Get<T>(Expression<Func<T, bool>> predicate) where T : new() => Task.FromResult(Table<T>().Cast<T>().FirstOrDefault(predicate.Compile()));
            public Task<List<T>> GetAll<T>() where T : new() => Task.FromResult(Table<T>().Cast<T>().ToList());
        }

        [Fact]
        public async Task PanicAssistUserFromTheServerIsKeptLocallyAndANonUserIsCleared()
        {
            var isUser = true;
            var handler = new RecordingHandler((path, body) => isUser
                ? (HttpStatusCode.OK, "{\"isSuccessful\":true,\"userAuraObject\":{\"userAuraDetailId\":41,\"name\":\"Thandi\",\"isMainMember\":true,\"subscriptionId\":9}}")
                : (HttpStatusCode.NotFound, ""));
            var settings = new LocalAppSettings();
            var storedAuthCode = settings.AuthCode;
            settings.AuthCode = Guid.NewGuid().ToString();
            var service = new PanicAssistUserService(new NoAuth(), new InMemoryDatabase(), settings, Client(handler));

            try
            {
                Assert.True(await service.GetAndSaveUserInformationFromApi());
                Assert.Equal(settings.AuthCode, (string)handler.Requests[0].Body["AuthCode"]);
                Assert.True(await service.HasPanicAssistanceLocal());
                Assert.True(await service.IsPanicAssistanceMainMember());
                Assert.Equal(9, (await service.GetLocalUserAuraInformation()).SubscriptionId);

                isUser = false;
                Assert.False(await service.GetAndSaveUserInformationFromApi());
                Assert.False(await service.HasPanicAssistanceLocal());
            }
            finally
            {
                settings.AuthCode = storedAuthCode;
            }
        }

        [Fact]
        public async Task PanicCalloutSessionKeepsOnlyTheLastCallout()
        {
            var service = new PanicAssistUserService(new NoAuth(), new InMemoryDatabase(), null, Client(new RecordingHandler((p, b) => (HttpStatusCode.OK, "{}"))));

            await service.SavePanicAssistanceCallOutDetails(7, "open");
            await service.SavePanicAssistanceCallOutDetails(7, "Responder Dispatched");

            var session = await service.GetLastPanicAssistanceCallOutDetails();
            Assert.Equal(7, session.Id);
            Assert.Equal("Responder Dispatched", session.Status);
        }

        [Fact]
        public async Task PetClaimIsSavedIncompleteForItsNumberThenSubmittedWithEverythingCaptured()
        {
            var handler = new RecordingHandler((path, body) => (HttpStatusCode.OK, "{\"returnStatus\":0,\"claimNumber\":\"PC100\"}"));
            var service = new PetClaimsCaptureService(RefitClient<IPetClaimsCaptureHttpService>(handler));

            service.StartClaim("OT123/7", "VET", "PET_VET_VISITS");
            service.SubmitDate(new DateTime(2024, 5, 6));
            service.SubmitDescription("Limping");
            service.SubmitVetDetails("PR9", "", "", "");
            service.SubmitClaimAmount(850.50m);

            var request = await service.GetClaimRequest();
            await service.GetClaimRequest();
            await service.SubmitClaim();

            Assert.Equal("PC100", request.ClaimNumber);
            Assert.Equal(2, handler.Requests.Count);
            Assert.All(handler.Requests, r => Assert.Equal("claims/pet-vet-visit/submit", r.Path));
            Assert.Equal("INC", (string)handler.Requests[0].Body["UpdateStatus"]);
            var submitted = handler.Requests[1].Body;
            Assert.Equal("PND", (string)submitted["UpdateStatus"]);
            Assert.Equal("PC100", (string)submitted["ClaimNumber"]);
            Assert.Equal("OT123/7", (string)submitted["Risks"][0]["RiskKey"]);
            Assert.Equal(850.50m, (decimal)submitted["Risks"][0]["Metadata"]["ClaimAmount"]);
            Assert.Equal("PR9", (string)submitted["Risks"][0]["Metadata"]["PracticeKey"]);
        }

        [Fact]
        public async Task PetClaimRefusedByTheServerIsThrownWithItsMessage()
        {
            var handler = new RecordingHandler((path, body) => (HttpStatusCode.OK, "{\"returnStatus\":2,\"returnMessage\":\"Policy not active\"}"));
            var service = new PetClaimsCaptureService(RefitClient<IPetClaimsCaptureHttpService>(handler));
            service.StartClaim("OT123/7", "VET", "PET_VET_VISITS");

            var error = await Assert.ThrowsAsync<InvalidOperationException>(() => service.SubmitClaim());
            Assert.Equal("Policy not active", error.Message);
        }

        private class FakeAuthCodeService : ITelematicsAuthCodeService
        {
            public int Calls { get; private set; }

            public Task<AuthorizationCodeResult> GetAuthorizationCodeAsync()
            {
                Calls++;
                return Task.FromResult(new AuthorizationCodeResult { AuthCode = "auth-" + Calls });
            }
        }

        [Fact]
        public async Task TelematicsStartsOnceAuthorisedAndGivesTheDevicesScore()
        {
            var authCodes = new FakeAuthCodeService();
            var telematics = new TelematicsService(authCodes);

            // The telematics device stand-in (stubs/SysaTo.Droid) is found by name, as on a phone.
            Assert.True(telematics.IsSupported);

            await telematics.StartTelematicsAsync(false);
            await telematics.StartTelematicsAsync(false);
            var score = await telematics.GetScoreAsync();

            Assert.Equal(1, authCodes.Calls);
            Assert.Equal(0.42, score.Progress);
            Assert.Equal(4, score.Smoothness);
        }
    }
}
