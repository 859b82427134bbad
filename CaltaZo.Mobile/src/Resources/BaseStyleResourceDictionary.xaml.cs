/*
 * Code-behind for a resource dictionary whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Resources
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BaseStyleResourceDictionary : ResourceDictionary
    {
        public BaseStyleResourceDictionary()
        {
            // Loads the entries defined in the XAML; without this call the markup's resources are
            // never added.
            InitializeComponent();
        }
    }
}
