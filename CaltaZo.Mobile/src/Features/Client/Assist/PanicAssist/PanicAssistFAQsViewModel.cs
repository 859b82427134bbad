/*
 * Backs the panic assist FAQ screen. When Prism initializes it, it logs the screen view to
 * analytics, then takes the FAQ list from the navigation parameters under the "FAQs" key, so
 * whoever navigates here must supply that list.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using Prism.Common;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    public class PanicAssistFAQsViewModel : BaseViewModel , IInitialize
    {
        private readonly IAnalyticsService _analyticsService;
        public PanicAssistFAQsViewModel(IAnalyticsService analyticsService,IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _analyticsService = analyticsService;
        }

        private List<OUTAccordionSource> _faqs;
        /// <summary>
        /// Bound by the view; set through SetProperty so the list shown follows a replaced value.
        /// </summary>
        public List<OUTAccordionSource> FAQs
        {
            get { return _faqs; }
            set { SetProperty(ref _faqs, value); }
        }

        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackScreen("Panic FAQ Screen", GetType());
            // If the caller passed no "FAQs" entry, FAQs ends up null.
            FAQs = parameters.GetValue<List<OUTAccordionSource>>("FAQs");
        }
    }
}
