/*
 * Shared base for the flow controls. Initialize stores the control definition and the shared data
 * model, then uses reflection to build the validation and display-format attributes named by the
 * definition's validation instructions. Subclasses build their view in GetView, bind to data model
 * entries through GetBinding, and call Validate to get the first error message. The rest of the
 * class holds helpers for metadata, layout, cards, form fields and links. Initialize has to run
 * before GetView or Validate, because both read the definition and the data model.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.Extensions;
using CaltaZo.Mobile.Resources;
using CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Helpers;
using CaltaZo.Mobile.Services.ServiceHelpers;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    public abstract class FlowControlBase : IFlowControl
    {
        /// <summary>
        /// Filled by SetupModelAttributes in instruction order. Validate runs the attributes in
        /// that order.
        /// </summary>
        private List<ValidationAttribute> _validationAttributes;
        private DisplayFormatAttribute _displayFormatAttribute;

        /// <summary>
        /// Only types in this list can be instantiated as validators. They are matched by their
        /// full name.
        /// </summary>
        protected readonly IEnumerable<Type> _validatorTypes;
        protected ObservableDictionary<string, object> _dataModel;
        protected ControlDefinition _controlDefinition;
        protected readonly Resources.BaseStyleResourceDictionary BaseStyleResourceDictionary;

        protected FlowControlBase(IEnumerable<Type> validatorTypes)
        {
            _validatorTypes = validatorTypes;
            BaseStyleResourceDictionary = Resources.BaseStyleResourceProxy.Instance;
        }

        /// <summary>
        /// SetupModelAttributes runs on every call, so initializing again replaces the previous
        /// validators and display format.
        /// </summary>
        public void Initialize(ControlDefinition controlDefinition, ObservableDictionary<string, object> dataModel)
        {
            _controlDefinition = controlDefinition;
            _dataModel = dataModel;
            SetupModelAttributes();
        }

        /// <summary>
        /// Returns the first failing attribute's message, or an empty string when all pass. For
        /// example, with a required check followed by a length check, an empty value returns the
        /// required message and the length check never runs.
        /// </summary>
        protected string Validate(object value)
        {
            foreach (var validationAttribute in _validationAttributes)
            {
                // The context wraps the data model and names the model path as the member, so
                // attributes that inspect the context see the data model.
                var validationContext = new ValidationContext(_dataModel);
                validationContext.MemberName = _controlDefinition.ModelPath;
                var validationResult = validationAttribute.GetValidationResult(value, validationContext);

                if(validationResult != ValidationResult.Success)
                    return validationResult?.ErrorMessage ?? string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Without a display format attribute, the value's ToString is returned. With a
        /// DataFormatString of "{0:N2}", the value 3.5 becomes "3.50" in a culture that uses a dot
        /// as the decimal separator.
        /// </summary>
        protected string GetFormattedText(object value)
        {
            if (_displayFormatAttribute == null)
            {
                return value?.ToString();
            }

            // With ConvertEmptyStringToNull set, a null or empty value gives null before any
            // format string is applied.
            if (_displayFormatAttribute.ConvertEmptyStringToNull &&
                string.IsNullOrEmpty(value?.ToString()))
            {
                return null;
            }

            if (!string.IsNullOrEmpty(_displayFormatAttribute.DataFormatString))
            {
                return string.Format(_displayFormatAttribute.DataFormatString, value);
            }

            return value?.ToString();
        }

        public abstract Task<View> GetView(ServiceProvider services, ICommand? command = null, bool isGoingBack = false);

        public virtual bool IsValid()
        {
            return true;
        }

        /// <summary>
        /// Clears earlier results first. Instructions naming unlisted types are skipped. Attributes
        /// that are neither validation nor display-format attributes are dropped, and when several
        /// display-format attributes appear, the last one wins.
        /// </summary>
        private void SetupModelAttributes()
        {
            _validationAttributes = new List<ValidationAttribute>();
            _displayFormatAttribute = null;
            if (_controlDefinition.ValidationInstructions == null)
                return;

            foreach (var validationInstruction in _controlDefinition.ValidationInstructions)
            {
                var type = _validatorTypes.FirstOrDefault(x => x.FullName == validationInstruction.ValidatorType);
                if (type != null)
                {
                    var instance = GetAttributeInstance(type, validationInstruction.ConstructorArguments,
                      validationInstruction.NamedArguments);
                    if (instance is ValidationAttribute validationAttribute)
                    {
                        _validationAttributes.Add(validationAttribute);
                    }
                    else if(instance is DisplayFormatAttribute displayFormatAttribute)
                    {
                        _displayFormatAttribute = displayFormatAttribute;
                    }
                }
            }
        }

        private object GetAttributeInstance(Type attributeType, List<object> constructorArguments, Dictionary<string, object> namedArguments)
        {
            // Arguments are coerced on a fresh copy against every constructor whose parameter
            // count matches, so the last match decides the final types, e.g. a JSON long 5 becomes
            // int 5 for an int parameter.
            var adjustedArguments = constructorArguments;
            foreach (var constructorInfo in attributeType.GetTypeInfo().DeclaredConstructors)
            {
                var parameters = constructorInfo.GetParameters();
                if (parameters.Length != constructorArguments.Count)
                    continue;
                adjustedArguments = new List<object>(constructorArguments);
                AdjustConstructorParameterTypes(parameters, adjustedArguments);
            }
            //create the attribute
            var attributeInstance = Activator.CreateInstance(attributeType, adjustedArguments.ToArray());

            //set named arguments as properties
            foreach (var argument in namedArguments)
            {
                // Named arguments become property assignments. A missing or read-only property is
                // skipped, and each value is converted with ChangeType, so a JSON long 10 becomes
                // an int 10 for an int property.
                var propertyInfo = attributeInstance.GetType().GetRuntimeProperty(argument.Key);
                if (null != propertyInfo && propertyInfo.CanWrite)
                {
                    propertyInfo.SetValue(attributeInstance, Convert.ChangeType(argument.Value, propertyInfo.PropertyType), null);
                }
            }

            return attributeInstance;
        }

        /// <summary>
        /// Converts, in place, each argument whose runtime type differs from its parameter's type.
        /// For example, the string "5" becomes the int 5 for an int parameter.
        /// </summary>
        private void AdjustConstructorParameterTypes(System.Reflection.ParameterInfo[] parameters, List<object> arguments)
        {
            if (parameters.Length == arguments.Count)
            {
                for (int i = 0; i < parameters.Length; i++)
                {
                    if (parameters[i].ParameterType != arguments[i]?.GetType())
                    {
                        arguments[i] = Convert.ChangeType(arguments[i], parameters[i].ParameterType);
                    }
                }
            }
        }

        /// <summary>
        /// Uses an indexer path, so the key "claim.date" becomes the path "[claim.date]". The whole
        /// key is looked up as one dictionary entry rather than as nested properties. The binding
        /// is two-way unless a mode is passed.
        /// </summary>
        protected Binding GetBinding(string key, BindingMode mode = BindingMode.TwoWay)
        {
            return new Binding()
            {
                Path = "[" + key + "]",
                Mode = mode,
                Source = _dataModel
            };
        }

        /// <summary>
        /// A metadata object that already has type T is returned as is. Otherwise its text is
        /// parsed as JSON. A JSON error is logged and returns default, so callers can receive null.
        /// </summary>
        protected static T? GetMetadata<T>(object metadataObject)
        {
            if (metadataObject is T value)
            {
                return value;
            }
            else
            {
                try
                {
                    return JsonConvert.DeserializeObject<T>(metadataObject.ToString());
                }
                catch (Newtonsoft.Json.JsonException ex)
                {
                    Log.Error(ex, "Could not deserialize metadata of type {Type}", typeof(T));
                    return default;
                }
            }
        }

        protected T? GetMetadata<T>()
        {
            return GetMetadata<T>(_controlDefinition.Metadata);
        }

        /// <summary>
        /// A JObject is converted directly. Any other object contributes each public property under
        /// the ToCamel form of its name, so two names that convert to the same key make Add throw.
        /// </summary>
        public Dictionary<string, object?> ObjectToDictionary(object obj)
        {
            if (obj is Newtonsoft.Json.Linq.JObject jObject)
            {
                return jObject.ToObject<Dictionary<string, object?>>();
            }

            var dictionary = new Dictionary<string, object?>();

            foreach (var objectPropertyInfo in obj.GetType().GetProperties())
            {
                dictionary.Add(objectPropertyInfo.Name.ToCamel(), objectPropertyInfo.GetValue(obj));
            }

            return dictionary;
        }

        /// <summary>
        /// The Uri is built only when the tap command runs, so a malformed string throws on tap
        /// rather than here.
        /// </summary>
        public virtual TapGestureRecognizer OpenUriTapGestureRecognizer(string uri)
        {
            return new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1,
                Command = new AsyncCommand(() => Xamarin.Essentials.Launcher.OpenAsync(new Uri(uri)))
            };
        }

        protected StackLayout GetLayout()
        {
            return new StackLayout
            {
                Spacing = 7
            };
        }

        protected XF.Material.Forms.UI.MaterialCard GetMaterialCard(View content)
        {
            return new XF.Material.Forms.UI.MaterialCard
            {
                Content = content,
                Elevation = 5,
                HasShadow = false,
                CornerRadius = 10,
                Margin = new Thickness(30, 0, 30, 10)
            };
        }

        /// <summary>
        /// The 30-unit side margins match the horizontal margins used by GetMaterialCard.
        /// </summary>
        protected FormField GetFormField(string labelText, View content)
        {
            return new FormField()
            {
                LabelText = labelText,
                Content = content,
                OutlineColor = (Color)BaseStyleResourceDictionary["TertiaryLight"],
                Margin = new Thickness(30, 0, 30, 0)
            };
        }

        /// <summary>
        /// One auto-height row holds two auto-width columns: the symbol in column 0 and the text in
        /// column 1.
        /// </summary>
        protected Grid GetHorizontalLayout(View bulletSymbol, View textBlock)
        {
            var grid = new Grid();
            grid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
            //image
            grid.Children.Add(bulletSymbol, 0, 0);
            //label
            grid.Children.Add(textBlock, 1, 0);
            return grid;
        }
    }
}
