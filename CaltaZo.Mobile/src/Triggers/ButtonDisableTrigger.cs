/*
 * Trigger action that swaps a button between its InitialStyle and the style fetched under
 * OUTDisabledButton, based on IsEnabled when the trigger fires.
 */
using CaltaZo.Mobile.Helpers.Resources;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Triggers
{
    public class ButtonDisableTrigger : TriggerAction<Button>
    {
        private Style _initialStyle;

        public Style InitialStyle
        {
            get
            {
                return _initialStyle;
            }
            set
            {
                _initialStyle = value;
            }
        }


        protected override void Invoke(Button sender)
        {
            // InitialStyle is the style an enabled button returns to.
            sender.Style = sender.IsEnabled ? _initialStyle : BaseStyleResourceHelper.GetResource<Style>("OUTDisabledButton");
        }
    }
}
