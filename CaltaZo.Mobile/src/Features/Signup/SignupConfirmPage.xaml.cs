/*
 * Tracks a screen view each time the page appears and makes a ListView of SignupQuestions behave
 * as single-choice: the tapped item is marked selected, every other item is cleared, and the
 * native highlight is removed.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Signup
{
    [ExcludeFromCodeCoverage]
    public partial class SignupConfirmPage : ContentPage
    {
        private IAnalyticsService _analyticsService;
        private SignupConfirmPageViewModel _viewModel;
        public SignupConfirmPage(IAnalyticsService analyticsService)
        {
            InitializeComponent();

            _analyticsService = analyticsService;
            // The view model comes from the BindingContext that InitializeComponent sets, so this
            // cast must follow it.
            _viewModel = (SignupConfirmPageViewModel)BindingContext;

            NavigationPage.SetBackButtonTitle(this, "");
        }
        void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Setting SelectedItem to null at the end raises ItemSelected again with a null item,
            // and this return ends that second call.
            if (e.SelectedItem == null)
            {
                return;
            }

            var item = (SignupQuestions)e.SelectedItem;
            item.IsSelected = true;

            var list = (ListView)sender;

            // Remove the selection from all previously selected items
            var items = (System.Collections.ObjectModel.ObservableCollection<SignupQuestions>)list.ItemsSource;
            foreach (var x in items)
            {
                if (x == item) continue;

                x.IsSelected = false;
            }

            // Clear the ListView highlight for all items
            list.SelectedItem = null;
        }
        protected override void OnAppearing()
        {
            _analyticsService.TrackScreen("Signup Contact Confirmation Screen", GetType());
        }
    }
}
