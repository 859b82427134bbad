/*
 * View model for a barcode scanning screen that only decodes PDF417 codes. The caller passes
 * header text and two callback commands as navigation parameters; Initialize stores them and
 * switches scanning and analysis on. A decoded result, a cancel, or the app going to sleep
 * switches both flags off before the matching callback runs, so the scanner is stopped before the
 * caller reacts.
 */
using CaltaZo.Mobile.Framework.Base;
using Prism.AppModel;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Forms;
using ZXing;
using ZXing.Mobile;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.BarcodeScanner
{
    public class ScannerViewModel : BaseViewModel, IInitialize, IApplicationLifecycleAware
    {
        public ScannerViewModel(
            IPopupNavigation popupNavigation
            ) : base(popupNavigation)
        {
            // The view binds these two commands to the scanner's result and cancel actions; they
            // forward to the callbacks set in Initialize.
            ProcessResultCommand = new Command<Result>(ProcessResult);
            CancelCommand = new Command(Cancel);
        }

        private string _topText;
        private ICommand _cancelCommand;
        private ICommand _processResultCommand;
        private bool _isScanning;
        private bool _isAnalyzing;
        private MobileBarcodeScanningOptions _options;

        public ICommand ProcessResultCommand
        {
            get => _processResultCommand;
            set => SetProperty(ref _processResultCommand, value);
        }

        public ICommand CancelCommand
        {
            get => _cancelCommand;
            set => SetProperty(ref _cancelCommand, value);
        }

        public bool IsScanning
        {
            get => _isScanning;
            set
            {
                try
                {
                    SetProperty(ref _isScanning, value);
                }
                catch { }
            }
        }

        public bool IsAnalyzing
        {
            get => _isAnalyzing;
            set => SetProperty(ref _isAnalyzing, value);
        }

        public string TopText
        {
            get => _topText;
            set => SetProperty(ref _topText, value);
        }

        public MobileBarcodeScanningOptions Options
        {
            get

            {
                // Built lazily on first read and then reused, so later reads return the same
                // options object.
                if (_options == null)
                {
                    _options = MobileBarcodeScanningOptions.Default;
                    // Limits decoding to PDF_417, so codes in any other format are not reported as
                    // results.
                    _options.PossibleFormats = new[] { BarcodeFormat.PDF_417 };
                }
                return _options;
            }
        }

        public ICommand OnResultReceivedCommand { get; set; }
        public ICommand OnCancelCommand { get; set; }

        public void Initialize(INavigationParameters parameters)
        {
            // Parameter keys are the property names, so the caller must use these exact strings.
            TopText = parameters.GetValue<string>(nameof(TopText));
            OnResultReceivedCommand = parameters.GetValue<ICommand>(nameof(OnResultReceivedCommand));
            OnCancelCommand = parameters.GetValue<ICommand>(nameof(OnCancelCommand));


            IsScanning = true;
            IsAnalyzing = true;
        }

        private void ProcessResult(Result result)
        {
            IsScanning = false;
            IsAnalyzing = false;

            // The callback receives only the decoded text, not the full Result; with no callback
            // set, nothing further happens.
            OnResultReceivedCommand?.Execute(result.Text);
        }
        private void Cancel()
        {
            IsScanning = false;
            IsAnalyzing = false;

            OnCancelCommand?.Execute(null);
        }

        public void OnResume()
        {
        }

        public void OnSleep()
        {
            // Sleep is handled as a cancel, so the caller's cancel callback runs. OnResume is
            // empty, so scanning is not restarted on return.
            Cancel();
        }
    }
}
