/*
 * Lets the user pick one or more diagnoses from a lookup list, search it by text, and describe an
 * "other" diagnosis in free text. Initialize reads earlier selections, the risk and any
 * other-diagnosis text from the navigation parameters. It then loads the lookup for the risk's
 * category cause, marks matching items as selected and fills the visible list. Tapping an item
 * toggles it in SelectedItems and keeps its IsSelected flag in step across AllItems and
 * FilteredItems. Continue validates, copies the other-diagnosis text into that item's Value and
 * returns the selections to the previous page through GoBackAsync.
 */
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using ZXing.Net.Mobile.Forms;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.PetClaims;
using CaltaZo.Mobile.Services.Api.VetVisits;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Validation;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    public class PetVisitsAddDiagnosisViewModel : BaseViewModel, IInitialize
    {
        /// <summary>
        /// An item with this key switches IsOtherDiagnosisSelected on or off, which makes
        /// OtherDiagnosisDescription required. It is also the only item SetFilter shows when a
        /// search matches nothing.
        /// </summary>
        private const string OtherDiagnosisKey = "000113";

        private readonly INavigationService _navigationService;
        private readonly IVetVisitsLookupService _vetVisitsLookupService;

        public ICommand FilteredListItemTappedCommand { get; }
        public ICommand ClearFilterCommand { get; }
        public ICommand ContinueCommand { get; }
        public ICommand SearchCommand { get; }

        private ObservableCollection<VetVisitLookupItem> _selectedItems = new ObservableCollection<VetVisitLookupItem>();
        public ObservableCollection<VetVisitLookupItem> SelectedItems
        {
            get => _selectedItems;
            set => SetProperty(ref _selectedItems, value);
        }

        private string _otherDiagnosisDescription;
        /// <summary>
        /// ValidateProperties in OnContinue checks this rule. The flag it depends on is set by a
        /// tap or by SetSelected, and in both cases the other item is in SelectedItems.
        /// </summary>
        [RequiredIf(nameof(IsOtherDiagnosisSelected), true, ErrorMessage = "Please provide details on the other diagnosis")]
        public string OtherDiagnosisDescription
        {
            get => _otherDiagnosisDescription;
            set => SetProperty(ref _otherDiagnosisDescription, value);
        }

        private bool _isOtherDiagnosisSelected;
        public bool IsOtherDiagnosisSelected
        {
            get => _isOtherDiagnosisSelected;
            set => SetProperty(ref _isOtherDiagnosisSelected, value);
        }

        private RiskItem _selectedRisk;
        public RiskItem SelectedRisk
        {
            get => _selectedRisk;
            set => SetProperty(ref _selectedRisk, value);
        }

        /// <summary>
        /// Holds the full lookup, sorted by Extra in GetLookup. FilteredItems is always rebuilt
        /// from it, so each visible row is an instance taken from this collection.
        /// </summary>
        private ObservableCollection<VetVisitLookupItem> _allItems = new ObservableCollection<VetVisitLookupItem>();
        public ObservableCollection<VetVisitLookupItem> AllItems
        {
            get => _allItems;
            set => SetProperty(ref _allItems, value);
        }

        private ObservableCollection<VetVisitLookupItem> _filteredItems = new ObservableCollection<VetVisitLookupItem>();
        public ObservableCollection<VetVisitLookupItem> FilteredItems
        {
            get => _filteredItems;
            set => SetProperty(ref _filteredItems, value);
        }

        private string _filterText;
        public string FilterText
        {
            get => _filterText;
            set
            {
                SetProperty(ref _filterText, value);

                // Clearing the text restores the full list straight away. Non-empty text does not
                // filter until SearchCommand runs SetFilter.
                if (string.IsNullOrWhiteSpace(value))
                {
                    SetFilter(true);
                }
            }
        }
        public PetVisitsAddDiagnosisViewModel(
            IPopupNavigation popupNavigation,
            INavigationService navigationService,
            IVetVisitsLookupService vetVisitsLookupService) 
            : base(popupNavigation)
        {
            _navigationService = navigationService;
            _vetVisitsLookupService = vetVisitsLookupService;

            FilteredListItemTappedCommand = new AsyncCommand<VetVisitLookupItem>(OnFilteredItemTapped);

            ClearFilterCommand = new Command(OnClearFilter);

            ContinueCommand = new AsyncCommand(OnContinue);

            SearchCommand = new AsyncCommand(async () => await SetFilter());
        }

        private async Task OnContinue()
        {
            if(!ValidateProperties())
            {
                return;
            }

            // The First call cannot fail here: the flag is only true while an item with the other
            // key sits in SelectedItems. The free text travels back both in that item's Value and
            // as its own parameter.
            if(IsOtherDiagnosisSelected)
            {
                SelectedItems.First(x => x.Key == OtherDiagnosisKey).Value = OtherDiagnosisDescription;
            }
            else
            {
                // Drops text left over from an "other" choice that has since been deselected, so
                // it is not returned.
                OtherDiagnosisDescription = null;
            }

            // These keys match the ones Initialize reads, so reopening the page with these
            // parameters restores the same state. The list is passed as a List to match
            // GetValue<List<VetVisitLookupItem>> there.
            var navParam = new NavigationParameters
            {
                { nameof(SelectedItems), SelectedItems.ToList() },
                { nameof(OtherDiagnosisDescription), OtherDiagnosisDescription }
            };

            await _navigationService.GoBackAsync(navParam);
        }

        private void OnClearFilter()
        {
            FilterText = "";
        }

        private async Task OnFilteredItemTapped(VetVisitLookupItem arg)
        {
            await ShowLoading();

            if (!arg.IsSelected)
            {
                arg.IsSelected = true;
                SelectedItems.Add(arg);

                if (arg.Key == OtherDiagnosisKey)
                {
                    IsOtherDiagnosisSelected = true;
                }
            }
            else
            {
                arg.IsSelected = false;
                // Removes by key rather than by reference, because preselected entries come from
                // the navigation parameters and are not the lookup instances being tapped.
                var removeItem = SelectedItems.First(x => x.Key == arg.Key);
                SelectedItems.Remove(removeItem);

                if (arg.Key == OtherDiagnosisKey)
                {
                    IsOtherDiagnosisSelected = false;
                }
            }
            
            // Setting FilterText to empty goes through its setter, which rebuilds FilteredItems
            // from the whole of AllItems. The lines below then resync the flags by key.
            if (!string.IsNullOrWhiteSpace(FilterText))
            {
                OnClearFilter();
            }

            AllItems.First(x => x.Key == arg.Key).IsSelected = arg.IsSelected;

            var filteredItem = FilteredItems.FirstOrDefault(x => x.Key == arg.Key);

            // The tapped item may be absent from the rebuilt list, for example when the lookup
            // lacks its key. Its flag is only copied when a match is found.
            if (filteredItem != null)
            {
                FilteredItems.First(x => x.Key == arg.Key).IsSelected = arg.IsSelected;
            }

            await HideLoading();
        }

        /// <summary>
        /// The order matters: GetLookup needs SelectedRisk from the parameters, and SetSelected
        /// needs the loaded AllItems. SetFilter runs with false because the loading indicator is
        /// already showing.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            await ShowLoading();

            if (parameters != null &&
                parameters.ContainsKey("SelectedItems"))
            {
                // Entries in SelectedItems are the passed-in instances, not lookup items. Later
                // code matches them to the lookup only by Key.
                var vetVisitIssues = parameters.GetValue<List<VetVisitLookupItem>>("SelectedItems");
                SelectedItems = new ObservableCollection<VetVisitLookupItem>(vetVisitIssues);
            }

            if (parameters != null &&
                parameters.ContainsKey("SelectedRisk"))
            {
                SelectedRisk = parameters.GetValue<RiskItem>("SelectedRisk");
            }

            if (parameters != null &&
                parameters.ContainsKey("OtherDiagnosisDescription"))
            {
                OtherDiagnosisDescription = parameters.GetValue<string>("OtherDiagnosisDescription");
            }

            // If the lookup fails, the error is shown and AllItems stays as it was, empty on first
            // load. SetSelected then skips any preselected item it cannot find.
            await GetLookup();

            if (SelectedItems != null)
            {
                SetSelected();
            }

            await SetFilter(false);

            await HideLoading();
        }

        /// <summary>
        /// Only turns IsOtherDiagnosisSelected on, never off. It relies on the flag starting false
        /// when the page is created.
        /// </summary>
        private void SetSelected()
        {
            foreach (var selectedItem in SelectedItems)
            {
                if (selectedItem.Key == OtherDiagnosisKey)
                {
                    IsOtherDiagnosisSelected = true;
                }

                // Marks the fresh lookup instances so that previously chosen diagnoses show as
                // selected. A passed-in key missing from the lookup is skipped.
                var lookupItem = AllItems.FirstOrDefault(x => x.Key == selectedItem.Key);
                if (lookupItem != null)
                {
                    lookupItem.IsSelected = true;
                }
            }
        }

        private async Task GetLookup()
        {
            try
            {
                var lookupItems = await _vetVisitsLookupService.GetPetDiseasesLookup(SelectedRisk.RiskCategoryCause);

                // Sorting by Extra sets the display order. Extra is also the text the filter
                // searches.
                AllItems = new ObservableCollection<VetVisitLookupItem>(lookupItems.OrderBy(x => x.Extra));
            }
            catch (Exception e)
            {
                // A failure leaves AllItems unchanged, including one caused by SelectedRisk being
                // missing, since it is read inside the try.
                await _navigationService.ShowErrorAsync(e, "Submit claim");
            }
        }

        private async Task SetFilter(bool showLoading = true)
        {
            if (showLoading)
            {
                await ShowLoading();
            }

            if (string.IsNullOrWhiteSpace(FilterText))
            {
                FilteredItems = new ObservableCollection<VetVisitLookupItem>(AllItems);
            }
            else
            {
                // Case-insensitive substring match on Extra. For example, the text "EAR"
                // lowercases to "ear" and matches an Extra of "Ear infection" but not "Lameness".
                FilteredItems = new ObservableCollection<VetVisitLookupItem>(AllItems.Where(x => x.Extra.ToLower().Contains(FilterText.ToLower())));                
            }

            // Empty results, whether from a search or an empty lookup, fall back to the other item
            // so the user can still describe the diagnosis. If the lookup has no such key, the
            // list stays empty.
            if (FilteredItems.Count == 0)
            {
                FilteredItems = new ObservableCollection<VetVisitLookupItem>(AllItems.Where(x => x.Key == OtherDiagnosisKey));
            }

            if (showLoading)
            {
                await HideLoading();
            }
        }
        
    }
}
