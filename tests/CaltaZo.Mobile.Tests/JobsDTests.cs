using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features;
using CaltaZo.Mobile.Features.Client;
using CaltaZo.Mobile.Features.Client.ChatFlow;
using CaltaZo.Mobile.Features.Client.Claims;
using CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits;
using CaltaZo.Mobile.Features.Client.Claims.VehicleIncident;
using CaltaZo.Mobile.Features.Client.ClaimsTracker;
using CaltaZo.Mobile.Features.Client.Vehicle.DigitalAssessment;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework.Controls.Dialogs;
using CaltaZo.Mobile.Host;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.Api.Lookup.Model;
using CaltaZo.Mobile.Services.Vehicle.DigitalAssessment;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xunit;
using static CaltaZo.Mobile.Tests.Camera;

namespace CaltaZo.Mobile.Tests
{
    // Section D: claims.
    public class JobsDTests
    {
        const string Johan = "9007250124084", JohansPhone = "0837654321";

        private static async Task<(MobileHost Host, MenuViewModel Menu)> OpenMenuAsync(string idNumber = "8503125123088", string phoneNumber = "0821234567")
        {
            var host = await Phone.LogInAsync(idNumber, phoneNumber);
            var home = await host.WaitFor<HomeView>();
            var menu = home.Children.OfType<MenuView>().Single();
            host.RunOnMainThread(() => home.CurrentPage = menu);
            return (host, (MenuViewModel)menu.BindingContext);
        }

        private static void Tap(MobileHost host, MenuViewModel menu, string text) =>
            host.RunOnMainThread(() => menu.Items.Concat(menu.SecondaryItems).Single(item => item.Text == text).Command.Execute(null));

        private static async Task<(MobileHost Host, SelectClaimViewModel Claim)> OpenSelectClaimAsync(string idNumber = "8503125123088", string phoneNumber = "0821234567")
        {
            var (host, menu) = await OpenMenuAsync(idNumber, phoneNumber);
            Tap(host, menu, "Submit a claim");
            var claim = (SelectClaimViewModel)(await host.WaitFor<SelectClaimView>()).BindingContext;
            await Screen.Until(() => claim.RiskItems.Any());
            return (host, claim);
        }

        private static IEnumerable<T> All<T>(Element element)
        {
            foreach (var child in element.LogicalChildren.ToList())
            {
                if (child is T match)
                {
                    yield return match;
                }

                foreach (var inner in All<T>(child))
                {
                    yield return inner;
                }
            }
        }

        /// <summary>Taps the last button on the page with the given text, once it is there.</summary>
        private static async Task Click(MobileHost host, Page page, string text)
        {
            await Screen.Until(() => All<Button>(page).Any(button => button.Text == text));
            host.RunOnMainThread(() => ((IButtonController)All<Button>(page).Last(button => button.Text == text)).SendClicked());
        }

        private static JArray Claims(MobileHost host, string idNumber = "8503125123088") => (JArray)host.Network.FindClient(idNumber)["Claims"];

        // D1: pick what to claim for; the claim goes to the capture of its type.
        [Fact]
        public async Task SubmitAClaimListsTheRisksAndStartsTheClaimOfTheChosenOne()
        {
            var (host, claim) = await OpenSelectClaimAsync();

            Assert.Equal(new[] { "Burst geyser", "Vehicle accident" }, claim.QuickListItems.Select(item => item.Text));
            host.RunOnMainThread(() => claim.RiskItems.Single(item => item.RiskCode == "CON").TappedCommand.Execute(null));
            Assert.True(claim.ContinueButtonEnabled);
            host.RunOnMainThread(() => claim.ContinueCommand.Execute(false));

            var chat = await host.WaitFor<ChatView>();
            Assert.Equal("Submit a claim", chat.Title);
            await Screen.Until(() => Screen.Texts(chat).Contains("I'll help you submit your claim."));
            Assert.Contains(host.Network.Requests, request => request == "GET definitions/app/generic-claim");
        }

        [Fact]
        public async Task SubmitAClaimContinuesOnlyWithARiskChosen()
        {
            var (host, claim) = await OpenSelectClaimAsync();
            var item = claim.RiskItems.Single(risk => risk.RiskCode == "CON");

            host.RunOnMainThread(() => item.TappedCommand.Execute(null));
            host.RunOnMainThread(() => item.TappedCommand.Execute(null));
            Assert.False(claim.ContinueButtonEnabled);
            host.RunOnMainThread(() => claim.ContinueCommand.Execute(false));

            await Task.Delay(500);
            Assert.IsType<SelectClaimView>(host.CurrentPage);
        }

