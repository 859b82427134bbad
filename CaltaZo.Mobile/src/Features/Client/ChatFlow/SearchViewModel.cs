/*
 * Drives a lookup search page that is configured entirely through Prism navigation parameters.
 * Initialize stores the lookup URL, query key, result type and selection callback, and fills the
 * titles, falling back to claim and suburb wording. Each text change sends the trimmed text to the
 * lookup service once it has at least three characters, then publishes the results or an error on
 * SearchResults. Choosing a result hands it to the callback and navigates back, so Initialize must
 * have supplied SubmitResult before ResultSelectedCommand runs.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Api.Lookup;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.ChatFlow
{
    public class SearchViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly ISearchLookupService _searchLookupService;

        /// <summary>
        /// Passed to the lookup service with every request; only Initialize sets it.
        /// </summary>
        private Type _resultantType;
        private string _searchUrl;
        /// <summary>
        /// Key placed before "=" in the request query, so a Query of "name" and typed text " Bondi
        /// " send "name=Bondi".
        /// </summary>
        private string _query;
        /// <summary>
        /// Receives the selected result; ResultSelectedCommand ignores its bool return value.
        /// </summary>
        private Func<object, bool> _submitResult;
        private List<object> _searchResults;
        private string _searchText;
        private bool _isSearching;
        private string _formFieldTitle;
        private string _pageTitle;
        private string _secondaryTitle;
        private bool _showBackButton;
        private string _tertiaryTitle;

        public bool ShowBackButton
        {
            get { return _showBackButton; }
            set
            {
                SetProperty(ref _showBackButton, value);
            }
        }

        public List<object> SearchResults
        {
            get { return _searchResults; }
            set
            {
                SetProperty(ref _searchResults, value);
            }
        }

        public string SearchText
        {
            get { return _searchText; }
            set
            {
                SetProperty(ref _searchText, value);
            }
        }

        public bool IsSearching
        {
            get { return _isSearching; }
            set
            {
                SetProperty(ref _isSearching, value);
            }
        }

        public string PageTitle
        {
            get { return _pageTitle; }
            set
            {
                SetProperty(ref _pageTitle, value);
            }
        }

        public string SecondaryTitle
        {
            get { return _secondaryTitle; }
            set
            {
                SetProperty(ref _secondaryTitle, value);
            }
        }

        public string TertiaryTitle
        {
            get { return _tertiaryTitle; }
            set
            {
                SetProperty(ref _tertiaryTitle, value);
            }
        }

        public string FormFieldTitle
        {
            get { return _formFieldTitle; }
            set
            {
                SetProperty(ref _formFieldTitle, value);
            }
        }

        /// <summary>
        /// Set to an empty string rather than null when the parameter is missing or empty.
        /// </summary>
        public string SearchResultDisplayProperty { get; private set; }

        public ICommand CloseCommand { get; }

        public ICommand ClearResultsCommand { get; }

        public ICommand SearchTextChangedCommand { get; }

        public ICommand ResultSelectedCommand { get; }

        /// <summary>
        /// Unlike the other commands, it has a public setter, so it can be replaced after
        /// construction.
        /// </summary>
        public ICommand BackCommand { get; set; }

        public SearchViewModel
        (
            INavigationService navigationService,
            ISearchLookupService searchLookupService,
            IPopupNavigation popupNavigation
        )
            : base(popupNavigation)
        {
            _navigationService = navigationService;
            _searchLookupService = searchLookupService;

            CloseCommand = new AsyncCommand(() => Close());
            SearchTextChangedCommand = new AsyncCommand<string>((s) => SearchTextChanged(s));
            // The callback runs before the page closes, so it sees the selection while this page
            // is still on the stack.
            ResultSelectedCommand = new AsyncCommand<object>(async (o) =>
            {
                _submitResult(o);
                await Close();
            });
            ClearResultsCommand = new Command(ClearResults);
            BackCommand = new AsyncCommand(GoBack);
        }

        private async Task GoBack()
        {
            await _navigationService.GoBackAsync();
        }

        public void Initialize(INavigationParameters parameters)
        {
            // A parameter counts as missing when it is either absent or empty, and the title
            // defaults then apply.
            _resultantType = parameters.GetValue<Type>("ResultantType");
            _query = parameters.GetValue<string>("Query");
            _searchUrl = parameters.GetValue<string>("SearchUrl");
            _submitResult = parameters.GetValue<Func<object, bool>>("SubmitResult");
            SearchResultDisplayProperty = !string.IsNullOrEmpty(parameters.GetValue<string>("SearchResultDisplayProperty")) ? parameters.GetValue<string>("SearchResultDisplayProperty") : "";
            PageTitle = !string.IsNullOrEmpty(parameters.GetValue<string>("PageTitle")) ? parameters.GetValue<string>("PageTitle") : "Submit a Claim";
            SecondaryTitle = !string.IsNullOrEmpty(parameters.GetValue<string>("SecondaryTitle")) ? parameters.GetValue<string>("SecondaryTitle") : "Where did this happen?";
            TertiaryTitle = !string.IsNullOrEmpty(parameters.GetValue<string>("TertiaryTitle")) ? parameters.GetValue<string>("TertiaryTitle") : "Please type and select the suburb where the incident took place";
            FormFieldTitle = !string.IsNullOrEmpty(parameters.GetValue<string>("FormFieldTitle")) ? parameters.GetValue<string>("FormFieldTitle") : "Suburb";
            // Prism's GetValue returns default(bool), which is false, when the key is absent.
            ShowBackButton = parameters.GetValue<bool>("ShowBackButton");

        }

        /// <summary>
        /// Besides emptying the results, this also clears the typed text and any error shown on the
        /// results.
        /// </summary>
        private void ClearResults()
        {
            ClearPropertyError(nameof(SearchResults));
            SearchResults = new List<object>();
            SearchText = string.Empty;
        }

        /// <summary>
        /// Shared by CloseCommand and the result selection path.
        /// </summary>
        private Task Close()
        {
            return _navigationService.GoBackAsync(null, true);
        }

        private async Task SearchTextChanged(string newTextValue)
        {
            // Cleared first so that a "No results" or failure message from an earlier search does
            // not stay visible.
            ClearPropertyError(nameof(SearchResults));

            // Only trimmed text of three characters or more starts a request: "ab " trims to
            // length 2 and just empties the list, while " abc" trims to "abc" and is searched.
            if (string.IsNullOrEmpty(newTextValue) || newTextValue.Trim().Length < 3)
            {
                SearchResults = new List<object>();
                return;
            }

            IsSearching = true;

            try
            {
                SearchResults = await _searchLookupService.Get(_searchUrl, _query + "=" + newTextValue.Trim(), _resultantType);

                // An empty list from the service is shown as a message rather than as an error.
                if (SearchResults.Count == 0)
                {
                    SetPropertyError(nameof(SearchResults), "No results found.");
                }
            }
            catch (Exception ex)
            {
                // ClearResults runs before SetPropertyError because ClearResults removes the
                // error; reversing them would hide the message. It also empties SearchText.
                Log.Error(ex, "Request to retrieve lookup failed.");
                ClearResults();
                SetPropertyError(nameof(SearchResults), "Something has gone wrong with our system, please try again.");
            }

            // The catch block does not rethrow, so this line is reached after both success and
            // failure and turns the busy state off.
            IsSearching = false;
        }
    }
}
