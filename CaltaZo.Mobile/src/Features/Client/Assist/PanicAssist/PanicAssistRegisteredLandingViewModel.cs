using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.Client.Assist.PanicAssist.ManageMembers;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.FAQ;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    /// <summary>
    /// Home of Panic Assistance for a registered user: the panic button, and the ways to test it,
    /// edit details, see the coverage areas, read the FAQs and, for the main member, manage
    /// members.
    /// </summary>
    public class PanicAssistRegisteredLandingViewModel : BaseViewModel, IInitialize
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly INavigationService _navigationService;
        private readonly IFaqService _faqService;
        private bool _isMainMember;

        public PanicAssistRegisteredLandingViewModel(
            IAnalyticsService analyticsService,
            INavigationService navigationService,
            IFaqService faqService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _analyticsService = analyticsService;
            _navigationService = navigationService;
            _faqService = faqService;

            TestCommand = new AsyncCommand(() => _navigationService.NavigateAsync<PanicAssistTestView>());
            EditDetailsCommand = new AsyncCommand(() => _navigationService.NavigateAsync<PanicAssistEditDetailsView>());
            ManageMembersCommand = new AsyncCommand(() => _navigationService.NavigateAsync<PanicAssistManageMembersView>());
            CoverageAreasCommand = new AsyncCommand(() => _navigationService.NavigateAsync<PanicAssistCoverageMapView>());
            FAQsCommand = new AsyncCommand(NavigateToFAQs);
        }

        public ICommand TestCommand { get; }
        public ICommand EditDetailsCommand { get; }
        public ICommand ManageMembersCommand { get; }
        public ICommand CoverageAreasCommand { get; }
        public ICommand FAQsCommand { get; }

        public bool IsMainMember
        {
            get => _isMainMember;
            set => SetProperty(ref _isMainMember, value);
        }

        public void Initialize(INavigationParameters parameters)
        {
            IsMainMember = parameters.GetValue<bool>("IsMainMember");
            _analyticsService.TrackScreen("Panic Registered Landing Screen", GetType());
        }

        private async Task NavigateToFAQs()
        {
            try
            {
                _analyticsService.TrackEvent("panic landing faq select");

                await ShowLoading("Loading...");

                var faq = await _faqService.GetFaq(FaqType.PanicAssist);
                IList<OUTAccordionSource> faqs = faq.Faq.Select(x => new OUTAccordionSource
                {
                    HeaderText = x.Question,
                    ContentItem = x.Answer
                }).ToList();

                await _navigationService.NavigateAsync<PanicAssistFAQsView>(new NavigationParameters { { "FAQs", faqs } });
            }
            catch (Exception exception)
            {
                await _navigationService.ShowErrorAsync(exception, "Error", behaviour: PageBehaviour.Pop);
            }
            finally
            {
                await HideLoading();
            }
        }
    }
}