        /// <summary>Starts a vehicle accident claim from the quick list, up to its date and place page.</summary>
        private static async Task<(MobileHost Host, VehicleIncidentDateViewModel Date)> OpenVehicleAccidentDateAsync(string idNumber = "8503125123088", string phoneNumber = "0821234567")
        {
            var (host, claim) = await OpenSelectClaimAsync(idNumber, phoneNumber);
            host.RunOnMainThread(() => claim.QuickListItems.Single(item => item.Text == "Vehicle accident").TappedCommand.Execute(null));
            var tracker = (VehicleIncidentProgressTrackerViewModel)(await host.WaitFor<VehicleIncidentProgressTrackerView>()).BindingContext;
            host.RunOnMainThread(() => tracker.ContinueCommand.Execute(null));
            return (host, (VehicleIncidentDateViewModel)(await host.WaitFor<VehicleIncidentDateView>()).BindingContext);
        }

        /// <summary>Starts a vehicle accident claim from the quick list and answers its questions, up to the damages page.</summary>
        private static async Task<(MobileHost Host, VehicleIncidentDamagesCausedView Damages)> OpenVehicleAccidentDamagesAsync(string idNumber = "8503125123088", string phoneNumber = "0821234567")
        {
            var (host, date) = await OpenVehicleAccidentDateAsync(idNumber, phoneNumber);
            date.IncidentDate = DateTime.Today.AddDays(-1);
            date.IncidentTime = new TimeSpan(17, 30, 0);
            date.StreetAddress = "3 Seventh Avenue";
            host.RunOnMainThread(() => date.SearchSuburbCommand.Execute(null));
            var search = (SearchViewModel)(await host.WaitFor<SearchView>()).BindingContext;
            host.RunOnMainThread(() => search.SearchTextChangedCommand.Execute("Parkh"));
            await Screen.Until(() => search.SearchResults?.Count == 1);
            host.RunOnMainThread(() => search.ResultSelectedCommand.Execute(search.SearchResults[0]));
            await Screen.Until(() => date.Suburb != null);
            host.RunOnMainThread(() => date.ContinueCommand.Execute(null));

            var usage = (VehicleIncidentUsageDetailViewModel)(await host.WaitFor<VehicleIncidentUsageDetailView>()).BindingContext;
            host.RunOnMainThread(() => usage.WasParkedCommand.Execute(null));
            usage.SelectedRegularDriver = usage.RegularDriverDetails.First(person => person.DisplayName.StartsWith("Myself"));
            usage.IsPrivateVehicle = "true";
            host.RunOnMainThread(() => usage.ContinueCommand.Execute(null));

            var parties = (VehicleIncidentOtherPartiesViewModel)(await host.WaitFor<VehicleIncidentOtherPartiesView>()).BindingContext;
            host.RunOnMainThread(() => parties.ToggleIsOtherPeopleInvolvedInAccidentNoCommand.Execute(null));
            host.RunOnMainThread(() => parties.ToggleIsOtherAnimalInvolvedInAccidentNoCommand.Execute(null));
            host.RunOnMainThread(() => parties.ContinueCommand.Execute(null));

            var description = (VehicleIncidentDescriptionViewModel)(await host.WaitFor<VehicleIncidentDescriptionView>()).BindingContext;
            description.SelectedScenario = description.Scenarios.First();
            description.IncidentDescription = "I reversed into a pole at the shops";
            host.RunOnMainThread(() => description.ContinueCommand.Execute(null));

            return (host, await host.WaitFor<VehicleIncidentDamagesCausedView>());
        }

        /// <summary>Starts a vehicle accident claim from the quick list and answers its questions, up to the claim summary.</summary>
        private static async Task<(MobileHost Host, VehicleIncidentSubmitClaimViewModel Summary)> CaptureVehicleAccidentAsync(string idNumber = "8503125123088", string phoneNumber = "0821234567")
        {
            var (host, page) = await OpenVehicleAccidentDamagesAsync(idNumber, phoneNumber);
            var damages = (VehicleIncidentDamagesCausedViewModel)page.BindingContext;
            host.RunOnMainThread(() => damages.NoDamageCommand.Execute(null));
            host.RunOnMainThread(() => damages.ContinueCommand.Execute(null));

            var drivable = (VehicleIncidentDrivableViewModel)(await host.WaitFor<VehicleIncidentDrivableView>()).BindingContext;
            host.RunOnMainThread(() => drivable.VehicleDoesNotNeedTowingCommand.Execute(null));
            drivable.SelectedRepairSuburb = drivable.RepairSuburbs.First();
            host.RunOnMainThread(() => drivable.ContinueCommand.Execute(null));

            var contact = (VehicleIncidentContactPersonViewModel)(await host.WaitFor<VehicleIncidentContactPersonView>()).BindingContext;
            host.RunOnMainThread(() => contact.MyselfCommand.Execute(null));
            host.RunOnMainThread(() => contact.ContinueCommand.Execute(null));

            var summary = (VehicleIncidentSubmitClaimViewModel)(await host.WaitFor<VehicleIncidentSubmitClaimView>()).BindingContext;
            return (host, summary);
        }

