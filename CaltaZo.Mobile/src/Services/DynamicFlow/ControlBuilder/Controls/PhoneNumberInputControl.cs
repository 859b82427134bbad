/*
 * Builds a form field for a mobile number and its prefix, binding both parts two-way to model
 * paths named in the metadata. Before binding, empty model values may be filled from the user's
 * profile, and the prefix falls back to the control's own value. Each change of the number
 * revalidates it and shows the error on the field. IsValid runs the same check and reports valid
 * until the view exists.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Services.ServiceHelpers;
using Newtonsoft.Json;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using Serilog;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using CaltaZo.Mobile.Services.User;
using System.ComponentModel;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{

    public class PhoneNumberInputControl : FlowControlBase
    {
        private PhoneControl _phoneControl;
        private FormField _formField;
        private readonly UserService _userService;

        public PhoneNumberInputControl(IEnumerable<Type> validatorTypes, UserService userService) : base(validatorTypes)
        {
            _userService = userService;
        }

        public override async Task<View> GetView(ServiceProvider services, ICommand command = null, bool isGoingBack = false)
        {
            // Metadata is deserialized from its JSON text on every build.
            var metadata = JsonConvert.DeserializeObject<PhoneInputControlMetadata>(_controlDefinition.Metadata.ToString());

            _phoneControl = new PhoneControl(metadata.SelectDefaultPrefix);
            _formField = GetFormField("Cellphone number", _phoneControl);

            // The profile number is written only when prefill is on and the model value is an
            // empty string, so a number entered earlier is kept.
            if (_controlDefinition.PrePopulate && _dataModel.ValueIsEmptyString(metadata.NumberModelPath))
            {
                _dataModel[metadata.NumberModelPath] = _userService.MobileNumber;
            }

            // When the prefix is not prefilled from the profile, the control's own prefix is
            // written to the model, unless the model already holds a prefix.
            if (_controlDefinition.PrePopulate && (_dataModel.ValueIsEmptyString(metadata.PrefixModelPath) && !string.IsNullOrEmpty(_userService.MobilePrefix)))
            {
                _dataModel[metadata.PrefixModelPath] = _userService.MobilePrefix;
            }
            else if (_dataModel.ValueIsEmptyString(metadata.PrefixModelPath))
            {
                _dataModel[metadata.PrefixModelPath] = _phoneControl.MobilePrefix;
            }

            // Bindings are set after the model is filled, so the control starts with those values;
            // TwoWay writes the user's edits back to the model.
            _phoneControl.SetBinding(PhoneControl.MobilePrefixProperty, GetBinding(metadata.PrefixModelPath, BindingMode.TwoWay));
            _phoneControl.SetBinding(PhoneControl.MobileNumberProperty, GetBinding(metadata.NumberModelPath, BindingMode.TwoWay));

            // Only number changes are revalidated here; the prefix is not checked.
            _phoneControl.PropertyChanged += delegate (object sender, PropertyChangedEventArgs args)
            {
                if (args.PropertyName == nameof(PhoneControl.MobileNumber))
                {
                    _formField.ErrorText = Validate(_phoneControl.MobileNumber);
                }
            };

            // Nothing is awaited; this line only satisfies the async signature.
            await Task.CompletedTask;

            return _formField;
        }
        
        /// <summary>
        /// Before GetView has built the field there is nothing to check, so it reports valid.
        /// </summary>
        public override bool IsValid()
        {
            if (_formField != null)
            {
                _formField.ErrorText = Validate(_phoneControl.MobileNumber);

                return string.IsNullOrEmpty(_formField.ErrorText);
            }

            return true;
        }
    }
}
