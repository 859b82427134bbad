using CaltaZo.Mobile.Controls.CheckboxGroup;
using ScreenDriver.Xamarin.Models.Enums;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.CheckboxGroupCollection
{
    /// <summary>
    /// Shows a group shown as buttons with CheckboxButtonGroupTemplate and any other group with
    /// CheckboxGroupTemplate.
    /// </summary>
    public class CheckboxGroupCollectionTemplateSelector : DataTemplateSelector
    {
        public DataTemplate CheckboxGroupTemplate { get; set; }
        public DataTemplate CheckboxButtonGroupTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return (item as CheckboxGroupViewModel)?.OptionDisplayType == OptionDisplayType.Button
                ? CheckboxButtonGroupTemplate
                : CheckboxGroupTemplate;
        }
    }
}