        // D2: capture a vehicle accident claim natively, page by page.
        [Fact]
        public async Task AVehicleAccidentClaimIsSavedAsADraftThenSubmittedWithItsExcessAndNumberShown()
        {
            var (host, summary) = await CaptureVehicleAccidentAsync();
            var draft = Claims(host).Last();
            Assert.Equal("1", (string)draft["RiskKey"]);
            Assert.Equal("Incomplete", (string)draft["Status"]);
            Assert.False(string.IsNullOrEmpty(summary.ExcessPayable));

            host.RunOnMainThread(() => summary.ContinueCommand.Execute(null));

            await Screen.Until(() => host.CurrentViewModel is VehicleIncidentProgressTrackerViewModel tracker && tracker.ReferenceNumber != null);
            var tracker = (VehicleIncidentProgressTrackerViewModel)host.CurrentViewModel;
            Assert.Equal((string)draft["ClaimNumber"], tracker.ReferenceNumber);
            Assert.Equal("Submitted", (string)Claims(host).Last()["Status"]);
            Assert.Contains("reversed into a pole", Claims(host).Last().ToString());
        }

        [Fact]
        public async Task ASubmittedVehicleAccidentClaimIsTrackedAsPending()
        {
            var (host, summary) = await CaptureVehicleAccidentAsync();
            var draft = Claims(host).Last();

            host.RunOnMainThread(() => summary.ContinueCommand.Execute(null));

            await Screen.Until(() => host.CurrentViewModel is VehicleIncidentProgressTrackerViewModel tracker && tracker.ReferenceNumber != null);
            var submitted = Microsoft.AppCenter.Analytics.Analytics.Events.Last(e => e.Name == "submit_flow_claim" && e.Properties["vehicle_accident_claim_number"] == (string)draft["ClaimNumber"]);
            Assert.Equal("PND", submitted.Properties["claimstatus"]);
        }

        [Fact]
        public async Task TappingAPartOfTheVehicleWithNoDamageOfThatNameChoosesNothing()
        {
            var (host, page) = await OpenVehicleAccidentDamagesAsync();
            var damages = (VehicleIncidentDamagesCausedViewModel)page.BindingContext;
            host.RunOnMainThread(() => damages.PartialDamageCommand.Execute(null));

            await Click(host, page, "BONNET");

            Assert.Null(damages.DamageCodes);
            Assert.IsType<VehicleIncidentDamagesCausedView>(host.CurrentPage);
        }

        [Fact]
        public async Task AVehicleAccidentInTheFutureIsRefusedAndSavesNoDraft()
        {
            var (host, date) = await OpenVehicleAccidentDateAsync();
            var claims = Claims(host).Count;

            date.IncidentDate = DateTime.Today.AddDays(1);
            date.IncidentTime = new TimeSpan(8, 0, 0);
            date.StreetAddress = "3 Seventh Avenue";
            host.RunOnMainThread(() => date.ContinueCommand.Execute(null));

            await Screen.Until(() => date.Errors[nameof(date.IncidentDate)] == "Future date and time not allowed");
            Assert.IsType<VehicleIncidentDateView>(host.CurrentPage);
            Assert.Equal(claims, Claims(host).Count);
        }

        [Fact]
        public async Task AVehicleAccidentAtAnAddressTypedInIsSavedWithThatAddress()
        {
            var (host, date) = await OpenVehicleAccidentDateAsync();
            date.IncidentDate = DateTime.Today.AddDays(-1);
            date.IncidentTime = new TimeSpan(17, 30, 0);

            host.RunOnMainThread(() => date.SearchSuburbCommand.Execute(null));
            var search = (SearchViewModel)(await host.WaitFor<SearchView>()).BindingContext;
            host.RunOnMainThread(() => search.ResultSelectedCommand.Execute(new ScreenDriver.Xamarin.Models.ModuleDefinition.Models.Suburb { Name = "Can't find your suburb?" }));
            await Screen.Until(() => date.AddressManualCapture);
            date.AddressManualCaptureModel.StreetAddress = "14 Kloof Road";
            date.AddressManualCaptureModel.Suburb = "Bakoven";
            date.AddressManualCaptureModel.City = "Cape Town";
            date.AddressManualCaptureModel.Province = "Western Cape";
            date.AddressManualCaptureModel.PostalCode = "8005";
            host.RunOnMainThread(() => date.ContinueCommand.Execute(null));

            await host.WaitFor<VehicleIncidentUsageDetailView>();
            Assert.Equal("14 Kloof Road, Bakoven, Cape Town, Western Cape, 8005", (string)Claims(host).Last()["Data"]["IncidentLocation"]);
        }

