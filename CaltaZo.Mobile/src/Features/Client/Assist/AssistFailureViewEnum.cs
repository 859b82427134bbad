/*
 * Three failure views of the assist feature: roadside, home and pointsman.
 */
namespace CaltaZo.Mobile.Features.Client.Assist
{
    public enum AssistFailureViewEnum
    {
        Roadside,
        Home,
        Pointsman
    }
}
