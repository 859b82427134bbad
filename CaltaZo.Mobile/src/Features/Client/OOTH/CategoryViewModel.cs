/*
 * Backs a category-picker screen. It loads categories from the OOTH service once, when the view
 * model is built, and splits them into a "Popular" group (categories with a sequence) and an
 * "Other" group for a grouped list. Before grouping, each subcategory gets its parent's
 * description and code plus a flat array of searchable terms, which free-text search later scans
 * across both groups. Selecting a category opens SubcategoryView, and selecting a search hit goes
 * straight to AddAnItemView with its parent details. Analytics events are sent when the view
 * initializes and on each selection.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Linq;
using Rg.Plugins.Popup.Contracts;
using Prism.Navigation;
using Xamarin.Forms;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.OOTH;

namespace CaltaZo.Mobile.Features.Client.OOTH
{
    public class CategoryViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IOTHService _othService;
        private ObservableCollection<GroupedCategoryModel> _categoryInformation;
        /// <summary>
        /// SearchItems replaces this collection rather than refilling it, so bound views learn of
        /// new results through the setter's change notification.
        /// </summary>
        private ObservableCollection<SubcategoryInformation> _searchResults;
        private bool _searchResultsVisible;

        public CategoryViewModel(IOTHService othService, IAnalyticsService analyticsService, INavigationService navigationService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _othService = othService;

            CategoryInformation = new ObservableCollection<GroupedCategoryModel>();
            SearchResults = new ObservableCollection<SubcategoryInformation>();

            PopulateCategoriesCommand = new AsyncCommand(PopulateCategories);
            ShowSearchResultsCommand = new Command(ShowSearchResults);
            SearchItemsCommand = new Command<string>(SearchItems);
            HideSearchResultsIfItemSelectedCommand = new Command(HideSearchResultsIfItemSelected);

            HandleSelectedItemCommand = new AsyncCommand<object>(HandleSelectedItem);

            // Loading starts as soon as the view model is built, not in Initialize, which only
            // records analytics.
            PopulateCategoriesCommand.Execute(null);
        }

        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Category View", "Out and about");
        }

        public ObservableCollection<GroupedCategoryModel> CategoryInformation
        {
            get => _categoryInformation;
            set => SetProperty(ref _categoryInformation, value);
        }

        public ObservableCollection<SubcategoryInformation> SearchResults
        {
            get => _searchResults;
            set => SetProperty(ref _searchResults, value);
        }

        public bool SearchResultsVisible
        {
            get => _searchResultsVisible;
            set => SetProperty(ref _searchResultsVisible, value);
        }

        public ICommand PopulateCategoriesCommand { get; }

        public ICommand ShowSearchResultsCommand { get; }

        public ICommand SearchItemsCommand { get; }

        public ICommand HideSearchResultsIfItemSelectedCommand { get; }

        public ICommand HandleSelectedItemCommand { get; }

        private async Task PopulateCategories()
        {
            try
            {
                // The indicator is hidden right after the fetch, and the catch hides it too, so a
                // failed fetch does not leave it showing.
                await ShowLoading("Getting categories...");
                var result = await _othService.GetCategories();
                await HideLoading();
                var rawCategoryInformation = result.ToList();

                var gcm = new GroupedCategoryModel()
                {
                    CategoryName = "Popular",
                    CategoryShortName = "p"
                };
                var otherGcm = new GroupedCategoryModel()
                {
                    CategoryName = "Other",
                    CategoryShortName = "o"
                };

                #region create search terms
                // This loop changes the subcategory objects the service returned. The sorted
                // arrays built below reference these same objects, so the terms set here are the
                // ones SearchItems scans. The terms are the subcategory description, the parent
                // description, the parent code, then every keyword.
                foreach (var keyword in result)
                {
                    foreach (var keyword1 in keyword.Subcategories)
                    {
                        keyword1.ParentCategory = keyword.Description;
                        keyword1.ParentCode = keyword.Code;
                        var list = new List<string>{keyword1.Description,
                            keyword1.ParentCategory,
                            keyword1.ParentCode};
                        list.AddRange(keyword1.Keywords);
                        keyword1.SearchableTerms = list.ToArray();
                    }
                }
                #endregion

                #region sort categories and subcategories
                // Categories with a sequence go to Popular, ordered by sequence and then by code.
                // For example, sequences 3, 1, 1 with codes B, C, A give A(1), C(1), B(3). Within
                // each category, subcategories without a sequence count as int.MaxValue, so they
                // come after all sequenced ones, with ties broken by code.
                foreach (var risk in rawCategoryInformation
                    .Where(risk => risk.Sequence.HasValue)
                    .OrderBy(risk => risk.Sequence.Value)
                    .ThenBy(risk => risk.Code)
                    .Select(risk => new CategoryInformation
                    {
                        Code = risk.Code,
                        Description = risk.Description,
                        Sequence = risk.Sequence,
                        Subcategories = risk.Subcategories
                            .OrderBy(make => make.Sequence.GetValueOrDefault(int.MaxValue))
                            .ThenBy(make => make.Code)
                            .ToArray(),
                    })
                    .ToList())
                {
                    gcm.Add(risk);
                }

                // Categories without a sequence go to Other in code order, with the same
                // subcategory ordering.
                foreach (var risk in rawCategoryInformation
                    .Where(risk => risk.Sequence == null)
                    .OrderBy(risk => risk.Code)
                    .Select(risk => new CategoryInformation
                    {
                        Code = risk.Code,
                        Description = risk.Description,
                        Sequence = risk.Sequence,
                        Subcategories = risk.Subcategories
                            .OrderBy(make => make.Sequence.GetValueOrDefault(int.MaxValue))
                            .ThenBy(make => make.Code)
                            .ToArray(),
                    })
                    .ToList())
                {
                    otherGcm.Add(risk);
                }
                #endregion

                // Groups are appended with Popular first, and a group with no categories is still
                // added.
                CategoryInformation.Add(gcm);
                CategoryInformation.Add(otherGcm);

            }
            catch (Exception ex)
            {
                await HideLoading();
                await _navigationService.ShowErrorAsync(ex, "Item category");
            }
        }

        private void ShowSearchResults()
        {
            SearchResultsVisible = true;
        }

        private void SearchItems(string searchQuery)
        {
            // Old results are cleared before any check. A query shorter than two characters
            // therefore empties the list without hiding it, and only a null query also hides it.
            // Longer queries match a subcategory when any of its non-null terms contains the
            // query, ignoring case; for example, "CAM" matches a keyword "camera".
            SearchResults.Clear();
            if (searchQuery == null)
            {
                SearchResultsVisible = false;
                return;
            }
            if (searchQuery.Length < 2)
                return;

            // A new collection is assigned rather than filled, so the change notification comes
            // from the property setter.
            SearchResults = new
                ObservableCollection<SubcategoryInformation>(
                    CategoryInformation
                    ?.SelectMany(gc => gc)
                    ?.SelectMany(c => c.Subcategories)
                    ?.Where(sc => sc.SearchableTerms
                        .Any(term =>
                            term?.IndexOf(searchQuery, StringComparison.OrdinalIgnoreCase) >= 0)
                    ));
        }

        private void HideSearchResultsIfItemSelected()
        {
            // The results panel stays open while it still has entries and closes only when the
            // list is empty.
            if (SearchResults.Count == 0)
                SearchResultsVisible = false;
        }

        /// <summary>
        /// Dispatches on the runtime type of the tapped item. A category from the grouped list
        /// opens SubcategoryView with its already sorted subcategories. A search hit opens
        /// AddAnItemView with the parent fields set during loading. Any other value does nothing.
        /// </summary>
        private async Task HandleSelectedItem(object value)
        {
            if (value is CategoryInformation selectedCategory)
            {
                _analyticsService.TrackEvent("Select Oth Category", new Dictionary<string, object>
                {
                    {"Description", selectedCategory.Description}
                });

                await _navigationService.NavigateAsync<SubcategoryView>(new NavigationParameters
                {
                    {"Code", selectedCategory.Code},
                    {"Description", selectedCategory.Description},
                    {"Sequence", selectedCategory.Sequence},
                    {"Subcategories", selectedCategory.Subcategories}
                }, false, false);
            }
            else if (value is SubcategoryInformation selectedSubcategory)
            {
                _analyticsService.TrackEvent("Select Oth search result", new Dictionary<string, object>
                {
                    {"Description", selectedSubcategory.Description},
                    {"Category", selectedSubcategory.ParentCategory}
                });

                await _navigationService.NavigateAsync<AddAnItemView>(new NavigationParameters
                {
                    {"Code", selectedSubcategory.Code},
                    {"Description", selectedSubcategory.Description},
                    {"Sequence", selectedSubcategory.Sequence},
                    {"ParentCategory", selectedSubcategory.ParentCategory},
                    {"ParentCode", selectedSubcategory.ParentCode},
                }, false, false);
            }
        }
    }
}
