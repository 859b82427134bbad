using CaltaZo.Mobile.Helpers.Resources;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls.HelpAtOUT
{
    /// <summary>
    /// Represents a button with a rounded square shape containing an image.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SquaredImageButton : StackLayout
    {
        /// <summary>
        /// The BindableProperty for the text color extension.
        /// </summary>
        public static readonly BindableProperty TextColorExtensionProperty =
                            BindableProperty.Create("TextColorExtension",
            typeof(Color), typeof(SquaredImageButton), BaseStyleResourceHelper.GetResource<Color>("SecondaryDarker"));

        /// <summary>
        /// The BindableProperty for the background color extension.
        /// </summary>
        public static readonly BindableProperty BackgroundColorExtensionProperty =
                            BindableProperty.Create("BackgroundColorExtension",
            typeof(Color), typeof(SquaredImageButton), Color.White);

        /// <summary>
        /// The BindableProperty for the text.
        /// </summary>
        public static readonly BindableProperty TextProperty =
        BindableProperty.Create("Text",
        typeof(string), typeof(SquaredImageButton), null);

        /// <summary>
        /// The BindableProperty for the command to be executed on click.
        /// </summary>
        public static readonly BindableProperty CommandProperty =
                            BindableProperty.Create("Command", typeof(ICommand), typeof(SquaredImageButton), null);

        /// <summary>
        /// The BindableProperty for the image source.
        /// </summary>
        public static readonly BindableProperty ImageSourceProperty =
                            BindableProperty.Create("ImageSource", typeof(ImageSource), typeof(SquaredImageButton), null);

        /// <summary>
        /// Initializes a new instance of the <see cref="SquaredImageButton"/> class.
        /// </summary>
        public SquaredImageButton()
        {
            // The XAML bindings use x:Reference this rather than BindingContext, so they read this
            // control's own properties while the page's view model can still be inherited as the
            // BindingContext.
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the color of the squared image button text.
        /// </summary>
        public Color TextColorExtension
        {
            // The default colour is looked up once, when the type is first initialised, and is
            // shared by every instance. The Label sets this colour directly, which overrides the
            // text colour from its style.
            get => (Color)GetValue(TextColorExtensionProperty);
            // Setting through SetValue raises the property change that the XAML binding listens
            // for. A plain field would leave the caption unchanged.
            set => SetValue(TextColorExtensionProperty, value);
        }

        /// <summary>
        /// Gets or sets the background color of the squared image button.
        /// </summary>
        public Color BackgroundColorExtension
        {
            get => (Color)GetValue(BackgroundColorExtensionProperty);
            set => SetValue(BackgroundColorExtensionProperty, value);
        }

        /// <summary>
        /// Gets or sets the text of the squared image button.
        /// </summary>
        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>
        /// Gets or sets the command to be executed on button click.
        /// </summary>
        public ICommand Command
        {
            // The tap is recognised on the outer layout, so the 10 units of padding around the
            // card also respond.
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        /// <summary>
        /// Gets or sets the source of the image in the squared image button.
        /// </summary>
        public ImageSource ImageSource
        {
            get => (ImageSource)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }
    }
}
