/*
 * Code-behind for a MaterialCard whose content is declared in its paired XAML, compiled at build
 * time.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XF.Material.Forms.UI;

namespace CaltaZo.Mobile.Controls.OUTRichSelector
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RichSelectorItemView : MaterialCard
    {
        public RichSelectorItemView()
        {
            // Loads the XAML-declared content; without this call the card shows none of it.
            InitializeComponent();
        }
    }
}
