using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Framework.Controls.Dialogs
{
    /// <summary>
    /// The popup shown over the page while work runs: a spinner and its message (none when the
    /// message is empty).
    /// </summary>
    public class LoadingDialog : PopupPage
    {
        public LoadingDialog(string message)
        {
            Message = message;
            BackgroundColor = Color.FromRgba(0, 0, 0, 0.5);

            Content = new Frame
            {
                HasShadow = false,
                CornerRadius = 10,
                Padding = 20,
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Content = new StackLayout
                {
                    Spacing = 10,
                    Children =
                    {
                        new ActivityIndicator { IsRunning = true, Color = Color.FromHex("#00A651") },
                        new Label
                        {
                            Text = message,
                            AutomationId = "lblLoadingMessage",
                            HorizontalTextAlignment = TextAlignment.Center,
                            IsVisible = !string.IsNullOrEmpty(message)
                        }
                    }
                }
            };
        }

        public string Message { get; }
    }
}
