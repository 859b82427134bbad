/*
 * Builds a date picker or a time picker inside a labelled form field, bound two-way to the data
 * model entry at the control's model path. GetView reads the metadata type. Date selects the date
 * picker, whose bounds come from data model paths when those hold values and otherwise from fixed
 * metadata dates. Any other type selects the time picker. The built field is stored so that
 * IsValid can write error text into it, which means GetView has to run before IsValid.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Framework.Extensions;
using CaltaZo.Mobile.Resources;
using CaltaZo.Mobile.Services.ServiceHelpers;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    public class DateTimeControl : FlowControlBase
    {
        /// <summary>
        /// Assigned by GetView and read by IsValid, so it stays null until a view has been built.
        /// </summary>
        FormField _formField;
        public DateTimeControl(IEnumerable<System.Type> validatorTypes) : base(validatorTypes)
        {
        }

        public override async Task<View> GetView(ServiceProvider services, ICommand command = null, bool isGoingBack = false)
        {
            // Metadata is cast straight to a JObject, so a metadata object of any other runtime
            // type throws an InvalidCastException here.
            var metaData = ((Newtonsoft.Json.Linq.JObject)_controlDefinition.Metadata).ToObject<DateTimeControlMetaData>();
            _formField = metaData.Type == ScreenDriver.Xamarin.Models.Enums.DateTimeType.Date ?
                    GetDatePicker(metaData) :
                    GetTimePicker();
            // No real asynchronous work happens here; awaiting a completed task only satisfies the
            // async signature.
            await Task.CompletedTask;
            return _formField;
        }

        FormField GetTimePicker()
        {
            TimePicker timePicker = new TimePicker()
            {
                Style = (Style)BaseStyleResourceDictionary["OUTTimePicker"],
                BindingContext = _dataModel,
                AutomationId = _controlDefinition.Label
            };
            // The model value passes through TimeSpanToDateTimeConverter in both directions of the
            // two-way TimeProperty binding.
            timePicker.SetBinding(TimePicker.TimeProperty, GetBinding(_controlDefinition.ModelPath).WithConverter(new Converters.TimeSpanToDateTimeConverter()));
            timePicker.Effects.Add(Effect.Resolve("CaltaZo.Mobile.PickerOutlineEffect"));
            return GetFormField(_controlDefinition.Label, timePicker);
        }

        FormField GetDatePicker(DateTimeControlMetaData metaData)
        {
            // A value stored at MaximumDatePath overrides the fixed metadata maximum. The unboxing
            // cast requires that stored value to be a DateTime.
            var innerMaximumDate = _dataModel.KeyExistsWithValue(metaData.MaximumDatePath) ?
                (System.DateTime)_dataModel[metaData.MaximumDatePath] :
                metaData.MaximumDate;
            // The minimum is resolved the same way: a data model value at MinimumDatePath wins
            // over MinimumDate.
            var innerMinimumDate = _dataModel.KeyExistsWithValue(metaData.MinimumDatePath) ?
                (System.DateTime)_dataModel[metaData.MinimumDatePath] :
                metaData.MinimumDate;

            DatePicker datePicker = new DatePicker()
            {
                Style = (Style)BaseStyleResourceDictionary["DatePickerDefault"],
                BindingContext = _dataModel,
                AutomationId = _controlDefinition.Label,
            };

            datePicker.Effects.Add(Effect.Resolve("CaltaZo.Mobile.PickerOutlineEffect"));

            // The configured minimum is applied only when it is later than the picker's own
            // default minimum, so an earlier date leaves the default in place.
            if (innerMinimumDate > datePicker.MinimumDate)
            {
                datePicker.MinimumDate = innerMinimumDate;
            }

            if (innerMaximumDate > datePicker.MinimumDate)
            {
                datePicker.MaximumDate = innerMaximumDate;
            }
            datePicker.SetBinding(DatePicker.DateProperty, GetBinding(_controlDefinition.ModelPath));
            // An empty model entry is filled with today's date, so the picker starts on today and
            // IsValid finds a value.
            if (!_dataModel.KeyExistsWithValue(_controlDefinition.ModelPath))
                _dataModel[_controlDefinition.ModelPath] = System.DateTime.Today;
            return GetFormField(_controlDefinition.Label, datePicker);
        }

        public override bool IsValid()
        {
            // A missing or empty model entry is validated as null, so a required-style validator
            // can report it.
            _formField.ErrorText = Validate(_dataModel.KeyExistsWithValue(_controlDefinition.ModelPath) ? _dataModel[_controlDefinition.ModelPath] : null);
            return string.IsNullOrEmpty(_formField.ErrorText);
        }
    }
}
