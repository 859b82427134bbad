/*
 * A two-choice view that keeps its selection as the string "true", "false" or empty in a two-way
 * bindable property, with bindable button captions and an optional command for each choice.
 * Clicking a button sets the selection and then runs that choice's command, but only when the
 * selection actually changes, so tapping the already chosen button again does nothing.
 */
using CaltaZo.Mobile.Controls;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    [ExcludeFromCodeCoverage]
    public partial class YesNoControl : ContentView
    {
        public YesNoControl()
        {
            InitializeComponent();
        }

        public static readonly BindableProperty YesTextProperty =
            BindableProperty.Create(
                nameof(YesText), typeof(string), typeof(YesNoControl), "Yes", BindingMode.OneWay)
            ;

        public static readonly BindableProperty NoTextProperty =
            BindableProperty.Create(
                nameof(NoText), typeof(string), typeof(YesNoControl), "No", BindingMode.OneWay)
            ;

        /// <summary>
        /// The selection is text, not a bool: the handlers compare against the exact lowercase
        /// strings "true" and "false", and the empty default matches neither, so the first tap on
        /// either button always goes through.
        /// </summary>
        public static readonly BindableProperty IsYesProperty =
            BindableProperty.Create(
                nameof(IsYes), typeof(string), typeof(YesNoControl), "", BindingMode.TwoWay)
            ;

        public static readonly BindableProperty YesCommandProperty =
            BindableProperty.Create(nameof(YesCommand), typeof(ICommand), typeof(Grid), null, BindingMode.OneWay);

        public static readonly BindableProperty NoCommandProperty =
            BindableProperty.Create(nameof(NoCommand), typeof(ICommand), typeof(Grid), null, BindingMode.OneWay);

        public string YesText
        {
            get => (string)GetValue(YesTextProperty);
            set => SetValue(YesTextProperty, value);
        }

        public string NoText
        {
            get => (string)GetValue(NoTextProperty);
            set => SetValue(NoTextProperty, value);
        }

        public string IsYes
        {
            get => (string)GetValue(IsYesProperty);
            set => SetValue(IsYesProperty, value);
        }

        public ICommand YesCommand
        {
            get => (ICommand)GetValue(YesCommandProperty);
            set => SetValue(YesCommandProperty, value);
        }

        public ICommand NoCommand
        {
            get => (ICommand)GetValue(NoCommandProperty);
            set => SetValue(NoCommandProperty, value);
        }

        private void YesButton_OnClicked(object sender, System.EventArgs e)
        {
            if (IsYes != null && IsYes.Equals("true"))
            {
                return;
            }
            // The value is written before the command runs, so a two-way binding has already
            // pushed "true" to its source when YesCommand executes with a null parameter.
            IsYes = "true";
            YesCommand?.Execute(null);
        }

        private void NoButton_OnClicked(object sender, System.EventArgs e)
        {
            // Mirrors the Yes handler: only an existing "false" stops the write and NoCommand.
            if (IsYes != null && IsYes.Equals("false"))
            {
                return;
            }
            IsYes = "false";
            NoCommand?.Execute(null);
        }
    }
}
