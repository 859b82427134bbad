/*
 * A ScrollView subtype with an empty constructor, excluded from coverage.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    [ExcludeFromCodeCoverage]
    public class CustomScrollView : ScrollView
    {
        public CustomScrollView()
        {
        }
    }

}
