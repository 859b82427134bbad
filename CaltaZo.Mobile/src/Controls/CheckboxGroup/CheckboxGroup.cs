using CaltaZo.Mobile.Controls.CheckboxItem;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.CheckboxGroup
{
    /// <summary>
    /// A group's items (its CheckboxGroupViewModel's Items) as a column of checkboxes.
    /// </summary>
    public class CheckboxGroup : StackLayout
    {
        public CheckboxGroup()
        {
            SetBinding(BindableLayout.ItemsSourceProperty, new Binding(nameof(CheckboxGroupViewModel.Items)));
            BindableLayout.SetItemTemplate(this, new DataTemplate(typeof(CheckboxItemView)));
        }
    }
}
