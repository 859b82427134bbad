/*
 * Lets the user pick a dialing prefix and type a mobile number, keeping the MobilePrefix string
 * and the SelectedIndex in step. MobilePrefix holds the value. The SelectedIndex getter looks that
 * key up in ItemsSource and the setter writes a key back, while the propertyChanged callback turns
 * a new prefix into an index.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [ExcludeFromCodeCoverage]
    public partial class PhoneControl : ContentView
    {
        public static readonly BindableProperty MobilePrefixProperty = BindableProperty.Create(
            propertyName: "MobilePrefix",
            defaultValue: "27",
            returnType: typeof(string),
            declaringType: typeof(PhoneControl),
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (bindable, value, newValue) =>
            {
                // This check also ends the round trip when the SelectedIndex setter writes the
                // same key back.
                if (newValue == null || newValue.Equals(value)) return;

                // First throws if no item has the new key; with the full list, "264" gives index
                // 1.
                if (bindable is PhoneControl control)
                    control.SelectedIndex = control.ItemsSource.IndexOf(control.ItemsSource.First(x => x.Key.Equals(newValue)));
            });

        public static readonly BindableProperty MobileNumberProperty = BindableProperty.Create(
            propertyName: "MobileNumber",
            defaultValue: string.Empty,
            returnType: typeof(string),
            declaringType: typeof(PhoneControl),
            defaultBindingMode: BindingMode.TwoWay);

        public string MobilePrefix
        {
            get => (string)GetValue(MobilePrefixProperty);
            set => SetValue(MobilePrefixProperty, value);
        }

        public string MobileNumber
        {
            get => (string)GetValue(MobileNumberProperty);
            set => SetValue(MobileNumberProperty, value);
        }

        public int SelectedIndex
        {
            get
            {
                var mobilePrefix = (string)GetValue(MobilePrefixProperty);

                // An empty prefix is replaced by the first key and reported as 0; a prefix that is
                // not in the list yields -1.
                if (string.IsNullOrEmpty(mobilePrefix))
                {
                    SetValue(MobilePrefixProperty, ItemsSource[0]?.Key);

                    return 0;
                }

                return ItemsSource.FindIndex(c => c.Key == mobilePrefix);
            }
            set
            {
                // A value of -1 or an index past the end of the list throws here.
                SetValue(MobilePrefixProperty, ItemsSource[value]?.Key);
                OnPropertyChanged(nameof(this.SelectedIndex));
            }
        }

        public List<PickerSource> ItemsSource { get; set; }

        public PhoneControl() : this(false)
        {
        }

        /// <summary>
        /// Passing true keeps only "27"; the parameterless constructor passes false, so it offers
        /// both prefixes.
        /// </summary>
        public PhoneControl(bool useDefaultPrefix)
        {
            PopulateMobilePrefixes(useDefaultPrefix);

            InitializeComponent();

            // Their bindings then read this control's own properties rather than an inherited
            // context.
            CountryCodePicker.BindingContext = this;
            MobileNumberEntry.BindingContext = this;
        }

        void PopulateMobilePrefixes(bool onlyLocalPrefix)
        {
            ItemsSource = new List<PickerSource>
            {
                new PickerSource { Key = "27", DisplayValue = string.Format("+{0}", "27") }
            };

            if (!onlyLocalPrefix)
                ItemsSource.Add(new PickerSource { Key = "264", DisplayValue = string.Format("+{0}", "264") });
        }
    }
}
