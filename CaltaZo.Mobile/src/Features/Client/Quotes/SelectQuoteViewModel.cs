/*
 * Backs the quote-type picker: it builds a list of selectable blocks and keeps at most one of them
 * selected. On Continue it validates the choice and routes to the matching quote screen, the
 * external life-quote page or a Namibian prompt, then records analytics. The blocks share one
 * command that calls back into SetSelected. The constructor builds the menu before Prism calls
 * Initialize, which sets the client flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Client.ContactMe;
using CaltaZo.Mobile.Features.Client.Funeral;
using CaltaZo.Mobile.Features.Controls;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Quotes
{
    public class SelectQuoteViewModel : BaseViewModel, IInitialize
    {
        public ICommand ReferAndEarnCommand { get; }
        public ICommand ContinueCommand { get; }
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly UserService _userService;
        private readonly PolicyService _policyService;
        private readonly ILocalAppSettings _localAppSettings;

        private bool _isClient;
        private SelectableBlockViewModel _selectedItem;
        private List<SelectableBlockViewModel> _items;
        /// <summary>
        /// One command instance is shared by every block, so any block toggling reports back
        /// through the same SetSelected handler.
        /// </summary>
        private readonly Command _setSelectedCommand;

        public SelectQuoteViewModel(IAnalyticsService analyticsService, 
            UserService userService, 
            PolicyService policyService, 
            INavigationService navigationService, 
            IPopupNavigation popupNavigation,
            ILocalAppSettings localAppSettings) 
            : base(popupNavigation)
        {
            // This must be created before BuildMenu runs at the end of the constructor; otherwise
            // each block would receive a null RefreshCollectionCommand.
            _setSelectedCommand = new Command<SelectableBlockViewModel>(SetSelected);
            ReferAndEarnCommand = new AsyncCommand(ReferAndEarnTapped);
            ContinueCommand = new AsyncCommand(Continue);
            this._navigationService = navigationService;
            _localAppSettings = localAppSettings;
            _analyticsService = analyticsService;
            _userService = userService;
            _policyService = policyService;

            // The menu is built once, at construction, so the Pet entry reflects HasRSAID as it
            // stands at that moment and is not rebuilt later.
            BuildMenu();
        }

        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent($"Select Quote Type View", "Select quote");
            // True only for a non-employee client. A user flagged as both employee and client gets
            // false.
            IsClient = !_localAppSettings.IsEmployee && _localAppSettings.IsClient;
        }

        public List<SelectableBlockViewModel> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }

        /// <summary>
        /// The error message applies when nothing is chosen; Continue stops early if
        /// ValidateProperties fails.
        /// </summary>
        [Required(ErrorMessage = "Please select a quote type")]
        public SelectableBlockViewModel SelectedItem
        {
            get => _selectedItem;
            set => SetProperty(ref _selectedItem, value);
        }

        public bool IsClient
        {
            get => _isClient;
            set => SetProperty(ref _isClient, value);
        }

        private string GetSelectedItemAnalyticsDescription()
        {
            if (SelectedItem == null)
                return string.Empty;

            // Prefers the FirebaseName from the type's description attribute and falls back to the
            // enum name when it is null. Without a selection it returns an empty string.
            return (SelectedItem.Type.GetDescriptionAttribute().FirebaseName ?? SelectedItem.Type.ToString());
        }

        private void SetSelected(SelectableBlockViewModel item)
        {
            // The block reports its own new Selected state. A block turned on becomes the
            // selection, and a block turned off clears it.
            if (item.Selected)
            {
                // SelectedItem is assigned before the analytics call because
                // GetSelectedItemAnalyticsDescription reads it.
                SelectedItem = item;
                _analyticsService.TrackEvent("Quote Screen - Quote Selected",
                    new Dictionary<string, object> { { "Type", GetSelectedItemAnalyticsDescription() } });

                // Switching every other block off keeps single-choice behaviour. For example,
                // picking Business after Funeral leaves only Business selected.
                foreach (SelectableBlockViewModel menuItem in Items)
                {
                    if (menuItem != item)
                    {
                        menuItem.Selected = false;
                    }
                }
            }
            else
            {
                SelectedItem = null;
            }
        }

        private void BuildMenu()
        {
            List<SelectableBlockViewModel> items = new List<SelectableBlockViewModel>();

            items.Add(new SelectableBlockViewModel
            {
                Type = ItemBlockType.CarAndHomeQuote,
                Text = "Car and Home",
                RefreshCollectionCommand = _setSelectedCommand
            });

            items.Add(new SelectableBlockViewModel
            {
                Type = ItemBlockType.BusinessQuote,
                Text = "Business",
                RefreshCollectionCommand = _setSelectedCommand
            });

            items.Add(new SelectableBlockViewModel
            {
                Type = ItemBlockType.Funeral,
                Text = "Funeral",
                RefreshCollectionCommand = _setSelectedCommand
            });

            items.Add(new SelectableBlockViewModel
            {
                Type = ItemBlockType.Life,
                Text = "Life",
                RefreshCollectionCommand = _setSelectedCommand
            });

            // Pet is offered only when the user service reports HasRSAID. It then sits between
            // Life and Other.
            if (_userService.HasRSAID)
            {
                items.Add(new SelectableBlockViewModel
                {
                    Type = ItemBlockType.Pet,
                    Text = "Pet",
                    RefreshCollectionCommand = _setSelectedCommand
                });
            }

            items.Add(new SelectableBlockViewModel
            {
                Type = ItemBlockType.OtherQuote,
                Text = "Other",
                RefreshCollectionCommand = _setSelectedCommand
            });

            // The list is assigned whole, so bindings get one change notification for the full
            // menu.
            Items = items;
        }

        private async Task ReferAndEarnTapped()
        {
            _analyticsService.TrackEvent($"quote_me_refer_and_earn");
            await _navigationService.NavigateAsync<ReferAFriendView>();
        }

        private async Task Continue()
        {
            if (!ValidateProperties())
            {
                return;
            }

            // This check runs before the switch. For a user holding a Namibian policy, Funeral or
            // Life leads to the prompt instead, and the method returns before the Continue
            // analytics event.
            if (_policyService.ContainsNamibianPolicy)
            {
                if (SelectedItem.Type == ItemBlockType.Funeral
                    || SelectedItem.Type == ItemBlockType.Life)
                {
                    _analyticsService.TrackEvent("Namibian Quote prompt");
                    await _navigationService.NavigateAsync<Global.Prompts.NamibianPromptView>();
                    return;
                }
            }

            switch (SelectedItem.Type)
            {
                case ItemBlockType.Funeral:
                    await _navigationService.NavigateAsync<FuneralWebView>();
                    break;
                case ItemBlockType.Life:
                    // A loading indicator covers the call that opens the life-quote URL in the
                    // device's external browser, and it is hidden once that call returns.
                    await ShowLoading();
                    await Browser.OpenAsync(AppSettings.LifeQuoteURL, BrowserLaunchMode.External);
                    await HideLoading();
                    break;
                case ItemBlockType.OtherQuote:
                    await _navigationService.NavigateAsync<QuoteMeView>();
                    break;
                case ItemBlockType.CarAndHomeQuote:
                    // Car and Home, Business and Other all lead to QuoteMeView. They differ only
                    // in the flag passed, and Other passes none.
                    await _navigationService.NavigateAsync<QuoteMeView>(new NavigationParameters
                    {
                        { "PersonalSelected", true }
                    });
                    break;
                case ItemBlockType.BusinessQuote:
                    await _navigationService.NavigateAsync<QuoteMeView>(new NavigationParameters
                    {
                        { "BusinessSelected", true }
                    });
                    break;
                case ItemBlockType.Pet:
                    await _navigationService.NavigateAsync<EmbeddedPetQuoteView>();
                    break;
                default:
                    // This is reached only for a type with no case here. Every type BuildMenu adds
                    // has a case.
                    throw new ArgumentOutOfRangeException();
            }

            // This event is sent only after navigation for a handled type has finished, never for
            // the Namibian prompt or a failed validation.
            _analyticsService.TrackEvent("Quote Screen - Continue Button Tapped",
                new Dictionary<string, object> { { "Flow Type", GetSelectedItemAnalyticsDescription() } });
        }
    }
}
