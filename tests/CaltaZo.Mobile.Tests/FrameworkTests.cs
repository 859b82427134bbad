using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using CaltaZo.Mobile.Features.Deeplinking;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Validation;
using Xunit;

namespace CaltaZo.Mobile.Tests
{
    // The shared pieces every page and service stands on: validation of a view model's fields,
    // the API services' error path, and where a deep link leads.
    public class FrameworkTests
    {
        private class Form : ValidationBase
        {
            public bool HasPartner { get; set; }

            [Required(ErrorMessage = "Name is required")]
            public string Name { get; set; }

            [RequiredIf(nameof(HasPartner), true, ErrorMessage = "Partner is required")]
            public string Partner { get; set; }

            [RequiredIf(nameof(Name), "", ErrorMessage = "Nickname is required", IsInverted = true)]
            public string Nickname { get; set; }

            [CaltaZo.Mobile.Framework.DataAnnotations.EmailAddress]
            public string Email { get; set; }
        }

        [Fact]
        public void FieldRulesFillAndClearTheErrorsThePageShows()
        {
            var form = new Form { Email = "not an address" };

            Assert.False(form.ValidateProperties());
            Assert.Equal("Name is required", form.Errors["Name"]);
            Assert.Equal("A valid email address is required", form.Errors["Email"]);
            // Neither condition holds yet: no partner, and an empty name needs no nickname.
            Assert.Null(form.Errors["Partner"]);
            Assert.Null(form.Errors["Nickname"]);

            form.Name = "Thandi";
            form.HasPartner = true;
            form.Email = "thandi@example.com";
            Assert.False(form.ValidateProperties());
            Assert.Equal("Partner is required", form.Errors["Partner"]);
            Assert.Equal("Nickname is required", form.Errors["Nickname"]);
            Assert.Null(form.Errors["Name"]);

            form.Partner = "Sipho";
            form.Nickname = "T";
            Assert.True(form.ValidateProperties());
            Assert.Null(form.Errors["Partner"]);
        }

        [Fact]
        public void AnErrorChangeTellsTheBindingOfItsKey()
        {
            var form = new Form();
            var changed = new List<string>();
            form.Errors.PropertyChanged += (sender, args) => changed.Add(args.PropertyName);

            form.SetPropertyError("Name", "Taken");
            form.ClearPropertyError("Name");

            Assert.Equal(new[] { "Item[Name]", "Item[]", "Item[Name]", "Item[]" }, changed);
        }

        /// <summary>
        /// Answers each request with the next status of its list; the last one repeats.
        /// </summary>
        private class StatusHandler : HttpMessageHandler
        {
            private readonly Queue<HttpStatusCode> _statuses;

            public StatusHandler(params HttpStatusCode[] statuses)
            {
                _statuses = new Queue<HttpStatusCode>(statuses);
            }

            public int Requests { get; private set; }

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Requests++;
                var status = _statuses.Count > 1 ? _statuses.Dequeue() : _statuses.Peek();
                return Task.FromResult(new HttpResponseMessage(status)
                {
                    RequestMessage = request,
                    Content = new StringContent(status == HttpStatusCode.OK ? "{\"Value\":\"ok\"}" : "refused")
                });
            }
        }

        private class Answer
        {
            public string Value { get; set; }
        }

        private class TestService : AuthenticatedHttpService
        {
            public TestService(IAuthProvider authProvider, HttpMessageHandler handler)
                : base(authProvider, new HttpClient(handler) { BaseAddress = new Uri("https://sda.test/client/api/v1/") })
            {
            }

            public Task<Answer> Get(Action<HttpStatusCode, string> handleErrorStatusCode = null)
            {
                return GetAsync<Answer>("policy", handleErrorStatusCode);
            }
        }

        private static (AuthProvider authProvider, Func<int> refreshes) CountingAuthProvider()
        {
            var count = 0;
            var authProvider = new AuthProvider();
            authProvider.RefreshAuthorizationDelegate = () =>
            {
                count++;
                return Task.CompletedTask;
            };
            return (authProvider, () => count);
        }

        [Fact]
        public async Task AFailedStatusReachesTheCallersHandlerThenThrowsWithTheStatus()
        {
            var (authProvider, _) = CountingAuthProvider();
            var handled = new List<(HttpStatusCode, string)>();
            var service = new TestService(authProvider, new StatusHandler(HttpStatusCode.NotFound));

            var exception = await Assert.ThrowsAsync<HttpException>(() => service.Get((status, body) => handled.Add((status, body))));

            Assert.Equal(HttpStatusCode.NotFound, exception.StatusCode);
            Assert.Equal(new[] { (HttpStatusCode.NotFound, "refused") }, handled);

            var upgrade = new TestService(authProvider, new StatusHandler((HttpStatusCode)426));
            await Assert.ThrowsAsync<UpgradeRequiredException>(() => upgrade.Get());
        }

        [Fact]
        public async Task UnauthorisedRefreshesTheSessionOnceAndRetries()
        {
            var (authProvider, refreshes) = CountingAuthProvider();
            var handler = new StatusHandler(HttpStatusCode.Unauthorized, HttpStatusCode.OK);

            var answer = await new TestService(authProvider, handler).Get();

            Assert.Equal("ok", answer.Value);
            Assert.Equal(1, refreshes());
            Assert.Equal(2, handler.Requests);

            var (stillRefused, refusedRefreshes) = CountingAuthProvider();
            var exception = await Assert.ThrowsAsync<HttpException>(() => new TestService(stillRefused, new StatusHandler(HttpStatusCode.Unauthorized)).Get());
            Assert.Equal(HttpStatusCode.Unauthorized, exception.StatusCode);
            Assert.Equal(1, refusedRefreshes());
        }

        [Fact]
        public void DeepLinksLeadToAPageATabOrTheDashboard()
        {
            var saClient = Roles.NonEmployee | Roles.SaClient;
            var nonClient = Roles.NonEmployee | Roles.NonClient;

            // A page, offered by role.
            Assert.Equal("BankingDetailsView", FeatureIndex.GetDeeplinkUriForFeature(saClient, Feature.BankingDetails));
            Assert.Null(FeatureIndex.GetDeeplinkUriForFeature(nonClient, Feature.BankingDetails));
            Assert.False(FeatureIndex.IsFeatureITabView(Feature.BankingDetails));
            Assert.Equal("EditContactDetailsView", FeatureIndex.GetDeeplinkUriForFeature(nonClient, Feature.ContactDetails));

            // A home tab.
            Assert.Equal("AssistView", FeatureIndex.GetDeeplinkUriForFeature(nonClient, Feature.HelpAtOut));
            Assert.True(FeatureIndex.IsFeatureITabView(Feature.HelpAtOut));

            // The dashboard, for everyone.
            Assert.Equal("DashboardView", FeatureIndex.GetDeeplinkUriForFeature(nonClient, Feature.Dashboard));
            Assert.True(FeatureIndex.IsAppLinkFeature("dashboard"));
            Assert.False(FeatureIndex.IsAppLinkFeature("claim-now"));
        }
    }
}
