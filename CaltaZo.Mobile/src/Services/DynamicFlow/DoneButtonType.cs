/*
 * Style of a flow's done button: primary or secondary.
 */
namespace CaltaZo.Mobile.Services.DynamicFlow
{
    public enum DoneButtonType
    {
        Primary,
        Secondary,
    }
}
