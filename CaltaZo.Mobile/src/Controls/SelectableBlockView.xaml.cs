/*
 * A Xamarin.Forms Frame whose content comes from its paired XAML markup.
 */
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    public partial class SelectableBlockView : Frame
    {
        public SelectableBlockView()
        {
            // Builds the XAML-declared children; without it the frame stays empty.
            InitializeComponent();
        }
    }
}
