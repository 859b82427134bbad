using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Services.Api.Leads;
using Prism.Navigation;

namespace CaltaZo.Mobile.Features.Client.ContactMe
{
    public partial class ReferAFriendViewModel
    {
        /// <summary>
        /// Set when the friend's details came from the phone book.
        /// </summary>
        private bool _fromContacts;

        /// <summary>
        /// Sends the referral as a lead; on success the form is cleared for the next friend and a
        /// success page shows the reference.
        /// </summary>
        private async Task SubmitRequest()
        {
            if (!ValidateProperties())
            {
                return;
            }

            try
            {
                await ShowLoading("Requesting...");

                var response = await _leadsService.RequestReferral(new RequestReferralRequest
                {
                    FirstName = Name,
                    Surname = Surname,
                    Products = new List<string>(Products),
                    MobilePrefix = SelectedCountryCode.Key,
                    MobileNumber = MobileNumber,
                    EmailAddress = EmailAddress,
                    FromContacts = _fromContacts
                });

                if (response == null)
                {
                    throw new Exception("No result received");
                }

                _analyticsService.TrackEvent("Refer a friend", new Dictionary<string, object>
                {
                    { "Message Number", response.MessageNumber },
                    { "Products", string.Join(",", Products) },
                    { "From Contacts", _fromContacts.ToString() }
                });

                ClearFormFields();
                _fromContacts = false;

                await _navigationService.NavigateAsync<SuccessView>(new NavigationParameters
                {
                    { "ContinueButtonText", "DONE" },
                    { "PageTitle", "Refer and earn" },
                    { "Heading", "Thank you!" },
                    { "Message", "Your friend's details have been sent and an advisor will contact them shortly." },
                    { "ReferenceNumber", response.MessageNumber },
                    { "HasNavigationBar", false }
                });
            }
            catch (LeadsConflictException conflictException)
            {
                await _navigationService.ShowErrorAsync(conflictException, "Referral", "Your referral could not be submitted");
            }
            catch (Exception exception)
            {
                await _navigationService.ShowErrorAsync(exception, "Referral");
            }
            finally
            {
                await HideLoading();
            }
        }
    }
}
