using System.Linq;
using System.Threading.Tasks;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Controls.Aura.Map.PanicAssistMap;
using CaltaZo.Mobile.Features.Client;
using CaltaZo.Mobile.Features.Client.Assist;
using CaltaZo.Mobile.Features.Client.Assist.HomeAssistance;
using CaltaZo.Mobile.Features.Client.Assist.PanicAssist;
using CaltaZo.Mobile.Features.Client.Assist.PanicAssist.ManageMembers;
using CaltaZo.Mobile.Features.Client.Assist.Pointsman;
using CaltaZo.Mobile.Features.Client.Assist.RoadAssistance;
using CaltaZo.Mobile.Features.Client.ChatFlow;
using CaltaZo.Mobile.Features.Client.PanicAssistChatView;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Host;
using Newtonsoft.Json.Linq;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace CaltaZo.Mobile.Tests
{
    // Jobs G1 to G13: the Help@OUT tab and Panic Assistance.
    public class JobsGTests
    {
        const string Johan = "9007250124084", JohansPhone = "0837654321";

        static async Task<(MobileHost Host, AssistViewModel Assist)> OpenHelpAtOutAsync(string idNumber = "8503125123088", string phoneNumber = "0821234567", System.Action beforeTheTab = null)
        {
            var host = await Phone.LogInAsync(idNumber, phoneNumber);
            beforeTheTab?.Invoke();
            var home = await host.WaitFor<HomeView>();
            var tab = home.Children.OfType<AssistView>().Single();
            host.RunOnMainThread(() => home.CurrentPage = tab);
            var assist = (AssistViewModel)tab.BindingContext;
            await Screen.Until(() => assist.AssistTypesList != null);
            return (host, assist);
        }

        static System.Collections.Generic.IEnumerable<Element> Elements(Element element) =>
            new[] { element }.Concat(element.LogicalChildren.ToList().SelectMany(Elements));

        /// <summary>Taps the button on the page that shows the text, as a person does in a flow.</summary>
        static async Task Tap(MobileHost host, Page page, string text)
        {
            Button button = null;
            await Screen.Until(() => (button = Elements(page).OfType<Button>().LastOrDefault(b => b.Text == text && b.IsEnabled)) != null);
            host.RunOnMainThread(() =>
            {
                if (button.Command != null) button.Command.Execute(button.CommandParameter);
                else ((IButtonController)button).SendClicked();
            });
        }

        /// <summary>Opens the panic tile on the Help@OUT tab as a registered member: the registered landing page.</summary>
        static async Task<(MobileHost Host, PanicAssistRegisteredLandingViewModel Landing)> OpenPanicAssistanceAsync()
        {
            var (host, assist) = await OpenHelpAtOutAsync(Johan, JohansPhone);
            host.RunOnMainThread(() => Tile(assist, "Panic assistance").Command.Execute(null));
            var landing = (PanicAssistRegisteredLandingViewModel)(await host.WaitFor<PanicAssistRegisteredLandingView>()).BindingContext;
            return (host, landing);
        }

        /// <summary>From the registered landing page: the panic button, then the chosen kind of help, up to the call-out's map.</summary>
        static async Task<PanicAssistMapView> RaiseCalloutAsync(MobileHost host, System.Func<EmergencyTypeViewModel, System.Windows.Input.ICommand> help)
        {
            var page = await host.WaitFor<PanicAssistRegisteredLandingView>();
            host.RunOnMainThread(() => ((AuraButtonViewModel)Elements(page).OfType<AuraButton>().Single().BindingContext).RequestAssistanceCommand.Execute(null));
            var emergency = (EmergencyTypeViewModel)(await host.WaitFor<EmergencyTypeView>()).BindingContext;
            host.RunOnMainThread(() => help(emergency).Execute(null));
            return await host.WaitFor<PanicAssistMapView>();
        }

        /// <summary>Raises a medical call-out from the registered landing page and opens its chat with the control room.</summary>
        static async Task<(MobileHost Host, PanicAssistChatViewModel Chat)> OpenPanicChatAsync(System.Action<MobileHost> beforeTheChat = null)
        {
            var (host, _) = await OpenPanicAssistanceAsync();
            var map = (PanicAssistMapViewModel)(await RaiseCalloutAsync(host, emergency => emergency.MedicalResponseCommand)).BindingContext;
            beforeTheChat?.Invoke(host);
            host.RunOnMainThread(() => map.ChatCommand.Execute(null));
            return (host, (PanicAssistChatViewModel)(await host.WaitFor<Features.Client.PanicAssistChatView.PanicAssistChatView>()).BindingContext);
        }

        static AssistTypes Tile(AssistViewModel assist, string title) => assist.AssistTypesList.SelectMany(group => group).Single(tile => tile.Title == title);

        static JArray Stored(MobileHost host, string idNumber, string list) => host.Network.FindClient(idNumber)[list] as JArray ?? new JArray();

        // G1: the Help@OUT tab lists the server's tiles under emergency services, with panic assistance first.
        [Fact]
        public async Task HelpAtOutListsTheAssistanceServices()
        {
            var (host, assist) = await OpenHelpAtOutAsync();

            Assert.Equal(new[] { "EMERGENCY SERVICES", "OTHER SERVICES" }, assist.AssistTypesList.Select(group => group.Name));
            Assert.Equal(new[] { "Panic assistance", "Roadside assistance", "Home assistance", "Accident towing" }, assist.AssistTypesList[0].Select(tile => tile.Title));
            Assert.Contains("Request a pointsman", assist.AssistTypesList[1].Select(tile => tile.Title));
            Assert.Contains("Tools and services to make life a little easier.", Screen.Texts(host.CurrentPage));
            Assert.Contains("GET helpatout/tiles", host.Network.Requests);
        }

        // G2: roadside assistance with no case in progress: the request is stored and its case number shown.
        [Fact]
        public async Task RoadsideAssistanceRequestShowsTheCaseNumber()
        {
            var (host, assist) = await OpenHelpAtOutAsync();

            host.RunOnMainThread(() => Tile(assist, "Roadside assistance").Command.Execute(null));
            var road = (RoadAssistViewModel)(await host.WaitFor<RoadAssistView>()).BindingContext;
            host.RunOnMainThread(() => road.RequestAssistanceCommand.Execute(null));

            var success = await host.WaitFor<RoadAssistSuccessView>();
            var request = Stored(host, "8503125123088", "AssistanceRequests").Single();
            Assert.Equal("Roadside", (string)request["Request"]["AssistanceType"]);
            await Screen.Until(() => Screen.Texts(success).Contains((string)request["CaseNumber"]));
        }

        // G2's rule: with a rescue case in progress, the tile opens that case's page instead of a new request.
        [Fact]
        public async Task RoadsideAssistanceWithACaseInProgressOpensTheCase()
        {
            var (host, assist) = await OpenHelpAtOutAsync();
            ((JArray)(host.Network.FindClient("8503125123088")["AssistanceRequests"] = new JArray())).Add(
                new JObject { ["CaseNumber"] = "RA900", ["Request"] = new JObject { ["AssistanceType"] = "Roadside" } });

            host.RunOnMainThread(() => Tile(assist, "Roadside assistance").Command.Execute(null));

            var web = (EmbeddedWebViewModel)(await host.WaitFor<EmbeddedWebView>()).BindingContext;
            Assert.Contains("RA900", web.StartUrl);
        }

        // G3: home assistance at the phone's location: the request page shows the place's address, the request is
        // stored and its case number shown.
        [Fact]
        public async Task HomeAssistanceRequestShowsTheCaseNumber()
        {
            var johannesburg = Geolocation.DeviceLocation;
            try
            {
                var (host, assist) = await OpenHelpAtOutAsync(beforeTheTab: () => Geolocation.DeviceLocation = new Location { Latitude = -25.7479, Longitude = 28.2293, Accuracy = 10 });

                host.RunOnMainThread(() => Tile(assist, "Home assistance").Command.Execute(null));
                var page = await host.WaitFor<HomeAssistView>();
                Assert.Contains("Pretoria, Gauteng", Screen.Texts(page));
                host.RunOnMainThread(() => ((HomeAssistViewModel)page.BindingContext).RequestAssistanceCommand.Execute(null));

                var success = await host.WaitFor<HomeAssistSuccessView>();
                var stored = Stored(host, "8503125123088", "AssistanceRequests").Single();
                Assert.Equal("Home", (string)stored["Request"]["AssistanceType"]);
                await Screen.Until(() => Screen.Texts(success).Contains((string)stored["CaseNumber"]));
            }
            finally
            {
                Geolocation.DeviceLocation = johannesburg;
            }
        }

        // G3's rule: without location permission no request can be made: the location failure page says why.
        [Fact]
        public async Task HomeAssistanceWithoutLocationShowsTheLocationFailure()
        {
            try
            {
                // The person said no to location, so the tab has never had a position.
                var (host, assist) = await OpenHelpAtOutAsync(beforeTheTab: () => Permissions.Statuses[typeof(Permissions.LocationWhenInUse)] = PermissionStatus.Denied);
                host.RunOnMainThread(() => Tile(assist, "Home assistance").Command.Execute(null));

                var failure = (LocationFailureViewModel)(await host.WaitFor<LocationFailureView>()).BindingContext;
                Assert.Equal("In order to use this feature, please enable your location services.", failure.Message);
                Assert.Empty(Stored(host, "8503125123088", "AssistanceRequests"));
            }
            finally
            {
                Permissions.Statuses.Clear();
            }
        }

        // G4: a pointsman is requested at the phone's position.
        [Fact]
        public async Task PointsmanRequestIsSentWithThePhonesPosition()
        {
            var (host, assist) = await OpenHelpAtOutAsync();

            host.RunOnMainThread(() => Tile(assist, "Request a pointsman").Command.Execute(null));
            var pointsman = (PointsmanViewModel)(await host.WaitFor<PointsmanView>()).BindingContext;
            host.RunOnMainThread(() => pointsman.RequestAssistanceCommand.Execute(null));

            await host.WaitFor<PointsmanSuccessView>();
            var stored = Stored(host, "8503125123088", "AssistanceRequests").Single();
            Assert.Equal(Geolocation.DeviceLocation.Latitude, (double)stored["Request"]["Latitude"], 3);
        }

        // G5: home maintenance: after the partner disclaimer, CONTINUE opens the partner's site in the browser.
        [Fact]
        public async Task HomeMaintenanceOpensThePartnersSite()
        {
            var (host, assist) = await OpenHelpAtOutAsync();
            Browser.Opened.Clear();

            host.RunOnMainThread(() => Tile(assist, "Home maintenance providers").Command.Execute(null));
            var disclaimer = (SuccessViewModel)(await host.WaitFor<SuccessView>()).BindingContext;
            Assert.Equal("Find a Home Maintenance provider", disclaimer.Heading);
            host.RunOnMainThread(() => disclaimer.ContinueCommand.Execute(null));

            await Screen.Until(() => Browser.Opened.Any());
            Assert.StartsWith("https://serviceproviders.insurer.example/connect?client=U0000", Browser.Opened.Single().Uri.ToString());
        }

        // G6: joining Panic Assistance through its registration flow: the subscription is stored and the test page follows.
        [Fact]
        public async Task JoiningPanicAssistanceRegistersTheMainMember()
        {
            var (host, assist) = await OpenHelpAtOutAsync();
            host.RunOnMainThread(() => Tile(assist, "Panic assistance").Command.Execute(null));
            var intro = (PanicAssistIntroViewModel)(await host.WaitFor<PanicAssistIntroView>()).BindingContext;
            await Screen.Until(() => intro.AnnualSubscriptionCost == "R599 per year");

            host.RunOnMainThread(() => intro.GetPanicAssistanceMemberCommand.Execute(null));
            var chat = await host.WaitFor<ChatView>();
            await Tap(host, chat, "GET STARTED");
            await Screen.Until(() => Elements(chat).OfType<Picker>().Any());
            Elements(chat).OfType<Picker>().Single().SelectedIndex = 0;
            foreach (var entry in Elements(chat).OfType<Entry>()) host.RunOnMainThread(() => entry.Text = "Toyota");
            await Tap(host, chat, "CONTINUE");
            await Tap(host, chat, "CONFIRM");
            await Tap(host, chat, "DONE");

            await host.WaitFor<PanicAssistTestView>();
            var panic = host.Network.FindClient("8503125123088")["PanicAssist"];
            Assert.True((bool)panic["IsMainMember"]);
            Assert.Equal("Female", (string)panic["gender"]);
        }

        // G6's rule: when the intro cannot load its settings, the error page for Panic Assist shows instead of a half-filled intro.
        [Fact]
        public async Task PanicIntroThatCannotLoadShowsTheError()
        {
            var (host, assist) = await OpenHelpAtOutAsync();
            ((JObject)host.Network.Store["lookups"]).Remove("panicAssistSettings");

            host.RunOnMainThread(() => Tile(assist, "Panic assistance").Command.Execute(null));

            var error = (ErrorViewModel)(await host.WaitFor<ErrorView>()).BindingContext;
            Assert.Equal("Panic Assist", error.PageTitle);
        }

        // G7: a panic alarm from the registered page: an armed-response call-out is created and its map shown.
        [Fact]
        public async Task PanicAlarmCreatesAnArmedResponseCallout()
        {
            var (host, landing) = await OpenPanicAssistanceAsync();
            var page = await host.WaitFor<PanicAssistRegisteredLandingView>();
            var button = (AuraButtonViewModel)Elements(page).OfType<AuraButton>().Single().BindingContext;

            var map = (PanicAssistMapViewModel)(await RaiseCalloutAsync(host, emergency => emergency.ArmedResponseCommand)).BindingContext;
            Assert.Equal("Help is on the way. Please answer when we call.", map.Message);
            var callout = Stored(host, Johan, "Callouts").Single();
            Assert.Equal(1, (int)callout["ResponseTypeId"]);
            Assert.Equal(1, (int)callout["CalloutClassificationId"]);
            // While the call-out is open the button cannot raise a second one.
            Assert.False(button.RequestAssistanceCommand.CanExecute(null));
        }

        // G7's button: while the call-out is polled, its label follows on the main thread.
        [Fact]
        public async Task ThePanicButtonFollowsTheCalloutOnTheMainThread()
        {
            var (host, landing) = await OpenPanicAssistanceAsync();
            var page = await host.WaitFor<PanicAssistRegisteredLandingView>();
            var button = (AuraButtonViewModel)Elements(page).OfType<AuraButton>().Single().BindingContext;
            var changedOffTheMainThread = new System.Collections.Generic.List<bool>();
            button.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(button.ButtonText)) changedOffTheMainThread.Add(Device.IsInvokeRequired); };

            await RaiseCalloutAsync(host, emergency => emergency.ArmedResponseCommand);

            await Screen.Until(() => changedOffTheMainThread.Any());
            Assert.DoesNotContain(true, changedOffTheMainThread);
        }

        // G7's map: the responder's pin joins the panic map's own pins, the ones its Android map draws.
        [Fact]
        public async Task TheRespondersPinShowsOnThePanicMap()
        {
            var (host, landing) = await OpenPanicAssistanceAsync();
            var map = Elements(await RaiseCalloutAsync(host, emergency => emergency.ArmedResponseCommand)).OfType<PanicAssistMap>().Single();
            Stored(host, Johan, "Callouts").Single()["DispatchInformation"] = new JObject
            {
                ["Responder"] = new JObject { ["ResponderLocation"] = new JObject { ["Latitude"] = "-26.1", ["Longitude"] = "28.05" } }
            };

            await Screen.Until(() => map.PanicAssistMapPins.Any(pin => pin.Label == "Responder"), 15);
        }

        // G8: chat with the control room during a call-out: their message shows, the person's reply reaches the call-out.
        [Fact]
        public async Task PanicChatShowsTheControlRoomAndSendsTheReply()
        {
            JToken callout = null;
            var (host, chat) = await OpenPanicChatAsync(h =>
            {
                callout = Stored(h, Johan, "Callouts").Single();
                ((JArray)callout["Events"]).Add(new JObject { ["Id"] = 1, ["Event"] = new JObject { ["Body"] = "Are you hurt?", ["Role"] = "controller" } });
            });
            await Screen.Until(() => chat.Messages.Any(message => message.Text == "Are you hurt?"));
            host.RunOnMainThread(() => chat.OnSendCommand.Execute("I am fine, thank you"));

            await Screen.Until(() => callout["Events"].Any(e => (string)e["Event"]["Body"] == "I am fine, thank you" && (string)e["Event"]["Role"] == "customer"));
        }

        // G8's rule: a control-room message that arrives while the chat is open is added to its list on the main thread.
        [Fact]
        public async Task PanicChatAddsANewControlRoomMessageOnTheMainThread()
        {
            var (host, chat) = await OpenPanicChatAsync();
            var addedOffTheMainThread = new System.Collections.Generic.List<bool>();
            chat.Messages.CollectionChanged += (s, e) => addedOffTheMainThread.Add(Device.IsInvokeRequired);

            ((JArray)Stored(host, Johan, "Callouts").Single()["Events"]).Add(new JObject { ["Id"] = 1, ["Event"] = new JObject { ["Body"] = "Are you hurt?", ["Role"] = "controller" } });

            await Screen.Until(() => addedOffTheMainThread.Any(), 15);
            Assert.Equal(new[] { false }, addedOffTheMainThread);
        }

        // G8's rule: a poll the server fails leaves the chat open, and the reply reaches the call-out once the server finds it again.
        [Fact]
        public async Task PanicChatCarriesOnAfterAFailedPoll()
        {
            JObject callout = null;
            var (host, chat) = await OpenPanicChatAsync(h => Stored(h, Johan, "Callouts").Remove(callout = (JObject)Stored(h, Johan, "Callouts").Single()));
            await Screen.Until(() => host.Network.Requests.Contains($"GET panic-api/v2/callouts/{callout["Id"]}/events"));

            Stored(host, Johan, "Callouts").Add(callout);
            host.RunOnMainThread(() => chat.OnSendCommand.Execute("I am fine, thank you"));

            await Screen.Until(() => callout["Events"].Any(e => (string)e["Event"]["Body"] == "I am fine, thank you"));
        }

        // G8's rule: a reply the server fails to take leaves the chat open, with the reply shown.
        [Fact]
        public async Task PanicChatStaysOpenWhenAReplyCannotBeSent()
        {
            var (host, chat) = await OpenPanicChatAsync();
            var callout = (JObject)Stored(host, Johan, "Callouts").Single();
            Stored(host, Johan, "Callouts").Remove(callout);
            var send = (Framework.Base.AsyncCommand<string>)chat.OnSendCommand;

            host.RunOnMainThread(() => chat.OnSendCommand.Execute("I am fine, thank you"));
            await Screen.Until(() => host.Network.Requests.Contains($"POST panic-api/v2/callouts/{callout["Id"]}/events") && !send.IsRunning);

            Assert.Contains(chat.Messages, message => message.Text == "I am fine, thank you");
            Assert.IsType<Features.Client.PanicAssistChatView.PanicAssistChatView>(host.CurrentPage);
        }

        // G9: a main member invites a person picked from the phone book.
        [Fact]
        public async Task MainMemberInvitesAContact()
        {
            var (host, landing) = await OpenPanicAssistanceAsync();
            host.RunOnMainThread(() => landing.ManageMembersCommand.Execute(null));
            var members = (PanicAssistManageMembersViewModel)(await host.WaitFor<PanicAssistManageMembersView>()).BindingContext;
            await Screen.Until(() => members.PendingInvites?.Any() == true);

            host.RunOnMainThread(() => members.AddMemberCommand.Execute(null));
            var invite = (PanicAssistSendInviteViewModel)(await host.WaitFor<PanicAssistSendInviteView>()).BindingContext;
            Contacts.Queued.Enqueue(new Contact { GivenName = "Sipho", FamilyName = "Dlamini", Phones = { new ContactPhone("+27 82 555 0199") } });
            host.RunOnMainThread(() => invite.AddContactCommand.Execute(null));
            await Screen.Until(() => invite.InvitedMembersList.Count == 1);
            host.RunOnMainThread(() => invite.ConfirmSendInviteCommand.Execute(null));
            var confirm = (InviteConfirmationViewModel)(await host.WaitFor<InviteConfirmationView>()).BindingContext;
            host.RunOnMainThread(() => confirm.DoneCommand.Execute(null));

            var invitees = (JArray)host.Network.FindClient(Johan)["PanicAssist"]["Invitees"];
            await Screen.Until(() => invitees.Any(i => (string)i["Name"] == "Sipho"));
            Assert.Equal("0825550199", (string)invitees.Last()["CellphoneNumber"]);
        }

        // G9's rule: a picked contact without a full mobile number is not invited; the page asks for the details.
        [Fact]
        public async Task InviteWithoutAFullNumberIsNotSent()
        {
            var (host, landing) = await OpenPanicAssistanceAsync();
            host.RunOnMainThread(() => landing.ManageMembersCommand.Execute(null));
            var members = (PanicAssistManageMembersViewModel)(await host.WaitFor<PanicAssistManageMembersView>()).BindingContext;
            await Screen.Until(() => members.PendingInvites?.Any() == true);
            host.RunOnMainThread(() => members.AddMemberCommand.Execute(null));
            var invite = (PanicAssistSendInviteViewModel)(await host.WaitFor<PanicAssistSendInviteView>()).BindingContext;
            Contacts.Queued.Enqueue(new Contact { GivenName = "Sipho", FamilyName = "Dlamini", Phones = { new ContactPhone("082 555") } });
            host.RunOnMainThread(() => invite.AddContactCommand.Execute(null));
            await Screen.Until(() => invite.InvitedMembersList.Count == 1);

            host.RunOnMainThread(() => invite.ConfirmSendInviteCommand.Execute(null));

            await Screen.Until(() => FormsPlatform.Dialogs.Any(dialog => dialog.Message == "Please make sure all invitee information has been filled in."));
            Assert.IsType<PanicAssistSendInviteView>(host.CurrentPage);
            Assert.Single((JArray)host.Network.FindClient(Johan)["PanicAssist"]["Invitees"]);
        }

        // G10: a member picks their medical aid from the search for responders; after the confirm prompt it is saved.
        [Fact]
        public async Task EditedPanicDetailsAreSaved()
        {
            var (host, landing) = await OpenPanicAssistanceAsync();
            host.RunOnMainThread(() => landing.EditDetailsCommand.Execute(null));
            var edit = (PanicAssistEditDetailsViewModel)(await host.WaitFor<PanicAssistEditDetailsView>()).BindingContext;
            await Screen.Until(() => edit.VehicleMake == "Volkswagen");

            host.RunOnMainThread(() => edit.MedicalCommand.Execute(null));
            host.RunOnMainThread(() => edit.SelectMedicalAidCommand.Execute(null));
            var search = (SearchViewModel)(await host.WaitFor<SearchView>()).BindingContext;
            host.RunOnMainThread(() => search.SearchTextChangedCommand.Execute("Disc"));
            await Screen.Until(() => search.SearchResults?.Count == 2);
            host.RunOnMainThread(() => search.ResultSelectedCommand.Execute(search.SearchResults.Cast<MedicalAidScheme>().Single(scheme => scheme.SchemeName == "Discus Health Medical Scheme")));
            await host.WaitFor<PanicAssistEditDetailsView>();
            host.RunOnMainThread(() => edit.SaveChangesCommandPrompt.Execute(null));

            await Screen.Until(() => FormsPlatform.Dialogs.Any(dialog => dialog.Title == "Done"));
            Assert.Equal("Discus Health Medical Scheme", (string)host.Network.FindClient(Johan)["PanicAssist"]["medicalAidScheme"]);
        }

        // G10's rule: when the member's details cannot be loaded, the error shows and the form does not open, so no
        // empty form can be saved over them.
        [Fact]
        public async Task EditDetailsThatCannotLoadShowsTheErrorInsteadOfTheForm()
        {
            var (host, landing) = await OpenPanicAssistanceAsync();
            host.Network.FindClient(Johan).Remove("PanicAssist");

            host.RunOnMainThread(() => landing.EditDetailsCommand.Execute(null));
            var error = (ErrorViewModel)(await host.WaitFor<ErrorView>()).BindingContext;
            Assert.Equal("Edit details panic assist", error.PageTitle);
            host.RunOnMainThread(() => error.CancelCommand.Execute(null));

            await Screen.Until(() => landing.EditDetailsCommand.CanExecute(null) && !(host.CurrentPage is ErrorView));
            Assert.IsType<PanicAssistRegisteredLandingView>(host.CurrentPage);
        }

        // G10's rule: a medical aid scheme of "OTHER" needs its name; nothing is saved without it.
        [Fact]
        public async Task OtherMedicalAidNeedsItsName()
        {
            var (host, landing) = await OpenPanicAssistanceAsync();
            host.RunOnMainThread(() => landing.EditDetailsCommand.Execute(null));
            var edit = (PanicAssistEditDetailsViewModel)(await host.WaitFor<PanicAssistEditDetailsView>()).BindingContext;
            await Screen.Until(() => edit.VehicleMake == "Volkswagen");
            var calls = host.Network.Requests.Count;

            host.RunOnMainThread(() => edit.MedicalCommand.Execute(null));
            edit.MedicalAidScheme = "OTHER";
            host.RunOnMainThread(() => edit.SaveChangesCommandPrompt.Execute(null));

            await Screen.Until(() => edit.Errors[nameof(edit.OtherSchemeName)] == "Please specify medical aid scheme");
            Assert.DoesNotContain(FormsPlatform.Dialogs, dialog => dialog.Title == "SAVE CHANGES");
            Assert.DoesNotContain(host.Network.Requests.Skip(calls), request => request.Contains("update-customer-info"));
        }

        // G11: at the phone's position (Johannesburg) the coverage map shows the covered areas and both responses.
        [Fact]
        public async Task CoverageMapShowsTheAreas()
        {
            var (host, landing) = await OpenPanicAssistanceAsync();

            host.RunOnMainThread(() => landing.CoverageAreasCommand.Execute(null));

            var map = (PanicAssistCoverageMapViewModel)(await host.WaitFor<PanicAssistCoverageMapView>()).BindingContext;
            await Screen.Until(() => map.CoverageAreas?.MedicalPolygons?.Count == 2);
            Assert.True(map.CoverageAreas.IsArmedResponseAvailable);
            Assert.True(map.CoverageAreas.IsMedicalAvailable);
        }

        // G11's rule: without a location the map says so and shows no areas.
        [Fact]
        public async Task CoverageMapWithoutLocationSaysSo()
        {
            var (host, landing) = await OpenPanicAssistanceAsync();
            try
            {
                Permissions.Statuses[typeof(Permissions.LocationWhenInUse)] = PermissionStatus.Denied;
                host.RunOnMainThread(() => landing.CoverageAreasCommand.Execute(null));

                var map = (PanicAssistCoverageMapViewModel)(await host.WaitFor<PanicAssistCoverageMapView>()).BindingContext;
                await Screen.Until(() => FormsPlatform.Dialogs.Any(dialog => dialog.Title == "No location"));
                Assert.Empty(map.CoverageAreas.Polygons);
                Assert.DoesNotContain(host.Network.Requests, request => request.StartsWith("POST panic-assist/coverage-location"));
            }
            finally
            {
                Permissions.Statuses.Clear();
            }
        }

        // G11's rule: when the coverage areas cannot be loaded, the error page shows instead of the map.
        [Fact]
        public async Task CoverageMapThatCannotLoadShowsTheError()
        {
            var (host, landing) = await OpenPanicAssistanceAsync();
            ((JObject)host.Network.Store["lookups"]).Remove("panicAssistCoverage");

            host.RunOnMainThread(() => landing.CoverageAreasCommand.Execute(null));

            var error = (ErrorViewModel)(await host.WaitFor<ErrorView>()).BindingContext;
            Assert.Equal("Something went wrong on our system.", error.Message);
        }

        // G12: the FAQs from the test page show the server's questions.
        [Fact]
        public async Task PanicFaqsShowTheQuestions()
        {
            var (host, landing) = await OpenPanicAssistanceAsync();
            host.RunOnMainThread(() => landing.TestCommand.Execute(null));
            var test = (PanicAssistTestViewModel)(await host.WaitFor<PanicAssistTestView>()).BindingContext;

            host.RunOnMainThread(() => test.FAQsCommand.Execute(null));

            var faqs = (PanicAssistFAQsViewModel)(await host.WaitFor<PanicAssistFAQsView>()).BindingContext;
            Assert.Equal(new[] { "What is Panic Assistance?", "Who can I invite?" }, faqs.FAQs.Select(faq => faq.HeaderText));
        }

        // G13: the renewal link opens the renewal page with the link's end date; its flow renews the subscription for a year
        // and returns to panic assistance, where a main member still has MY MEMBERS.
        [Fact]
        public async Task RenewalLinkRenewsTheSubscription()
        {
            var host = await Phone.LogInAsync(Johan, JohansPhone);
            var panic = host.Network.FindClient(Johan)["PanicAssist"];
            panic["IsInRenewalPeriod"] = true;

            host.RunOnMainThread(() => host.App.SendOnAppLinkRequestReceived(new System.Uri("https://go.insurer.example/PanicAssistantRenewal?SubscriptionEndDate=2026-12-31&IsMainMember=true")));
            var page = await host.WaitFor<PanicAssistRenewalView>();
            await Screen.Until(() => Screen.Texts(page).Contains(" 31 Dec 2026."));
            host.RunOnMainThread(() => ((PanicAssistRenewalViewModel)page.BindingContext).ContinueCommand.Execute(null));
            var chat = await host.WaitFor<ChatView>();
            await Tap(host, chat, "GET STARTED");
            await Tap(host, chat, "CONTINUE");
            await Tap(host, chat, "CONFIRM");
            await Tap(host, chat, "DONE");

            var landing = await host.WaitFor<PanicAssistRegisteredLandingView>();
            Assert.Contains(Elements(landing).OfType<Button>(), button => button.Text == "MY MEMBERS" && button.IsVisible);
            Assert.False((bool)panic["IsInRenewalPeriod"]);
            Assert.StartsWith("2027-11-30", (string)panic["SubscriptionEndDate"]);
        }
    }
}
