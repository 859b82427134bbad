/*
 * Lets a user pick a policy, describe an item, enter an amount, optionally attach a photo, and
 * request a quote for that item. InitializeAsync reads the item's category and codes from the
 * navigation parameters and builds the policy list. If no policy qualifies it navigates straight
 * back. The image command fills the shared image field and the preview properties. Submit
 * validates, uploads that image if one exists, requests the quote and navigates according to the
 * returned status, so it depends on InitializeAsync having supplied the policies, codes and
 * SelectedPolicy.
 */
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Attachments;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Api.OOTH;
using CaltaZo.Mobile.Services.Permissions;
using CaltaZo.Mobile.Validation;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using PermissionStatus = Xamarin.Essentials.PermissionStatus;
using Refit;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Controls;

namespace CaltaZo.Mobile.Features.Client.OOTH
{
    public class AddAnItemViewModel : BaseViewModel, IInitializeAsync
    {
        /// <summary>
        /// Held as the concrete PolicyService because its PolicyInformation is read directly, both
        /// to build the picker and to find the payment frequency in Submit.
        /// </summary>
        private readonly PolicyService _policyService;
        private readonly IOTHService _othService;
        private readonly IAttachmentService _attachmentService;
        private readonly IPageDialogService _dialogs;
        private readonly IAnalyticsService _analyticsService;
        private readonly IPermissionService _permissionService;
        private readonly INavigationService _navigationService;

        public System.Windows.Input.ICommand ImageCommand { get; }
        
        /// <summary>
        /// Shared between Image, TakePhoto and Submit; null means no photo, and Submit then skips
        /// the attachment upload.
        /// </summary>
        private MediaFile image;
        private string parentCategory;
        private string secondaryCode;
        private string makeDescription;
        /// <summary>
        /// Has no bindable property; it is set only from the "Code" navigation parameter and sent
        /// as the item make in the quote request.
        /// </summary>
        private string code;
        private string itemModel;
        /// <summary>
        /// Kept as text for the entry field; Submit converts it with Convert.ToInt32 and
        /// Convert.ToDecimal, so a value that does not parse as a whole number throws into Submit's
        /// catch.
        /// </summary>
        private string sumOutsured;
        private List<PickerSource> policies;
        private bool showItemImage;
        private ICommand submitCommand;
        /// <summary>
        /// Starts true so the picker is usable; GetPolicies turns it off when only one policy
        /// qualifies.
        /// </summary>
        private bool policiesEnabled = true;
        private ImageSource itemImageSource;
        private PickerSource selectedPolicy;

        public AddAnItemViewModel(PolicyService policyService, IOTHService othService, IAttachmentService attachmentService, IPageDialogService dialogs, IAnalyticsService analyticsService, IPermissionService permissionService, INavigationService navigationService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _analyticsService = analyticsService;
            _policyService = policyService;
            _othService = othService;
            _attachmentService = attachmentService;
            _dialogs = dialogs;
            _permissionService = permissionService;
            _navigationService = navigationService;
            // ImageCommand is built here, while SubmitCommand is created lazily on first access.
            ImageCommand = new AsyncCommand(Image);
        }

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Add Item View", "Out and about", null);
            ParentCategory = parameters.GetValue<string>("ParentCategory");
            SecondaryCode = parameters.GetValue<string>("ParentCode");
            MakeDescription = parameters.GetValue<string>("Description");
            // Assigned to the field directly because nothing binds to it.
            code = parameters.GetValue<string>("Code");

            // May navigate back instead of returning normally when no qualifying policy exists.
            await GetPolicies();
        }

        /// <summary>
        /// Plain auto-property with no change notification; the view is refreshed through
        /// ItemImageSource and ShowItemImage instead.
        /// </summary>
        public Xamarin.Forms.Image ItemImage { get; set; }

        public bool ShowItemImage
        {
            get { return showItemImage; }
            set
            {
                SetProperty(ref showItemImage, value);
            }
        }

        public List<PickerSource> Policies
        {
            get { return policies; }
            set
            {
                SetProperty(ref policies, value);
            }
        }

        public ImageSource ItemImageSource { get { return itemImageSource; } set { SetProperty(ref itemImageSource, value); } }

        /// <summary>
        /// Submit returns early when ValidateProperties fails, and these annotations carry the
        /// messages for that check.
        /// </summary>
        [Required(ErrorMessage = "Please select a policy")]
        public PickerSource SelectedPolicy
        {
            get
            {
                return selectedPolicy;
            }
            set
            {
                SetProperty(ref selectedPolicy, value);
            }
        }

        public string ParentCategory { 
            get { 
                return parentCategory; 
            } 
            set
            {
                SetProperty(ref parentCategory, value);
            }
        }

        public string SecondaryCode
        {
            get
            {
                return secondaryCode;
            }
            set
            {
                SetProperty(ref secondaryCode, value);
            }
        }