        [Fact]
        public async Task VehicleAccidentLookupsThatCannotBeLoadedShowTheErrorPage()
        {
            var (host, claim) = await OpenSelectClaimAsync();
            host.RunOnMainThread(() => claim.QuickListItems.Single(item => item.Text == "Vehicle accident").TappedCommand.Execute(null));
            var tracker = (VehicleIncidentProgressTrackerViewModel)(await host.WaitFor<VehicleIncidentProgressTrackerView>()).BindingContext;
            ((JObject)host.Network.Store["lookups"]).Remove("vehicleAccident");

            host.RunOnMainThread(() => tracker.ContinueCommand.Execute(null));

            var error = (ErrorViewModel)(await host.WaitFor<ErrorView>()).BindingContext;
            Assert.Equal("Claim", error.PageTitle);
        }

        // D3: withdraw the vehicle accident claim from its summary.
        [Fact]
        public async Task AVehicleAccidentClaimWithdrawnWithAReasonIsMarkedWithdrawn()
        {
            var (host, summary) = await CaptureVehicleAccidentAsync();
            host.RunOnMainThread(() => summary.CancelCommand.Execute(null));

            var reason = (CancelClaimReasonViewModel)(await host.WaitFor<CancelClaimReasonView>()).BindingContext;
            reason.SelectedReason = reason.CancelReasons.First();
            host.RunOnMainThread(() => reason.CancelCommand.Execute(null));

            var done = (SuccessViewModel)(await host.WaitFor<SuccessView>()).BindingContext;
            Assert.Equal("Claim withdrawn", done.Heading);
            Assert.Equal("Withdrawn", (string)Claims(host).Last()["Status"]);
        }

        [Fact]
        public async Task AVehicleAccidentClaimIsNotWithdrawnWithoutAReason()
        {
            var (host, summary) = await CaptureVehicleAccidentAsync();
            host.RunOnMainThread(() => summary.CancelCommand.Execute(null));
            var reason = (CancelClaimReasonViewModel)(await host.WaitFor<CancelClaimReasonView>()).BindingContext;

            host.RunOnMainThread(() => reason.CancelCommand.Execute(null));

            await Screen.Until(() => reason.Errors[nameof(reason.SelectedReason)] == "Please select a reason");
            Assert.Equal("Incomplete", (string)Claims(host).Last()["Status"]);
        }

        /// <summary>Claims for the pet's vet visit: the visit, the practice, the diagnosis and amount, up to the treatment page's Continue.</summary>
        private static async Task<(MobileHost Host, PetVisitsTreatmentDetailsViewModel Treatment)> CapturePetVetVisitAsync()
        {
            var (host, address) = await OpenPetVetVisitAddressAsync();
            return (host, await ChoosePracticeAndDiagnosisAsync(host, address));
        }

        /// <summary>Starts the pet's vet visit claim and tells of the visit, up to the practice's address page.</summary>
        private static async Task<(MobileHost Host, PetVisitsAddressViewModel Address)> OpenPetVetVisitAddressAsync()
        {
            var (host, claim) = await OpenSelectClaimAsync();
            host.RunOnMainThread(() => claim.RiskItems.Single(item => item.RiskCode == "PET").TappedCommand.Execute(null));
            host.RunOnMainThread(() => claim.ContinueCommand.Execute(false));
            var progress = (VetVisitProgressViewModel)(await host.WaitFor<VetVisitProgressView>()).BindingContext;
            host.RunOnMainThread(() => progress.ContinueCommand.Execute(null));

            var details = (PetVisitsClaimBasicDetailsViewModel)(await host.WaitFor<PetVisitsClaimBasicDetailsView>()).BindingContext;
            details.IncidentDate = DateTime.Today.AddDays(-2);
            details.IncidentDescription = "Bella kept scratching her ear";
            host.RunOnMainThread(() => details.ContinueCommand.Execute(null));

            return (host, (PetVisitsAddressViewModel)(await host.WaitFor<PetVisitsAddressView>()).BindingContext);
        }

