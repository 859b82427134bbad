/*
 * How a page leaves: pop one page, or return to root.
 */
namespace CaltaZo.Mobile.Features.Global
{
    public enum PageBehaviour
    {
        Pop,
        BackToRoot
    }
}