        public bool PoliciesEnabled
        {
            get
            {
                return policiesEnabled;
            }
            set
            {
                SetProperty(ref policiesEnabled, value);
            }
        }        

        public string MakeDescription { 
            get 
            { 
                return makeDescription;
            } 
            set 
            {
                SetProperty(ref makeDescription, value);
            }
        }

        [Required(ErrorMessage = "Please enter a description")]
        public string ItemModel
        {
            get { return itemModel;
            }
            set
            {
                SetProperty(ref itemModel, value);
            }
        }

        [Required(ErrorMessage = "Please enter an amount")]
        [TryParseRange(1500d, 999999d, ErrorMessage = "Please enter an amount between R{1} and R{2}")]
        public string SumOUTsured
        {
            get { return sumOutsured; }
            set
            {
                SetProperty(ref sumOutsured, value);
            }
        }

        private async Task Image()
        {
            try
            {
                
                // Only sources the device supports are offered; if neither is supported the method
                // returns without showing anything.
                var Params = new List<string>();

                // The media plugin must be initialised before its availability flags are read.
                await CrossMedia.Current.Initialize();

                if (CrossMedia.Current.IsCameraAvailable && CrossMedia.Current.IsTakePhotoSupported)
                    Params.Add("Take Photo");

                if (CrossMedia.Current.IsPickPhotoSupported)
                    Params.Add("Choose Existing");

                if (!Params.Any())
                    return;

                // The action sheet returns the tapped label, so the case strings below must match
                // the labels added to Params exactly.
                var fileSourceSelection = await _dialogs.DisplayActionSheetAsync("Add photo", "Cancel", null, Params.ToArray());


                switch (fileSourceSelection)
                {
                    case "Take Photo":
                        {
                            // The permission is checked first and only requested when not already
                            // granted; a second refusal leads to the explanation page.
                            var cameraPermission = await _permissionService.CheckPermissionStatus<Xamarin.Essentials.Permissions.Camera>();

                            if (cameraPermission == PermissionStatus.Granted)
                            {
                                await TakePhoto();
                                // Breaking out of the switch leads to the shared preview code
                                // below.
                                break;
                            }
                            else
                            {
                                var newCameraPermission = await _permissionService.RequestPermission<Xamarin.Essentials.Permissions.Camera>();

                                if (newCameraPermission == PermissionStatus.Granted)
                                {
                                    await TakePhoto();
                                    break;
                                }
                                else
                                {
                                    // Returning here skips the analytics event and leaves any
                                    // earlier photo untouched.
                                    await _navigationService.NavigateAsync<PermissionFailureView>(new NavigationParameters
                                    {
                                        { "Behaviour", PageBehaviour.Pop},
                                        { "Heading", "We were unable to access your device's camera."},
                                        { "Message", "To use this feature, please grant the permission from your device settings."}
                                    });

                                    return;
                                }
                            }
                        }
                    // Picking from the gallery is done without a permission check here.
                    case "Choose Existing":
                        image = await Plugin.Media.CrossMedia.Current.PickPhotoAsync();
                        break;
                    case "Cancel":
                        return;
                    default:
                        return;
                }

                // Tracked whenever a source was chosen, even if the camera or picker then returned
                // no file.
                _analyticsService.TrackEvent("Out and about Add Photo", null);

                // Because image was just overwritten, a null result also discards any earlier
                // photo and hides the preview.
                if (image == null)
                {
                    ShowItemImage = false;
                    return;
                }

                ItemImage = new Xamarin.Forms.Image();
                // The same file source is given to both the Image control and the bound
                // ItemImageSource.
                ItemImageSource = ItemImage.Source = ImageSource.FromFile(image.Path);
                
                ShowItemImage = true;
            }
            catch (Exception ex)
            {
                // Any failure, from the plugin, the permission service or navigation, is shown as
                // an error page instead of escaping the command.
                await _navigationService.ShowErrorAsync(ex);
            }
        }