        /// <summary>From the address page on: the listed Parkhurst practice, then the ear diagnosis with no admission or surgery.</summary>
        private static async Task<PetVisitsTreatmentDetailsViewModel> ChoosePracticeAndDiagnosisAsync(MobileHost host, PetVisitsAddressViewModel address)
        {
            host.RunOnMainThread(() => address.SearchCommand.Execute(null));
            var search = (SearchViewModel)(await host.WaitFor<SearchView>()).BindingContext;
            host.RunOnMainThread(() => search.SearchTextChangedCommand.Execute("Parkhurst"));
            await Screen.Until(() => search.SearchResults?.Count == 1);
            host.RunOnMainThread(() => search.ResultSelectedCommand.Execute(search.SearchResults[0]));
            await Screen.Until(() => address.PetPracticeLookupItem != null);
            host.RunOnMainThread(() => address.ContinueCommand.Execute(null));

            var treatment = (PetVisitsTreatmentDetailsViewModel)(await host.WaitFor<PetVisitsTreatmentDetailsView>()).BindingContext;
            host.RunOnMainThread(() => treatment.AddNewDiagnosisCommand.Execute(null));
            var diagnosis = (PetVisitsAddDiagnosisViewModel)(await host.WaitFor<PetVisitsAddDiagnosisView>()).BindingContext;
            await Screen.Until(() => diagnosis.FilteredItems.Any());
            host.RunOnMainThread(() => diagnosis.FilteredListItemTappedCommand.Execute(diagnosis.FilteredItems.Single(item => item.Key == "EAR")));
            host.RunOnMainThread(() => diagnosis.ContinueCommand.Execute(null));
            await Screen.Until(() => treatment.DisplayedSelectedDiagnoses?.Any() == true);
            host.RunOnMainThread(() => treatment.ToggleAdmittedCommandNo.Execute(null));
            host.RunOnMainThread(() => treatment.ToggleSurgeryCommandNo.Execute(null));
            return treatment;
        }

        /// <summary>Types the digits one by one into the page's amount field, as a person does (the field reads them as cents).</summary>
        private static void TypeAmount(MobileHost host, Page page, string digits)
        {
            var entry = All<CurrencyTransparentEntry>(page).Single();
            foreach (var digit in digits)
            {
                host.RunOnMainThread(() => entry.Text += digit);
            }
        }

        /// <summary>From the treatment page on: the person who claims is the policyholder, up to the documents page.</summary>
        private static async Task<PetVisitsClaimDocumentsViewModel> OpenPetClaimDocumentsAsync(MobileHost host, PetVisitsTreatmentDetailsViewModel treatment)
        {
            host.RunOnMainThread(() => treatment.ContinueCommand.Execute(null));
            var contact = (PetVisitsContactPersonViewModel)(await host.WaitFor<PetVisitsContactPerson>()).BindingContext;
            host.RunOnMainThread(() => contact.MyselfCommand.Execute(null));
            host.RunOnMainThread(() => contact.ContinueCommand.Execute(null));
            return (PetVisitsClaimDocumentsViewModel)(await host.WaitFor<PetVisitsClaimDocumentsView>()).BindingContext;
        }

        /// <summary>From the treatment page on: the contact person and no documents yet, up to the claim's summary.</summary>
        private static async Task<PetVetVisitSummaryViewModel> ContinueToPetClaimSummaryAsync(MobileHost host, PetVisitsTreatmentDetailsViewModel treatment)
        {
            var documents = await OpenPetClaimDocumentsAsync(host, treatment);
            host.RunOnMainThread(() => documents.ToggleInvoiceNoCommand.Execute(null));
            host.RunOnMainThread(() => documents.ToggleClaimsFormNoCommand.Execute(null));
            host.RunOnMainThread(() => documents.ContinueCommand.Execute(null));

            return (PetVetVisitSummaryViewModel)(await host.WaitFor<PetVetVisitSummaryView>()).BindingContext;
        }

        // D4: claim for a pet's vet visit natively.
        [Fact]
        public async Task APetVetVisitClaimIsSubmittedAndItsReferenceShown()
        {
            var (host, treatment) = await CapturePetVetVisitAsync();
            TypeAmount(host, await host.WaitFor<PetVisitsTreatmentDetailsView>(), "125000");
            var summary = await ContinueToPetClaimSummaryAsync(host, treatment);
            await Screen.Until(() => summary.ClaimAmount != null);
            var draft = Claims(host).Last();
            Assert.Equal("4", (string)draft["RiskKey"]);
            Assert.Equal("Incomplete", (string)draft["Status"]);

            host.RunOnMainThread(() => summary.SubmitCommand.Execute(null));

            var finished = await host.WaitFor<PetVisitsFinishedProgressTrackerView>();
            await Screen.Until(() => Screen.Texts(finished).Contains((string)draft["ClaimNumber"]));
            Assert.Equal("Submitted", (string)Claims(host).Last()["Status"]);
            Assert.Contains("EAR", Claims(host).Last()["Data"].ToString());
            Assert.Equal(1250m, (decimal)Claims(host).Last()["Data"]["Risks"][0]["Metadata"]["ClaimAmount"]);
        }

