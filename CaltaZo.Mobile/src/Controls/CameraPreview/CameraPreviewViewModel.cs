/*
 * View model for the camera page. Navigation parameters supply the callback for captured images,
 * the scan button label and whether the overlay shows. ScanCommand fires the camera shutter, and
 * the photo comes back through the page's MediaCaptured handler, which invokes
 * ImageReceivedCommand. ToggleFlashCommand switches between torch and off and keeps the flash icon
 * in step. Sending the app to the background navigates away from the page.
 */
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using Prism.AppModel;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.CameraPreview
{
    public sealed class CameraPreviewViewModel : BaseViewModel, IInitialize, IApplicationLifecycleAware
    {
        readonly INavigationService _navigationService;

        /// <summary>
        /// Set in Initialize from the "ImageReceivedCommand" navigation parameter; the page invokes
        /// it with its navigation service and the captured image.
        /// </summary>
        Func<INavigationService, StreamImageSource, Task> _imageReceiveCommand;

        public Func<INavigationService, StreamImageSource, Task> ImageReceivedCommand
        {
            get => _imageReceiveCommand;
            set => SetProperty(ref _imageReceiveCommand, value);
        }

        string _buttonName;
        CameraFlashMode _cameraFlashMode;
        ImageSource _flashImageSource;
        bool _showOverlay;

        public ICommand ScanCommand { get; private set; }
        public ICommand ToggleFlashCommand { get; }

        public CameraFlashMode CameraFlashMode
        {
            get => _cameraFlashMode;
            set => SetProperty(ref _cameraFlashMode, value);
        }

        public ImageSource FlashImageSource
        {
            get => _flashImageSource;
            set => SetProperty(ref _flashImageSource, value);
        }

        public bool ShowOverlay
        {
            get => _showOverlay;
            set => SetProperty(ref _showOverlay, value);
        }

        public string ButtonName
        {
            get => _buttonName;
            set => SetProperty(ref _buttonName, value);
        }

        public CameraPreviewViewModel(IPopupNavigation popupNavigation, INavigationService navigationService) : base(popupNavigation)
        {
            _navigationService = navigationService;

            // The command parameter is the CameraView itself, so the binding must pass the camera
            // control and not a value.
            ScanCommand = new AsyncCommand<CameraView>(async cameraPreview => await OnScanAsync(cameraPreview));

            ToggleFlashCommand = new Command(() =>
            {
                // Any mode other than Off, such as Torch or On, counts as lit and switches to Off.
                if (CameraFlashMode == Xamarin.CommunityToolkit.UI.Views.CameraFlashMode.Off)
                {
                    CameraFlashMode = Xamarin.CommunityToolkit.UI.Views.CameraFlashMode.Torch;
                    FlashImageSource = ImageSource.FromFile("icon_flash_on");
                }
                else
                {
                    CameraFlashMode = Xamarin.CommunityToolkit.UI.Views.CameraFlashMode.Off;
                    FlashImageSource = ImageSource.FromFile("icon_flash_off");
                }
            });

            // Starts unlit with the matching icon, so the first toggle turns the torch on.
            CameraFlashMode = Xamarin.CommunityToolkit.UI.Views.CameraFlashMode.Off;
            FlashImageSource = ImageSource.FromFile("icon_flash_off");
        }

        public void Initialize(INavigationParameters parameters)
        {
            // The overlay defaults to shown; an explicit boolean "ShowOverlay" parameter overrides
            // it below.
            ShowOverlay = true;

            ImageReceivedCommand = parameters.GetValue<Func<INavigationService, StreamImageSource, Task>>("ImageReceivedCommand");

            // The label falls back to "SCAN" when the caller passes no "ButtonName" parameter.
            ButtonName = parameters.TryGetValue("ButtonName", out string buttonValue) ? parameters.GetValue<string>("ButtonName") : "SCAN";

            if (parameters.TryGetValue("ShowOverlay", out bool showOverlay))
            {
                ShowOverlay = showOverlay;
            }
        }

        async Task OnScanAsync(CameraView cameraPreview)
        {
            try
            {
                // Shutter only starts the capture, and the image arrives later through the view's
                // MediaCaptured event, so failures while processing it are not caught here.
                cameraPreview.Shutter();
            }
            catch (Exception e)
            {
                Log.Error(e, "Unable to scan license disk");
                await _navigationService.ShowErrorAsync("Vehicle Inspection", "Unable to scan.", "An error occurred trying to scan the barcode. Please try again.", PageBehaviour.Pop);
            }
        }

        public void OnResume()
        {
        }

        /// <summary>
        /// async void lets the lifecycle hook return at once, so the caller does not wait for the
        /// back navigation to finish.
        /// </summary>
        public async void OnSleep()
        {
            await _navigationService.GoBackAsync();
        }
    }

    /// <summary>
    /// Wraps a captured image as raw bytes; the constructor stores the array reference it is given
    /// without copying it.
    /// </summary>
    public class ImageCapturedEventArgs : EventArgs
    {
        public byte[] Image { get; }
        public ImageCapturedEventArgs(byte[] image)
        {
            Image = image;
        }
    }
}
