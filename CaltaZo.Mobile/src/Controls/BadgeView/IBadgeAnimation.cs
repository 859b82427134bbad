/*
 * Contract for animating a badge view: one awaitable Task when it appears, another when it
 * disappears.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.BadgeView
{
    public interface IBadgeAnimation
    {
        Task OnAppearing(View badgeView);

        Task OnDisappering(View badgeView);
    }
}
