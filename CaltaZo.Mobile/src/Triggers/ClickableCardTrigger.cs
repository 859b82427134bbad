/*
 * Trigger action that flips a card between the style fetched under OUTDisabledButton and its
 * InitialStyle each time it fires.
 */
using CaltaZo.Mobile.Helpers.Resources;
using XF.Material.Forms.UI;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Triggers
{
    public class ClickableCardTrigger : TriggerAction<MaterialCard>
    {
        private Style _initialStyle;
        /// <summary>
        /// The toggle state lives in this trigger instance, so it carries over between firings on
        /// the same card.
        /// </summary>
        private bool _isToggled;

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

        public bool IsToggled
        {
            get
            {
                return _isToggled;
            }
            set
            {
                _isToggled = value;
            }
        }

        protected override void Invoke(MaterialCard sender)
        {
            // The flip happens before the style is picked: starting from false, the first firing
            // applies the OUTDisabledButton style and the second restores InitialStyle.
            IsToggled = !IsToggled;
            sender.Style = IsToggled ? BaseStyleResourceHelper.GetResource<Style>("OUTDisabledButton") : InitialStyle;
        }
    }
}