        [Fact]
        public async Task APetVetVisitClaimGoesNoFurtherWithoutAnAnswerOnTheInvoice()
        {
            var (host, treatment) = await CapturePetVetVisitAsync();
            TypeAmount(host, await host.WaitFor<PetVisitsTreatmentDetailsView>(), "80000");
            var documents = await OpenPetClaimDocumentsAsync(host, treatment);
            var claims = Claims(host).Count;

            host.RunOnMainThread(() => documents.ToggleClaimsFormNoCommand.Execute(null));
            host.RunOnMainThread(() => documents.ContinueCommand.Execute(null));

            await Screen.Until(() => documents.Errors[nameof(documents.IsInvoiceSelected)] == "Please select an invoice option");
            Assert.IsType<PetVisitsClaimDocumentsView>(host.CurrentPage);
            Assert.Equal(claims, Claims(host).Count);
        }

        [Fact]
        public async Task APetVetVisitClaimThatCannotBeSavedForItsInvoiceShowsTheUploadError()
        {
            var (host, treatment) = await CapturePetVetVisitAsync();
            TypeAmount(host, await host.WaitFor<PetVisitsTreatmentDetailsView>(), "80000");
            var documents = await OpenPetClaimDocumentsAsync(host, treatment);
            var invoice = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "invoice-" + Guid.NewGuid().ToString("N") + ".pdf");
            System.IO.File.WriteAllText(invoice, "%PDF-1.4\n%%EOF\n");
            Xamarin.Essentials.FilePicker.Queued.Enqueue(new Xamarin.Essentials.FileResult(invoice));
            host.RunOnMainThread(() => documents.ToggleInvoiceYesCommand.Execute(null));
            host.RunOnMainThread(() => documents.ToggleClaimsFormNoCommand.Execute(null));
            host.RunOnMainThread(() => documents.InvoiceUploadCommand.Execute(null));
            await Screen.Until(() => host.CurrentPage is ContentPage page && page.Content?.BindingContext is FileUploadTypeDialogViewModel);
            host.RunOnMainThread(() => ((FileUploadTypeDialogViewModel)((ContentPage)host.CurrentPage).Content.BindingContext).FileCommand.Execute(null));
            await Screen.Until(() => documents.InvoiceItems.Count == 1);

            // The pet is no longer on the policy when the claim is first saved, so the server refuses it.
            host.Network.FindClient("8503125123088")["PolicyInformation"]["Policies"][0]["Products"].SelectMany(product => product["Risks"]).Single(risk => (string)risk["RiskCode"] == "PET").Remove();
            host.RunOnMainThread(() => documents.ContinueCommand.Execute(null));

            var error = (ErrorViewModel)(await host.WaitFor<ErrorView>()).BindingContext;
            Assert.Equal("Upload Document Failed", error.Heading);
            Assert.DoesNotContain(Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack, popup => popup is LoadingDialog);
        }

        [Fact]
        public async Task APetVetVisitClaimSendsThePracticeChosenAfterLeavingTheVetTypedIn()
        {
            var (host, address) = await OpenPetVetVisitAddressAsync();

            // The vet is first typed in, with its suburb, as for a practice not listed...
            host.RunOnMainThread(() => address.SearchCommand.Execute(null));
            var search = (SearchViewModel)(await host.WaitFor<SearchView>()).BindingContext;
            host.RunOnMainThread(() => search.ResultSelectedCommand.Execute(new PetPracticeLookupItem { Value = "I can't find my Vet Practice, Pet Rehab, Kennel or Cattery" }));
            await host.WaitFor<PetVisitsAddressView>();
            address.VetName = "Dr Mokoena";
            address.AddressContactNumber = "0821234567";
            host.RunOnMainThread(() => address.SearchSuburbCommand.Execute(null));
            search = (SearchViewModel)(await host.WaitFor<SearchView>()).BindingContext;
            host.RunOnMainThread(() => search.SearchTextChangedCommand.Execute("Parkhurst"));
            await Screen.Until(() => search.SearchResults?.Count == 1);
            host.RunOnMainThread(() => search.ResultSelectedCommand.Execute(search.SearchResults[0]));
            await host.WaitFor<PetVisitsAddressView>();

            // ...then left for the listed practice.
            host.RunOnMainThread(() => address.CancelManualCaptureCommand.Execute(null));
            var treatment = await ChoosePracticeAndDiagnosisAsync(host, address);
            TypeAmount(host, await host.WaitFor<PetVisitsTreatmentDetailsView>(), "80000");
            var summary = await ContinueToPetClaimSummaryAsync(host, treatment);
            await Screen.Until(() => summary.ClaimAmount != null);

            var metadata = Claims(host).Last()["Data"]["Risks"][0]["Metadata"];
            Assert.Equal("VP01", (string)metadata["PracticeKey"]);
            Assert.Equal("", (string)metadata["VetName"]);
        }

