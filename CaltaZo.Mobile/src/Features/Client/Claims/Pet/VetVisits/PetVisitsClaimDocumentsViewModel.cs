/*
 * Drives the pet vet-visit claim step where the user says, for the invoice and for the claims
 * form, whether to upload it now or later, picks files through a dialog, and continues. The
 * Continue command validates the answers and the picked files, uploads each chosen set to the
 * policy's upload URL under the current claim number, then moves on to the summary screen.
 * Initialize must run before Continue, because the upload and the call command read the risk it
 * stores. The capture service's AnalyticsParameters dictionary is shared state: methods here add
 * temporary "options", "message" and "document_upload" keys around each event and remove them
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.EntityFrameworkCore;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Controls.FileUploadControl;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Helpers.FileUploadHelper;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.ClaimCapture;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.PetClaims;
using CaltaZo.Mobile.Services.Api.ClaimFileUpload;
using Prism.Navigation;
using Prism.Services.Dialogs;
using Refit;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    public class PetVisitsClaimDocumentsViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IFileUploadService _fileUploadService;
        private readonly PetClaimsCaptureService _petClaimsCaptureService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IDialogService _dialogService;
        private readonly IFileUploadHelper _fileUploadHelper;

        private ObservableCollection<FileData> _claimFormItems;
        private ObservableCollection<FileData> _invoiceItems;
        private RiskItem _selectedRisk;
        /// <summary>
        /// Written only by UploadDocumentsToSummitStorage and kept between calls, so OnContinue
        /// reads the outcome of the most recent upload; false until an upload succeeds.
        /// </summary>
        private bool _uploadSucceeded;
        private bool _provideInvoiceLater;
        private bool _uploadInvoice;
        /// <summary>
        /// Null means the user has not answered yet. The toggle methods only ever set it to true,
        /// so it works as an "answered" flag, while the Yes/No choice itself lives in UploadInvoice
        /// and ProvideInvoiceLater.
        /// </summary>
        private bool? _isInvoiceSelected;
        private bool _provideClaimsFormLater;
        private bool _uploadClaimsForm;
        private bool? _isClaimsFormSelected;
        private string _errorTextClaimsForm;
        private string _errorTextInvoice;
        private ICommand _callCaltazo;

        public ICommand ContinueCommand { get; }
        public ICommand BackCommand { get; }
        public ICommand CallCaltazo
        {
            get => _callCaltazo;
            set => SetProperty(ref _callCaltazo, value);
        }
        public ICommand ToggleInvoiceNoCommand { get; }
        public ICommand ToggleInvoiceYesCommand { get; }
        public ICommand ToggleClaimsFormYesCommand { get; }
        public ICommand ToggleClaimsFormNoCommand { get; }
        public ICommand ClaimFormsUploadCommand { get; }
        public ICommand ClaimFormsRemoveCommand { get; }
        public ICommand InvoiceUploadCommand { get; }
        public ICommand InvoiceRemoveCommand { get; }
        public ICommand DownloadDocsCommand { get; }

        public bool ProvideInvoiceLater
        {
            get => _provideInvoiceLater;
            set => SetProperty(ref _provideInvoiceLater, value);
        }

        public bool UploadInvoice
        {
            get => _uploadInvoice;
            set => SetProperty(ref _uploadInvoice, value);
        }

        /// <summary>
        /// A null value fails this Required check. The setter then clears the error for this
        /// property, so a shown message goes away as soon as either option is tapped.
        /// </summary>
        [Required(ErrorMessage = "Please select an invoice option")]
        public bool? IsInvoiceSelected
        {
            get => _isInvoiceSelected;
            set
            {
                SetProperty(ref _isInvoiceSelected, value);
                ClearPropertyError(nameof(IsInvoiceSelected));
            }
        }

        public bool ProvideClaimsFormLater
        {
            get => _provideClaimsFormLater;
            set => SetProperty(ref _provideClaimsFormLater, value);
        }

        public bool UploadClaimsForm
        {
            get => _uploadClaimsForm;
            set => SetProperty(ref _uploadClaimsForm, value);
        }

        /// <summary>
        /// Reports only the last upload's outcome, not whether the answers or files are valid.
        /// </summary>
        public bool IsValid() => _uploadSucceeded;

        [Required(ErrorMessage = "Please select a claims form option")]
        public bool? IsClaimsFormSelected
        {
            get => _isClaimsFormSelected;
            set
            {
                SetProperty(ref _isClaimsFormSelected, value);
                ClearPropertyError(nameof(IsClaimsFormSelected));
            }
        }

        public ObservableCollection<FileData> ClaimFormItems
        {
            get => _claimFormItems;
            set => SetProperty(ref _claimFormItems, value);
        }

        public ObservableCollection<FileData> InvoiceItems
        {
            get => _invoiceItems;
            set => SetProperty(ref _invoiceItems, value);
        }

        public string ErrorTextClaimsForm
        {
            get => _errorTextClaimsForm;
            set => SetProperty(ref _errorTextClaimsForm, value);
        }

        public string ErrorTextInvoice
        {
            get => _errorTextInvoice;
            set => SetProperty(ref _errorTextInvoice, value);
        }

        public PetVisitsClaimDocumentsViewModel(IPopupNavigation popupNavigation,
            INavigationService navigationService,
            PetClaimsCaptureService petClaimsCaptureService,
            IDialogService dialogService,
            IFileUploadService fileUploadService,
            IFileUploadHelper fileUploadHelper,
            IAnalyticsService analyticsService)
            : base(popupNavigation)
        {
            _navigationService = navigationService;
            _fileUploadService = fileUploadService;
            _petClaimsCaptureService = petClaimsCaptureService;
            _dialogService = dialogService;
            _fileUploadHelper = fileUploadHelper;
            _analyticsService = analyticsService;
            // Both lists exist from construction, so the upload and remove commands can add and
            // remove items before any navigation happens.
            ClaimFormItems = new ObservableCollection<FileData>();
            InvoiceItems = new ObservableCollection<FileData>();

            ContinueCommand = new AsyncCommand(OnContinue);
            BackCommand = new AsyncCommand(GoBack);

            ToggleInvoiceNoCommand = new Command(() => { ToggleInvoice(false); });
            ToggleInvoiceYesCommand = new Command(() => { ToggleInvoice(true); });
            ToggleClaimsFormNoCommand = new Command(() => { ToggleClaimsForm(false); });
            ToggleClaimsFormYesCommand = new Command(() => { ToggleClaimsForm(true); });
            // The two flags choose which error text gets the over-limit message. Both upload
            // commands share one method and differ only in the list and flags they pass.
            ClaimFormsUploadCommand = new AsyncCommand(() => ButtonCommandExecute(ClaimFormItems, false, true));
            ClaimFormsRemoveCommand = new Command(obj => { RemoveItemCommandExecute(obj, ClaimFormItems); });
            InvoiceUploadCommand = new AsyncCommand(() => ButtonCommandExecute(InvoiceItems, true, false));
            InvoiceRemoveCommand = new Command(obj => { RemoveItemCommandExecute(obj, InvoiceItems); });
            DownloadDocsCommand = new AsyncCommand(() => Browser.OpenAsync(AppSettings.DownloadDocumentsUri.PetClaimsDocument));
            // The lambda in Initialize reads _selectedRisk when the command runs, not when it is
            // built. This version passes fixed arguments and works without a risk.
            CallCaltazo = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(false, false));
        }

        /// <summary>
        /// Reads the risk and the shared analytics parameters passed from the previous screen.
        /// CallCaltazo is rebuilt here because it needs the selected risk's policy key.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            if (parameters != null)
            {
                _selectedRisk = parameters.GetValue<RiskItem>("SelectedRisk");
                _petClaimsCaptureService.AnalyticsParameters = parameters.GetValue<Dictionary<string, object>>("AnalyticsParameters");
            }

            CallCaltazo = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(true, _selectedRisk.PolicyKey.IsNamibianPolicy()));
            _analyticsService.TrackEvent("pet_upload_document_view", _petClaimsCaptureService.AnalyticsParameters);
        }

        /// <summary>
        /// Yes gives UploadInvoice true and ProvideInvoiceLater false, and No gives the reverse.
        /// Switching to No leaves any picked invoice files in InvoiceItems.
        /// </summary>
        private void ToggleInvoice(bool toggleInvoice)
        {
            ProvideInvoiceLater = !toggleInvoice;
            UploadInvoice = toggleInvoice;
            IsInvoiceSelected = true;
        }

        private void ToggleClaimsForm(bool toggleClaimsForm)
        {
            ProvideClaimsFormLater = !toggleClaimsForm;
            UploadClaimsForm = toggleClaimsForm;
            IsClaimsFormSelected = true;
        }

        private async Task ButtonCommandExecute(ObservableCollection<FileData> fileItems, bool isInvoice, bool isClaimsForm)
        {
            // The check runs before the dialog and uses only the current count. With 5 items the
            // dialog still opens and everything it returns is added; only at 6 or more items is
            // the message set and the dialog skipped.
            if (fileItems.Count > 5)
            {
                if (isInvoice)
                {
                    ErrorTextInvoice = "A maximum of 5 photos are allowed.";
                }

                if (isClaimsForm)
                {
                    ErrorTextClaimsForm = "A maximum of 5 photos are allowed.";
                }

                return;
            }

            // Awaited outside the try block, so a failure inside the dialog call itself is not
            // caught here.
            var dialogResult = await _dialogService.ShowDialogAsync("FileUploadTypeDialog");

            try
            {
                // If the dialog returns no list under "File", for example because it was
                // cancelled, nothing is added and the error texts stay as they are.
                if (dialogResult.Parameters["File"] is List<FileData> listfile)
                {
                    foreach (var file in listfile)
                    {
                        // Each picked file is wrapped in a new StreamPart over the same stream,
                        // with the file's name and no content type. Its ErrorMessage is copied so
                        // ValidateFiles can report it later.
                        fileItems.Add(new FileData
                        {
                            FileName = file.FileName,
                            FileSize = file.FileSize,
                            File = new StreamPart(file.File.Value, file.FileName, null),
                            ErrorMessage = file.ErrorMessage
                        });
                    }

                    // Both error texts are cleared after any successful pick, including the one
                    // for the other document.
                    ErrorTextInvoice = "";
                    ErrorTextClaimsForm = "";
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Something went wrong creating the FileData object from the stream.");
            }
        }

        private void RemoveItemCommandExecute(object obj, ObservableCollection<FileData> fileItems)
        {
            // The command parameter must be a FileData, otherwise the cast throws. Removing an
            // item that is not in the list does nothing.
            var data = (FileData)obj;
            fileItems.Remove(data);
        }

        /// <summary>
        /// The order matters: answers are checked first, then files, then the invoice is uploaded
        /// before the claims form. A failed upload stops the flow before analytics and navigation,
        /// and that upload's finally block hides the loading indicator.
        /// </summary>
        private async Task OnContinue()
        {
            if (!ValidateProperties())
            {
                return;
            }

            if (!ValidateFiles())
            {
                return;
            }

            await ShowLoading(null);
            // Default label, overwritten below. If both documents upload, it becomes "Pet Claim
            // Form" at the second step and then the combined label at the final check.
            _petClaimsCaptureService.AnalyticsParameters["document_upload"] = "No Documents";

            if (UploadInvoice)
            {
                // Read by AnalyticsFileUploadFailure if this upload fails, and removed again in
                // the upload's finally block.
                _petClaimsCaptureService.AnalyticsParameters["options"] = "Invoice";
                await UploadDocumentsToSummitStorage(InvoiceItems);

                if (!_uploadSucceeded)
                {
                    return;
                }

                _petClaimsCaptureService.AnalyticsParameters["document_upload"] = "Invoice";
            }

            if (UploadClaimsForm)
            {
                _petClaimsCaptureService.AnalyticsParameters["options"] = "Pet Claim Form";
                await UploadDocumentsToSummitStorage(ClaimFormItems);

                if (!_uploadSucceeded)
                {
                    return;
                }

                _petClaimsCaptureService.AnalyticsParameters["document_upload"] = "Pet Claim Form";
            }

            if (UploadInvoice && UploadClaimsForm)
            {
                _petClaimsCaptureService.AnalyticsParameters["document_upload"] = "Pet Claim Form, Invoice";
            }

            _analyticsService.TrackEvent("pet_claim_upload_document", _petClaimsCaptureService.AnalyticsParameters);
            // Removed so this key does not carry into the dictionary handed to the summary screen.
            _petClaimsCaptureService.AnalyticsParameters.Remove("document_upload");

            await _navigationService.NavigateAsync<PetVetVisitSummaryView>(new NavigationParameters
            {
                { "SelectedRisk", _selectedRisk },
                { "AnalyticsParameters", _petClaimsCaptureService.AnalyticsParameters }
            }, false, false);

            await HideLoading();
        }

        /// <summary>
        /// Each item is buffered into its own MemoryStream so the upload can be retried. First
        /// attempt: MStream is null, a new empty stream is created, its length is 0, so the picked
        /// stream is copied into it and rewound, and the original StreamPart is uploaded. Retry:
        /// MStream now holds data, so File is replaced by a StreamPart over MStream and rewound,
        /// and the buffered copy is sent instead of the stream already read.
        /// </summary>
        private async Task UploadDocumentsToSummitStorage(ObservableCollection<FileData> fileItems)
        {
            await ShowLoading("Uploading documents");
            var data = new List<StreamPart>();

            try
            {
                foreach (var fileItem in fileItems)
                {
                    if (fileItem.MStream == null)
                    {
                        fileItem.MStream = new MemoryStream();
                    }

                    if (fileItem.MStream.CanRead && fileItem.MStream.Length > 0)
                    {
                        fileItem.File = new StreamPart(fileItem.MStream, fileItem.FileName, null);
                        fileItem.File.Value.Position = 0;
                    }
                    else
                    {
                        await fileItem.File.Value.CopyToAsync(fileItem.MStream);
                        // Setting Position needs a seekable stream. If the stream cannot seek, the
                        // exception is caught below like an upload failure.
                        fileItem.File.Value.Position = 0;
                    }

                    data.Add(fileItem.File);
                }

                // All parts go up in one call, to a URL built from the risk's policy key, tagged
                // with the claim number from the capture service's current claim request.
                var url = _fileUploadHelper.GetUrl(_selectedRisk.PolicyKey);
                var claimRequest = await _petClaimsCaptureService.GetClaimRequest();

                await _fileUploadService.UploadFile(url, claimRequest.ClaimNumber, data);
                _uploadSucceeded = true;
            }
            catch (Exception e)
            {
                // Uses whatever "options" key the caller set, so the error event names the
                // document being uploaded.
                AnalyticsFileUploadFailure("Failed to up load claim documents");
                Log.Error(e, "Failed to up load claim documents");
                _uploadSucceeded = false;

                // Any failure while buffering, fetching the claim, or uploading ends here. The
                // flag is false, so OnContinue returns without navigating.
                await _navigationService.ShowErrorAsync("Pet Vet Visit", "Upload Document Failed",
                    "Failed to upload claim documents, please try again.", PageBehaviour.Pop, null);
            }
            finally
            {
                // Runs on success too, so "options" never carries into later events. Removing keys
                // already removed by AnalyticsFileUploadFailure does nothing.
                _petClaimsCaptureService.AnalyticsParameters.Remove("options");
                _petClaimsCaptureService.AnalyticsParameters.Remove("message");
                await HideLoading();
            }
        }

        /// <summary>
        /// Returns false if a chosen document has a file with an error message, or if a chosen
        /// document has no files. It also sets the matching error text and, for file errors, sends
        /// an error event.
        /// </summary>
        private bool ValidateFiles()
        {
            var valid = true;
            ErrorTextInvoice = "";
            ErrorTextClaimsForm = "";

            if (UploadInvoice)
            {
                if (InvoiceItems.Any(x => !string.IsNullOrWhiteSpace(x.ErrorMessage)))
                {
                    // Only the first file with an error message is shown, even if several have
                    // one.
                    ErrorTextInvoice = InvoiceItems.First(x => !string.IsNullOrEmpty(x.ErrorMessage)).ErrorMessage;
                    _petClaimsCaptureService.AnalyticsParameters["options"] = "Invoice";
                    AnalyticsFileUploadFailure(ErrorTextInvoice);
                    valid = false;
                }
            }

            if (UploadClaimsForm)
            {
                if (ClaimFormItems.Any(x => !string.IsNullOrWhiteSpace(x.ErrorMessage)))
                {
                    ErrorTextClaimsForm = ClaimFormItems.First(x => !string.IsNullOrEmpty(x.ErrorMessage)).ErrorMessage;
                    _petClaimsCaptureService.AnalyticsParameters["options"] = "Pet Claim Form";
                    AnalyticsFileUploadFailure(ErrorTextClaimsForm);
                    valid = false;
                }
            }

            // When both lists hold files, the empty-list checks are skipped; file errors found
            // above still make the result false.
            if (InvoiceItems.Count > 0 && ClaimFormItems.Count > 0)
            {
                return valid;
            }

            // Example: Yes for invoice with no files, and No for claims form. The invoice text is
            // set, valid becomes false, and the method returns false at the next check.
            if (UploadInvoice && InvoiceItems.Count == 0)
            {
                ErrorTextInvoice = "Please upload at least one file or photo";
                valid = false;
            }

            // A claims form marked "later" never needs files, whatever its list holds.
            if (!UploadClaimsForm)
            {
                return valid;
            }

            if (ClaimFormItems.Count > 0)
            {
                return valid;
            }

            ErrorTextClaimsForm = "Please upload at least one file or photo";
            valid = false;
            return valid;
        }

        /// <summary>
        /// Sends the error event with the failure text, then strips "options" and "message" so they
        /// do not attach to the next event.
        /// </summary>
        private void AnalyticsFileUploadFailure(string error)
        {
            _petClaimsCaptureService.AnalyticsParameters["message"] = error;
            _analyticsService.TrackEvent("pet_claim_upload_document_error", _petClaimsCaptureService.AnalyticsParameters);
            _petClaimsCaptureService.AnalyticsParameters.Remove("options");
            _petClaimsCaptureService.AnalyticsParameters.Remove("message");
        }

        private async Task GoBack()
        {
            await _navigationService.GoBackAsync();
        }
    }
}
