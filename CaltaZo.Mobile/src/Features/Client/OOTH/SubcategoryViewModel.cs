/*
 * Backs a page that lists subcategories passed in through navigation and, when one is picked, logs
 * analytics and opens AddAnItemView with that item's details. Prism calls Initialize with the
 * navigation parameters. Initialize records a content-view event and reads the list stored under
 * the "Subcategories" key. The bound list then drives the view, and HandleSelectedItemCommand runs
 * HandleSelectedItem for a chosen entry.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.OOTH;
using Prism.Navigation;
using CaltaZo.Mobile.Framework;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.OOTH
{
    public class SubcategoryViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private IList<SubcategoryInformation> _subcategories;

        public SubcategoryViewModel(
            IAnalyticsService analyticsService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            // The command is created once here, so the getter-only property keeps the same
            // instance for the life of the view model.
            HandleSelectedItemCommand = new AsyncCommand<SubcategoryInformation>(HandleSelectedItem);
        }

        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Subcategory View", "Out and about");
            // The key must match the one the navigating page uses when it passes the list.
            SubcategoryInformation = parameters.GetValue<IList<SubcategoryInformation>>("Subcategories");
        }

        public IList<SubcategoryInformation> SubcategoryInformation
        {
            get => _subcategories;
            set => SetProperty(ref _subcategories, value);
        }

        public ICommand HandleSelectedItemCommand { get; }

        private async Task HandleSelectedItem(SubcategoryInformation selected)
        {
            // A null selection is ignored, so neither the analytics event nor the navigation
            // happens.
            if (selected != null)
            {
                _analyticsService.TrackEvent("Select item", new Dictionary<string, object>
                {
                    { "Description", selected.Description },
                    { "Category", selected.ParentCategory }
                });

                // The five values go under fixed key names, which the receiving page must read by
                // the same names.
                await _navigationService.NavigateAsync<AddAnItemView>(new NavigationParameters
                {
                    { "Code", selected.Code },
                    { "Description", selected.Description },
                    { "Sequence", selected.Sequence },
                    { "ParentCategory", selected.ParentCategory },
                    { "ParentCode", selected.ParentCode }
                });
            }
        }
    }
}
