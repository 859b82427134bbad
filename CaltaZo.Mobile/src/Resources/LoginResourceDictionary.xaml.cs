/*
 * Resource dictionary whose XAML is compiled at build time, then loaded when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Resources
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginResourceDictionary : ResourceDictionary
    {
        /// <summary>
        /// InitializeComponent fills this dictionary from its XAML; skipping it leaves it empty.
        /// </summary>
        public LoginResourceDictionary() => InitializeComponent();
    }
}
