/*
 * A Xamarin.Forms content view with bindable properties for display text, an icon URL, an image, a
 * command with a string parameter, and a captured image. When the captured image is set to a
 * non-null value, a property-changed callback clears the display text, icon URL and image, leaving
 * the captured image as the only shown value.
 */
using Xamarin.Forms;
using System.Windows.Input;

namespace CaltaZo.Mobile.Controls
{
    public partial class PhotoContentControl : ContentView
	{
		public static readonly BindableProperty DisplayTextProperty =
			BindableProperty.Create(nameof(DisplayText), typeof(string), typeof(PhotoContentControl), string.Empty);
		public static readonly BindableProperty IconUrlProperty =
			BindableProperty.Create(nameof(IconUrl), typeof(string), typeof(PhotoContentControl), string.Empty);
		public static readonly BindableProperty ImageSourceProperty =
			BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(PhotoContentControl), null);
		public static readonly BindableProperty CommandProperty =
			BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(PhotoContentControl), null);
		/// <summary>
		/// Typed as string rather than object, so this parameter holds only text, and it defaults
		/// to an empty string.
		/// </summary>
		public static readonly BindableProperty CommandParameterProperty =
			BindableProperty.Create(nameof(CommandParameter), typeof(string), typeof(PhotoContentControl), string.Empty);
		/// <summary>
		/// The null argument is the validation callback, so any value is accepted;
		/// CapturedImageSourceChanged runs after each change.
		/// </summary>
		public static readonly BindableProperty CapturedImageSourceProperty =
			BindableProperty.Create(nameof(CapturedImageSource), typeof(ImageSource), typeof(PhotoContentControl), null,
				BindingMode.OneWay, null, CapturedImageSourceChanged);

		public PhotoContentControl()
		{
			// Loads the XAML-defined layout for this view.
			InitializeComponent();
		}

        public string DisplayText
        {
            get { return (string)GetValue(DisplayTextProperty); }
            set { SetValue(DisplayTextProperty, value); }
        }

        public string IconUrl
        {
            get { return (string)GetValue(IconUrlProperty); }
            set { SetValue(IconUrlProperty, value); }
        }

        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

		public ICommand Command
		{
			get { return (ICommand)GetValue(CommandProperty); }
			set { SetValue(CommandProperty, value); }
		}

		public string CommandParameter
		{
			get { return (string)GetValue(CommandParameterProperty); }
			set { SetValue(CommandParameterProperty, value); }
		}

		static void CapturedImageSourceChanged(BindableObject bindable, object oldvalue, object newvalue)
		{
			// Setting the captured image back to null does nothing, so the cleared text, icon and
			// image stay empty until they are set again.
			if (newvalue != null)
			{
				// The cast holds because the property is registered on PhotoContentControl.
				var photoControl = (PhotoContentControl)bindable;
				photoControl.DisplayText = string.Empty;
				photoControl.IconUrl = string.Empty;
				photoControl.ImageSource = null;
			}
		}

		public ImageSource CapturedImageSource
		{
			get { return (ImageSource)GetValue(CapturedImageSourceProperty); }
			set { SetValue(CapturedImageSourceProperty, value); }
		}
	}
}
