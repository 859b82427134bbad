/*
 * Backs a page that shows a list of selectable items with a heading and sub-heading, all of it
 * supplied through Prism navigation parameters in Initialize. A selection closes the page and then
 * hands the chosen item's option to a callback from the same parameters. The Items and
 * ForceSingleColumn setters both recompute the column count from the shared item list.
 */
using CaltaZo.Mobile.Framework.Base;
using Prism.Common;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Controls.OUTRichSelector
{
    public class RichSelectorViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;

        /// <summary>
        /// Taken from the "SetSelectedItem" parameter and called only from ItemSelected, with the
        /// chosen option and true.
        /// </summary>
        private Func<ControlOption, bool, Task<bool>> _setSelectedItem;

        private List<RichSelectorItemViewModel> _items;
        public List<RichSelectorItemViewModel> Items
        {
            get => _items;
            set
            {
                SetProperty(ref _items, value);
                // One column when forced or when there are fewer than six items; a null list
                // compares false and also gives one. For example, 6 items unforced gives 2
                // columns, and 5 gives 1.
                NumberOfColumns = ForceSingleColumn || !(_items?.Count >= 6) ? 1 : 2;
            }
        }

        private int _numberOfColumns;
        public int NumberOfColumns
        {
            get => _numberOfColumns;
            set => SetProperty(ref _numberOfColumns, value);
        }

        private string _pageHeading;
        public string PageHeading
        {
            get => _pageHeading;
            set => SetProperty(ref _pageHeading, value);
        }

        private string _pageSubHeading;
        public string PageSubHeading
        {
            get => _pageSubHeading;
            set => SetProperty(ref _pageSubHeading, value);
        }

        private bool _forceSingleColumn;
        public bool ForceSingleColumn
        {
            get => _forceSingleColumn;
            set
            {
                SetProperty(ref _forceSingleColumn, value);
                // Repeats the rule from Items, so the column count holds whichever of the two
                // setters runs last.
                NumberOfColumns = ForceSingleColumn || !(_items?.Count >= 6) ? 1 : 2;
            }
        }

        public ICommand CloseCommand { get; }
        public ICommand SelectedCommand { get; }

        public RichSelectorViewModel(INavigationService navigationService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;

            CloseCommand = new AsyncCommand(Close);
            SelectedCommand = new AsyncCommand<object>(ItemSelected);

            // Default until Initialize supplies items.
            NumberOfColumns = 1;
        }

        public void Initialize(INavigationParameters parameters)
        {
            // Keys are the property names, so callers must pass parameters under those exact
            // names.
            Items = parameters.GetValue<List<RichSelectorItemViewModel>>(nameof(Items));
            PageHeading = parameters.GetValue<string>(nameof(PageHeading));
            PageSubHeading = parameters.GetValue<string>(nameof(PageSubHeading));
            ForceSingleColumn = parameters.GetValue<bool>(nameof(ForceSingleColumn));
            _setSelectedItem = parameters.GetValue<Func<ControlOption, bool, Task<bool>>>("SetSelectedItem");
        }

        private Task Close()
        {
            // Navigates back with no parameters, passing true for modal navigation and false for
            // animation.
            return _navigationService.GoBackAsync(null, true, false);
        }

        private async Task ItemSelected(object item)
        {
            // The page closes first. An argument that is not a RichSelectorItemViewModel still
            // closes it but reports nothing.
            await Close();
            if (item is RichSelectorItemViewModel vm)
                await _setSelectedItem.Invoke(vm.Option, true);
        }
    }
}
