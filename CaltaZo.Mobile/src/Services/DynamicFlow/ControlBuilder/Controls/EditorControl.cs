/*
 * Wraps a multi-line editor in a labelled form field and binds it two-way to the data model entry
 * at the model path. The text is validated on every change and again on IsValid. Without a model
 * path the editor is not bound and has no change validation, but IsValid still checks its current
 * text.
 */
using CaltaZo.Mobile.Controls;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    public class EditorControl : FlowControlBase
    {
        private FormField _formField;
        private Editor _editor;

        public EditorControl(IEnumerable<System.Type> validatorTypes) : base(validatorTypes)
        {
        }

        public override Task<View> GetView(Services.ServiceHelpers.ServiceProvider services, ICommand command = null, bool isGoingBack = false)
        {
            _editor = new TransparentEditor
            {
                HeightRequest = ControlStyles.EditorHeight,
                AutomationId = _controlDefinition.Label,
                Placeholder = _controlDefinition.Placeholder
            };

            _formField = GetFormField(_controlDefinition.Label, _editor);

            // Both the binding and the live validation depend on a model path, so an editor
            // without one is display-only input.
            if (_controlDefinition.ModelPath != null)
            {
                _editor.SetBinding(Editor.TextProperty, GetBinding(_controlDefinition.ModelPath));
                _editor.TextChanged += (sender, args) =>
                {
                    _formField.ErrorText = Validate(args.NewTextValue);
                };
            }

            return Task.FromResult<View>(_formField);
        }

        public override bool IsValid()
        {
            // Before GetView has built the field, the control reports itself as valid.
            if (_formField != null)
            {
                _formField.ErrorText = Validate(_editor.Text);
                return string.IsNullOrEmpty(_formField.ErrorText);
            }

            return true;
        }
    }
}