        // D5: cancel the pet claim from its summary.
        [Fact]
        public async Task APetClaimCancelledWithAReasonIsWithdrawn()
        {
            var (host, treatment) = await CapturePetVetVisitAsync();
            TypeAmount(host, await host.WaitFor<PetVisitsTreatmentDetailsView>(), "80000");
            var summary = await ContinueToPetClaimSummaryAsync(host, treatment);
            await Screen.Until(() => summary.ClaimAmount != null);

            host.RunOnMainThread(() => summary.CancelCommand.Execute(null));
            var cancel = (PetVetVisitsCancelViewModel)(await host.WaitFor<PetVetVisitsCancelView>()).BindingContext;
            await Screen.Until(() => cancel.CancelReasons?.Any() == true);
            cancel.SelectedCancelReason = cancel.CancelReasons.First();
            host.RunOnMainThread(() => cancel.SubmitCommand.Execute(null));

            await host.WaitFor<ClaimCanceledView>();
            Assert.Equal("Withdrawn", (string)Claims(host).Last()["Status"]);
            Assert.Equal("4", (string)Claims(host).Last()["RiskKey"]);
        }

        // D6: a claim captured in a server-driven flow (the burst geyser claim).
        [Fact]
        public async Task AGeyserClaimCapturedInTheFlowIsLodgedAndItsNumberShown()
        {
            var (host, claim) = await OpenSelectClaimAsync();
            host.RunOnMainThread(() => claim.QuickListItems.Single(item => item.Text == "Burst geyser").TappedCommand.Execute(null));
            var chat = await host.WaitFor<ChatView>();
            await Click(host, chat, "GET STARTED");

            await Screen.Until(() => All<Entry>(chat).Any() && All<Picker>(chat).Any());
            host.RunOnMainThread(() => All<Entry>(chat).Last().Text = "The geyser burst and flooded the ceiling");
            All<Picker>(chat).Last().SelectedIndex = 0;
            await Click(host, chat, "CONTINUE");
            await Click(host, chat, "SUBMIT");

            await Screen.Until(() => Screen.Texts(chat).Any(text => text.StartsWith("CL")));
            var lodged = Claims(host).Last();
            Assert.Equal("2", (string)lodged["RiskKey"]);
            Assert.Contains(Screen.Texts(chat), text => text == (string)lodged["ClaimNumber"]);
            Assert.Contains("flooded the ceiling", lodged.ToString());
        }

        [Fact]
        public async Task AGeyserPlaceChosenTwoGroupsDeepIsStillChosenAfterGoingBack()
        {
            var (host, claim) = await OpenSelectClaimAsync();
            // The server lists the places in groups: in the roof, then above the bathroom, then the spot.
            var places = (JArray)host.Network.Store["flows"]["geyser"]["Flows"][0]["Steps"][0]["Controls"][3]["Metadata"]["Options"];
            places[0]["IsGroup"] = true;
            places.Add(new JObject { ["Key"] = "BATH", ["DisplayValue"] = "Above the bathroom", ["Parent"] = "ROOF", ["IsGroup"] = true });
            places.Add(new JObject { ["Key"] = "BATH_GEYSER", ["DisplayValue"] = "Beside the geyser", ["Parent"] = "BATH" });
            host.RunOnMainThread(() => claim.QuickListItems.Single(item => item.Text == "Burst geyser").TappedCommand.Execute(null));
            var chat = await host.WaitFor<ChatView>();
            await Click(host, chat, "GET STARTED");
            await Screen.Until(() => All<Entry>(chat).Any() && All<Picker>(chat).Any());
            host.RunOnMainThread(() => All<Entry>(chat).Last().Text = "The geyser burst and flooded the ceiling");
            for (var depth = 1; depth <= 3; depth++)
            {
                await Screen.Until(() => All<Picker>(chat).Count() == depth);
                host.RunOnMainThread(() => All<Picker>(chat).Last().SelectedIndex = 0);
            }
            await Click(host, chat, "CONTINUE");
            await Screen.Until(() => All<Button>(chat).Any(button => button.Text == "SUBMIT"));

            host.RunOnMainThread(() => chat.FindByName<XF.Material.Forms.UI.MaterialCard>("PreviousButton").ClickCommand.Execute(null));

            await Screen.Until(() => All<Picker>(chat).Count() == 3);
            Assert.Equal(new[] { "In the roof", "Above the bathroom", "Beside the geyser" }, All<Picker>(chat).Select(picker => (string)picker.SelectedItem));
            Assert.IsType<ChatView>(host.CurrentPage);
        }

