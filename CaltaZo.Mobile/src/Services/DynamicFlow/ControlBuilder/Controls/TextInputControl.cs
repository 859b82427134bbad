/*
 * Builds a text entry for a dynamic flow form. It is either a plain Entry or a currency row with
 * an "R" label and a numeric keyboard, wrapped in a FormField. When a ModelPath is set, the entry
 * is two-way bound to the shared data model and may be prefilled with the stored email address.
 * Every text change is then reformatted and revalidated. GetView sets the _entry and _formField
 * fields that IsValid later reads, so IsValid reports true until GetView has run.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Effects;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Services.ServiceHelpers;
using CaltaZo.Mobile.Services.Settings;
using ScreenDriver.Xamarin.Models.Enums;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using XF.Material.Forms.UI;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    public class TextInputControl : FlowControlBase
    {
        /// <summary>
        /// The next two fields stay null until GetView assigns them.
        /// </summary>
        private FormField _formField;
        private Entry _entry;
        private readonly ILocalAppSettings _localAppSettings;

        public TextInputControl(IEnumerable<Type> validatorTypes, ILocalAppSettings localAppSettings)
            : base(validatorTypes)
        {
            _localAppSettings = localAppSettings;
        }

        public override async Task<View> GetView(ServiceProvider services, ICommand command = null, bool isGoingBack = false)
        {
            var textInputMetadata = GetMetadata<TextInputControlMetadata>();
            var isCurrency = textInputMetadata.IsCurrency;
            var layout = new StackLayout();

            // The currency layout puts the label and entry side by side. The plain entry instead
            // gets a -5 left margin.
            if (isCurrency)
            {
                _entry = new Entry
                {
                    Placeholder = _controlDefinition.Placeholder,
                    Margin = new Thickness(0, -10, 0, 10),
                    TextColor = (Color)BaseStyleResourceDictionary["SecondaryDarker"],
                    PlaceholderColor = (Color)BaseStyleResourceDictionary["TertiaryLight"],
                    AutomationId = _controlDefinition.Label,
                    Keyboard = Keyboard.Numeric
                };

                var currencyLabel = new Label
                {
                    Text = "R",
                    VerticalTextAlignment = TextAlignment.End,
                    Margin = new Thickness(0, 0, 0, 8),
                    Style = (Style)BaseStyleResourceDictionary["RegularTertiaryBold"]
                };

                // On Android the "R" label is centred and given a smaller bottom margin.
                if (Device.RuntimePlatform == Device.Android)
                {
                    currencyLabel.VerticalTextAlignment = TextAlignment.Center;
                    currencyLabel.Margin = new Thickness(0, 0, 0, 4);
                }

                layout.Children.Add(currencyLabel);
                layout.Children.Add(_entry);
                layout.Orientation = StackOrientation.Horizontal;
                _entry.Effects.Add(new EntryDisabledTextColourEffect());

                _formField = GetFormField(_controlDefinition.Label, layout);
            }
            else
            {
                _entry = new Entry
                {
                    Placeholder = _controlDefinition.Placeholder,
                    Margin = new Thickness(-5, -10, 0, 10),
                    TextColor = (Color)BaseStyleResourceDictionary["SecondaryDarker"],
                    PlaceholderColor = (Color)BaseStyleResourceDictionary["TertiaryLight"],
                    AutomationId = _controlDefinition.Label
                };
                _entry.Effects.Add(new EntryDisabledTextColourEffect());

                _formField = GetFormField(_controlDefinition.Label, _entry);
            }

            if (_controlDefinition.ModelPath != null)
            {
                // Prefill happens only when PrePopulate is set, the model value is an empty string
                // and the data source is local storage. Whatever the field, the value written is
                // the stored email address.
                if (_controlDefinition.PrePopulate && _dataModel.ValueIsEmptyString(_controlDefinition.ModelPath) &&
                    _controlDefinition.DataSource == DataSource.Localstorage)
                {
                    _dataModel[_controlDefinition.ModelPath] = _localAppSettings.EmailAddress;
                }

                var descriptionBoundText = GetBinding(_controlDefinition.ModelPath, BindingMode.TwoWay);
                _entry.SetBinding(Entry.TextProperty, descriptionBoundText);

                // Assigning _entry.Text raises TextChanged again. The loop stops once the
                // formatted text equals the current text, because an unchanged value raises no
                // event.
                _entry.TextChanged += (sender, args) =>
                {
                    if (isCurrency)
                    {
                        _entry.Text = SetCurrencyFormat(args.NewTextValue);
                    }
                    else
                    {
                        _entry.Text = GetFormattedText(args.NewTextValue);
                    }

                    // The error text is refreshed on every change, so a message clears as soon as
                    // the text becomes valid.
                    _formField.ErrorText = Validate(_entry.Text);
                };
            }

            await Task.CompletedTask;
            return _formField;
        }

        /// <summary>
        /// Reads the input's digits as cents. For example, "12a3" keeps the digits "123" and gives
        /// "1.23". "5" is padded to "005" and gives "0.05". "00.07" becomes "7" after parsing and
        /// gives "0.07".
        /// </summary>
        public static string SetCurrencyFormat(string value)
        {
            try
            {
                // At most the first 19 characters are kept. A run of 19 nines still overflows
                // long, so it ends in the catch block.
                var formattedValue = value.Substring(0, value.Length < 19 ? value.Length : 19);
                var newValue = "";

                // \d* also matches empty runs between non-digits, but those add nothing to the
                // result.
                var regex = new Regex(@"\d*");

                var matches = regex.Matches(formattedValue);

                foreach (Match match in matches)
                {
                    newValue += match.Value;
                }

                // Parsing drops leading zeros. An empty digit string throws FormatException here
                // and the input is returned unchanged.
                newValue = long.Parse(newValue).ToString();

                if (newValue.Length < 3)
                {
                    // PadLeft adds spaces, which are then turned into zeros. This ensures at least
                    // one digit sits before the decimal point.
                    newValue = newValue.PadLeft(3);
                    newValue = newValue.Replace(" ", "0");
                }

                return newValue.Insert(newValue.Length - 2, ".");
            }
            catch (Exception ex)
            {
                // A null input also ends here, through Substring, and null is returned.
                Serilog.Log.Error(ex, $"Error while formatting currency entry");
                return value;
            }
        }

        /// <summary>
        /// Revalidates the current text and shows the result. A null _formField means GetView has
        /// not built the field yet.
        /// </summary>
        public override bool IsValid()
        {
            if (_formField != null)
            {
                _formField.ErrorText = Validate(_entry.Text);
                return string.IsNullOrEmpty(_formField.ErrorText);
            }
            return true;
        }
    }
}
