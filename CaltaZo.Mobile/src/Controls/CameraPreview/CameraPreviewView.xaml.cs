/*
 * Page code-behind that hands each photo from the camera view to the callback held by its bound
 * view model, along with the page's own navigation service. It expects the BindingContext to be a
 * CameraPreviewViewModel and the captured image to be a StreamImageSource.
 */
using Prism.Navigation;
using Serilog;
using System;
using System.Diagnostics.CodeAnalysis;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls.CameraPreview
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CameraPreviewView : ContentPage
    {
        readonly INavigationService _navigationService;

        public CameraPreviewView(INavigationService navigationService)
        {
            _navigationService = navigationService;
            InitializeComponent();
        }

        void CameraView_OnMediaCaptured(object sender, MediaCapturedEventArgs e)
        {
            // This cast sits outside the try, so a BindingContext of another type throws out of
            // the handler.
            var model = (CameraPreviewViewModel)BindingContext;

            try
            {
                // The returned task is not awaited, so only exceptions raised before the
                // callback's first await reach the catch; a null callback is skipped.
                model.ImageReceivedCommand?.Invoke(_navigationService, (StreamImageSource)e.Image);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Unable to Submit image to scan for license disk");
            }
        }
    }
}
