/*
 * Shows the fields of a selected search result as read-only views and opens a search page when the
 * first view is tapped. Every display-field builder shares one private dictionary, which is filled
 * from the value stored under the control's model path. The search page gets SubmitResult as a
 * callback, which merges the chosen result into that dictionary and stores it back under the model
 * path. IsValid then checks that stored value and shows the message on the first field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.ServiceHelpers;
using Prism.Navigation;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    public class SearchControl : FlowControlBase
    {
        private readonly IControlBuilderLocator _controlBuilderLocator;
        /// <summary>
        /// The one dictionary handed to every display-field builder, and the object SubmitResult
        /// writes back to the data model.
        /// </summary>
        private readonly ObservableDictionary<string, object> _controlDatamodel;
        private FormField _validationFormField;

        public SearchControl(IEnumerable<Type> validatorTypes, IControlBuilderLocator controlBuilderLocator) : base(
            validatorTypes)
        {
            _controlBuilderLocator = controlBuilderLocator;
            _controlDatamodel = new ObservableDictionary<string, object>();
        }
    
        public override async Task<View> GetView(ServiceProvider services, ICommand command = null, bool isGoingBack = false)
        {
            var metadata = GetMetadata<SearchControlMetadata>();
            var container = new StackLayout();

            foreach (var c in metadata.DisplayFields)
            {
                // Merges the stored value, converted by ObjectToDictionary, before each display
                // field is built, so builders see a previously chosen result.
                if (_dataModel.KeyExistsWithValue(_controlDefinition.ModelPath))
                {
                    _controlDatamodel.JoinDictionary(ObjectToDictionary(_dataModel[_controlDefinition.ModelPath]));
                }

                var builder = _controlBuilderLocator.GetBuilder(c, _controlDatamodel);
                var view = await builder.GetView(services);
                // All display fields start disabled; only the first is re-enabled below, so it can
                // take taps.
                view.IsEnabled = false;
                container.Children.Add(view);
            }

            foreach (var child in container.Children)
            {
                if (child is FormField controlView)
                {
                    controlView.LabelTextColor = (Color)BaseStyleResourceDictionary["TertiaryLight"];
                }
            }

            // First() throws on an empty container, so the metadata must list at least one display
            // field.
            var fieldOverlay = container.Children.First();
            fieldOverlay.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new AsyncCommand(async () => await ShowSearchPage(services, metadata))
            });
            // The form field is enabled so it can take the tap, while its inner Entry stays
            // disabled so no text can be typed. It gets a chevron icon and becomes the field where
            // IsValid shows errors.
            if (fieldOverlay is FormField fieldView)
            {
                fieldView.IsEnabled = true;
                if (fieldView.Content is Entry text)
                {
                    text.IsEnabled = false;
                    text.PlaceholderColor = (Color)BaseStyleResourceDictionary["SecondaryDarker"];
                }

                fieldView.IconImageSource = "icon_chevron_right";
                _validationFormField = fieldView;
            }

            return container;
        }

        /// <summary>
        /// Hands the search settings from metadata, and SubmitResult as a Func callback, to the
        /// SearchView page as navigation parameters.
        /// </summary>
        private Task ShowSearchPage(ServiceProvider services, SearchControlMetadata metadata)
        {
            var parameters = new NavigationParameters
            {
                { "SearchResultDisplayProperty", metadata.SearchResultDisplayProperty },
                { "ResultantType", metadata.SearchResultType },
                { "Query", metadata.Query },
                { "SearchUrl", metadata.SearchURL },
                { "SubmitResult", (Func<object, bool>)SubmitResult },
                { "PageTitle", metadata.PageTitle },
                { "SecondaryTitle", metadata.SecondaryTitle },
                { "TertiaryTitle", metadata.TertiaryTitle },
                { "FormFieldTitle", metadata.FormFieldTitle }
            };

            return services.NavigationService.NavigateAsync("NavigationPage/SearchView", parameters, true, false);
        }

        /// <summary>
        /// Merges the picked result into the shared dictionary and stores that dictionary under the
        /// model path; it always reports success.
        /// </summary>
        private bool SubmitResult(object result)
        {
            _controlDatamodel.JoinDictionary(ObjectToDictionary(result));

            _dataModel[_controlDefinition.ModelPath] = _controlDatamodel;
            return true;
        }

        /// <summary>
        /// With no form field to show an error on, the control counts as valid. Otherwise the
        /// validation message becomes the field's error text, and an empty or null message means
        /// valid.
        /// </summary>
        public override bool IsValid()
        {
            if (_validationFormField is null)
                return true;

            _validationFormField.ErrorText = Validate(_dataModel[_controlDefinition.ModelPath]);
            return string.IsNullOrEmpty(_validationFormField.ErrorText);
        }
    }
}
