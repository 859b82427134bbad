/*
 * Search page that focuses its entry on each appearance and builds list rows in code, binding each
 * row's text to a property the view model names.
 */
using CaltaZo.Mobile.Framework.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.ChatFlow
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchView : ContentPage
    {
        SearchViewModel _searchViewModel;

        public SearchView()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            searchEntry.Focus();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // LoadTemplate reads this field for every row, so the binding context must be a
            // SearchViewModel before rows are created.
            _searchViewModel = BindingContext as SearchViewModel;
            // Set here, not in the constructor, because the binding path comes from the view
            // model.
            ListView.ItemTemplate = new DataTemplate(LoadTemplate);
        }

        object LoadTemplate()
        {
            var cell = new TextCell() { TextColor = Color.Purple };

            // The binding path is resolved against each result item.
            cell.SetBinding(TextCell.TextProperty, new Binding
            (
                _searchViewModel.SearchResultDisplayProperty.
                CapitalizeFirstLetter())
            );

            return cell;
        }
    }
}
