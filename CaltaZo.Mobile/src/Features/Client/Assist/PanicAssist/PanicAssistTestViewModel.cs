/*
 * Backs the panic test screen. It logs a screen view once the page is initialized. FAQsCommand
 * runs NavigateToFAQs, which shows a loading indicator and fetches the panic assist FAQs from the
 * FAQ service. It then turns each question and answer pair into an accordion item and opens the
 * FAQ view with that list. Analytics, loading state and navigation all go through injected
 * services and base class helpers, so this class keeps no state of its own beyond them.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.FAQ;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Threading.Tasks;
using System;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    public class PanicAssistTestViewModel : BaseViewModel, IInitialize
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly INavigationService _navigationService;
        private readonly IFaqService _faqService;

        public PanicAssistTestViewModel(
            IAnalyticsService analyticsService,
            INavigationService navigationService,
            IFaqService faqService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _analyticsService = analyticsService;
            _navigationService = navigationService;
            _faqService = faqService;

            FAQsCommand = new AsyncCommand(NavigateToFAQs);
        }

        public ICommand FAQsCommand { get; }

        #region Initialise
        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackScreen("Panic Test Screen", GetType());
        }
        #endregion

        #region Buttons
        private async Task NavigateToFAQs()
        {
            try
            {
                _analyticsService.TrackEvent("panic test faq select");

                await ShowLoading("Loading...");

                // The result's Faq collection is projected one to one, so an empty collection
                // still navigates with an empty list.
                var faq = await _faqService.GetFaq(FaqType.PanicAssist);
                IList<OUTAccordionSource> faqs = faq.Faq.Select(x => new OUTAccordionSource
                {
                    HeaderText = x.Question,
                    ContentItem = x.Answer
                }).ToList();

                // The list is passed under the "FAQs" key, so whatever reads these parameters has
                // to use that same key.
                await _navigationService.NavigateAsync<PanicAssistFAQsView>(new NavigationParameters { { "FAQs", faqs } });
            }
            catch (Exception exception)
            {
                // Any failure while fetching, mapping or navigating lands here and is shown as an
                // error page, with PageBehaviour.Pop passed to that call.
                await _navigationService.ShowErrorAsync(exception, "Error", behaviour: PageBehaviour.Pop);
            }
            finally
            {
                // Runs on both success and failure, so the indicator shown before the fetch is
                // hidden either way.
                await HideLoading();
            }
        }
        #endregion
    }
}
