using CaltaZo.Mobile.Controls.CheckboxItem;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.CheckboxGroup
{
    /// <summary>
    /// A group's items (its CheckboxGroupViewModel's Items) as buttons that wrap across the width.
    /// </summary>
    public class CheckboxButtonGroup : FlexLayout
    {
        public CheckboxButtonGroup()
        {
            Wrap = FlexWrap.Wrap;
            SetBinding(BindableLayout.ItemsSourceProperty, new Binding(nameof(CheckboxGroupViewModel.Items)));
            BindableLayout.SetItemTemplate(this, new DataTemplate(() => new ContentView { Padding = 5, Content = new CheckboxButtonItem() }));
        }
    }
}
