/*
 * Fills this resource dictionary with the styles declared in its paired XAML file, which the
 * file-path attribute names.
 */
namespace CaltaZo.Mobile.Resources
{
    using System.CodeDom.Compiler;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Resources/BaseStyleResourceDictionary.xaml")]
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class BaseStyleResourceDictionary : global::Xamarin.Forms.ResourceDictionary
    {
        private void __InitComponentRuntime()
        {
            // Parses the XAML tied to this type and adds its resources to this same instance.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::CaltaZo.Mobile.Resources.BaseStyleResourceDictionary));
        }
    }
}
