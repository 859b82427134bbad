using Xamarin.Forms;

namespace CaltaZo.Mobile.Framework.Extensions
{
    public static class BindingExtensions
    {
        /// <summary>
        /// Puts the converter between the bound property and its source, and returns the binding.
        /// </summary>
        public static Binding WithConverter(this Binding binding, IValueConverter converter)
        {
            binding.Converter = converter;
            return binding;
        }
    }
}
