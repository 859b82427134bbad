using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// The two-column grid of a risk's details (DisplayField cells); its plain BoxViews are the
    /// one-unit lines between rows.
    /// </summary>
    public class DisplayGrid : Grid
    {
        public DisplayGrid()
        {
            Padding = new Thickness(20, 10);
            RowSpacing = 10;
            ColumnSpacing = 10;
            ColumnDefinitions = new ColumnDefinitionCollection { new ColumnDefinition(), new ColumnDefinition() };
            Resources = new ResourceDictionary
            {
                new Style(typeof(BoxView))
                {
                    Setters =
                    {
                        new Setter { Property = HeightRequestProperty, Value = 1d },
                        new Setter { Property = BoxView.ColorProperty, Value = Color.FromHex("#D9D9D9") }
                    }
                }
            };
        }
    }
}
