using System.Windows.Input;
using Prism.Mvvm;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Feedback
{
    /// <summary>
    /// One feedback phrase the user can tap on or off; the toggled ones go with the rating.
    /// </summary>
    public class CommentViewModel : BindableBase
    {
        private string _text;
        private bool _toggled;

        public CommentViewModel()
        {
            TappedCommand = new Command(() => Toggled = !Toggled);
        }

        public ICommand TappedCommand { get; }

        public string Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }

        public bool Toggled
        {
            get => _toggled;
            set => SetProperty(ref _toggled, value);
        }
    }
}