        [Fact]
        public async Task AGeyserClaimWithoutADescriptionSaysWhatIsMissingAndPostsNothing()
        {
            var (host, claim) = await OpenSelectClaimAsync();
            host.RunOnMainThread(() => claim.QuickListItems.Single(item => item.Text == "Burst geyser").TappedCommand.Execute(null));
            var chat = await host.WaitFor<ChatView>();
            await Click(host, chat, "GET STARTED");
            await Screen.Until(() => All<Picker>(chat).Any());
            All<Picker>(chat).Last().SelectedIndex = 0;
            var claims = Claims(host).Count;

            await Click(host, chat, "CONTINUE");

            await Screen.Until(() => Screen.Texts(chat).Contains("Please describe what happened."));
            Assert.DoesNotContain(host.Network.Requests, request => request.StartsWith("POST data/app/geyser"));
            Assert.Equal(claims, Claims(host).Count);
        }

        // D7: the digital assessment of the damaged vehicle, from the submitted claim's tracker: photos of each section, uploaded, then the assessment submitted.
        [Fact]
        public async Task AVehicleAssessmentUploadsEachSectionsPhotosOnceAndIsSubmitted()
        {
            var (host, summary) = await CaptureVehicleAccidentAsync(Johan, JohansPhone);
            host.RunOnMainThread(() => summary.ContinueCommand.Execute(null));
            await Screen.Until(() => host.CurrentViewModel is VehicleIncidentProgressTrackerViewModel tracker && tracker.ReferenceNumber != null);
            host.RunOnMainThread(() => ((VehicleIncidentProgressTrackerViewModel)host.CurrentViewModel).StartDigitalAssessmentCommand.Execute(null));
            var tips = (AssessmentTipsViewModel)(await host.WaitFor<AssessmentTipsView>()).BindingContext;
            host.RunOnMainThread(() => tips.ContinueCommand.Execute(null));

            var dashboard = (DigitalAssessmentDashboardViewModel)(await host.WaitFor<DigitalAssessmentDashboardView>()).BindingContext;
            var sections = dashboard.ExternalItems.Concat(dashboard.InteriorItems).ToList();
            foreach (var section in sections)
            {
                host.RunOnMainThread(() => dashboard.ItemTappedCommand.Execute(section));
                var upload = (DigitalAssessmentUploadViewModel)(await host.WaitFor<DigitalAssessmentUploadView>()).BindingContext;
                foreach (var question in section.Questions)
                {
                    await TakePicture<DigitalAssessmentUploadView>(host, () => upload.TakePhotoCommand.Execute(question), Photo());
                }
                await Screen.Until(() => upload.IsAllRequiredDone);
                host.RunOnMainThread(() => upload.SubmitPhotosCommand.Execute(null));
                await host.WaitFor<DigitalAssessmentDashboardView>();
            }

            await Screen.Until(() => dashboard.IsAllRequiredDone);
            host.RunOnMainThread(() => dashboard.ContinueCommand.Execute(null));
            var success = (DigitalAssessmentSuccessViewModel)(await host.WaitFor<DigitalAssessmentSuccessView>()).BindingContext;
            var claim = Claims(host, Johan).Last();
            Assert.Equal((string)claim["ClaimNumber"], success.ClaimNumber);
            Assert.All(sections, section => Assert.Equal(SectionStatus.UploadSuccessful, section.Status));
            Assert.Equal(new[] { "assessment_1_11_0.jpg", "assessment_1_12_0.jpg", "assessment_2_21_0.jpg" }, claim["Assessment"]["Photos"].Select(photo => (string)photo["FileName"]));
            Assert.Equal(2, (int)claim["Assessment"]["Status"]);
        }

        // D8: track a claim in the portal, opened with the session's token.
        [Fact]
        public async Task TrackAClaimOpensThePortalsClaimsTrackerWithTheSession()
        {
            var (host, menu) = await OpenMenuAsync();
            Tap(host, menu, "Track a claim");

            var tracker = (EmbeddedClaimsTrackerViewModel)(await host.WaitFor<EmbeddedClaimsTrackerView>()).BindingContext;
            await Screen.Until(() => tracker.Cookies != null);

            Assert.Equal(AppSettings.PortalBaseUrl + "assets/mobile-index.html", tracker.EmbeddedUrl);
            var cookies = tracker.Cookies.GetCookies(new Uri(AppSettings.PortalBaseUrl));
            Assert.Equal("claims-tracker", cookies["feature"].Value);
            var session = JObject.Parse(HttpUtility.UrlDecode(cookies["response"].Value));
            Assert.Equal(App.AppContainer.Resolve<IAuthProvider>().AccessToken, (string)session["AccessToken"]);
            Assert.Equal("claim_tracker", (string)session["SourceFeature"]);
        }
    }
}