        private async Task TakePhoto()
        {
            // Opens the rear camera by default; the result, null or not, replaces the image field.
            image = await Plugin.Media.CrossMedia.Current
                    .TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions
                    {
                        DefaultCamera = Plugin.Media.Abstractions.CameraDevice.Rear,
                    });
        }
        
        private async Task GetPolicies()
        {
            // Keeps only policies with at least one product whose key starts with "OU", showing
            // and keying each by policy number; for example, three policies of which one has such
            // a product give a one-entry list. A null PolicyInformation leaves Policies null.
            Policies = _policyService.PolicyInformation?.Policies
                .Where(x => x.Products.Any(y => y.ProductKey.StartsWith("OU")))
                .Select(z => new PickerSource { DisplayValue = z.PolicyNumber, Key = z.PolicyNumber }).ToList();

            // Nothing to quote against, so the page is left immediately.
            if (Policies is null || Policies.Count == 0)
            {
                await _navigationService.GoBackAsync();
                return;
            }

            // With a single option the policy is preselected and the picker disabled, so the
            // required-policy rule passes without user input.
            if (Policies.Count == 1)
            {
                SelectedPolicy = Policies[0];
                PoliciesEnabled = false;
            }               
        }

        /// <summary>
        /// Created on first access and cached in submitCommand for later bindings.
        /// </summary>
        public ICommand SubmitCommand => submitCommand ?? (submitCommand = new AsyncCommand(Submit));

        private async Task Submit()
        {
            try
            {
                // The inner catch turns failures into an error page, while the outer finally hides
                // the loading indicator on every path, including the early return after failed
                // validation.
                try
                {
                    if (!ValidateProperties())
                        return;

                    await ShowLoading("Requesting quote...");

                    if (image != null)
                    {
#pragma warning disable IDISP007 // Don't dispose injected
                        // The using declaration keeps the stream open until the end of this block,
                        // so it is disposed only after the upload completes.
                        using var stream = image.GetStream();
#pragma warning restore IDISP007 // Don't dispose injected

                        //send attachment 
                        await _attachmentService.SubmitAttachment(SelectedPolicy.Key,
                        SelectedPolicy.Key,
                        ItemModel,
                        string.Empty, new StreamPart(stream, "filename.JPG"), "filename.JPG");
                    }

                    // First throws when no policy has the selected number, which normally cannot
                    // happen because the picker entries were built from this same list.
                    var selectedPolicy = _policyService.PolicyInformation?
                                .Policies.First(x => x.PolicyNumber == SelectedPolicy.Key);
                    // The frequency comes from the policy's first product, whatever its key, and
                    // is null if PolicyInformation was null.
                    var frequency = selectedPolicy?.Products.First().PaymentFrequency;

                    //get quote
                    var result = await _othService.RequestQuote(SelectedPolicy.Key,
                        SecondaryCode,
                        code,
                        ItemModel,
                        Convert.ToInt32(SumOUTsured));

                    // A null result gets its own generic "No response received" error.
                    if (result != null)
                    {
                        switch (result.Status)
                        {
                            case SubmissionStatus.Success:

                                _analyticsService.TrackEvent("OTH Quote Obtained", new Dictionary<string, object>()
                                    {
                                        {"Item Model", ItemModel},
                                        {"OUTsured Value", SumOUTsured }
                                    });

                                // An annual frequency shows "Annual premium"; any other value,
                                // including null, shows "Monthly premium". AcceptParameters
                                // bundles the policy number as FacilityNumber and the item code as
                                // ItemMake together with the model, secondary code and decimal
                                // amount.
                                await _navigationService.NavigateAsync<QuoteView>(new NavigationParameters
                                    {
                                        { "PaymentFrequency", frequency == PaymentFrequency.Anually ? "Annual premium" : "Monthly premium" },
                                        { "Excess", result.Excess },
                                        { "Premium", result.Premium },
                                        { "Status", result.Status },
                                        { "SubmissionMessage", result.SubmissionMessage },
                                        { "UnderwritingMessages", result.UnderwritingMessages },
                                        { "SumOUTsured", Convert.ToDecimal(SumOUTsured) },
                                        { "OTNumber" , SelectedPolicy.Key },
                                        { "AcceptParameters", new OthItemParameters
                                        {
                                             FacilityNumber = SelectedPolicy.Key,
                                             ItemMake = code,
                                             ItemModel = ItemModel,
                                             SecondaryCode = SecondaryCode,
                                             SumOUTsured = Convert.ToDecimal(SumOUTsured)
                                        } },
                                    });
                                break;

                            // A Submitted status means no quote was produced; it is tracked as not
                            // completed and the user sees a confirmation page with the message
                            // number as reference.
                            case SubmissionStatus.Submitted:

                                _analyticsService.TrackEvent("OTH Quote Could Not Be Completed", new Dictionary<string, object>()
                                    {
                                        {"Message Number", result.MessageNumber },
                                        {"Item Model", ItemModel},
                                        {"OUTsured Value", SumOUTsured }
                                    });

                                await _navigationService.NavigateAsync<SuccessView>(new NavigationParameters
                                    {
                                        { "ContinueButtonText", "DONE" },
                                        { "PageTitle", "Out and about" },
                                        { "Heading", "Thanks for submitting your request" },
                                        { "Message", "An CaltaZo consultant will contact you shortly." },
                                        { "ReferenceNumber", result.MessageNumber },
                                        { "HasNavigationBar", true }
                                    });
                                break;
                            // The service's own submission message is shown as the error text.
                            case SubmissionStatus.Error:
                                await _navigationService.ShowErrorAsync("Quote", "Error", result.SubmissionMessage);
                                break;
                            // Any other status leaves the user on this page; the finally block
                            // still hides the loading indicator.
                            default:
                                break;
                        }
                    }
                    else
                        await _navigationService.ShowErrorAsync("", "Response error", "No response received");
                }
                catch (Exception e)
                {
                    await _navigationService.ShowErrorAsync(e);
                }
            }
            finally
            {
                await HideLoading();
            }
        }
    }
}
