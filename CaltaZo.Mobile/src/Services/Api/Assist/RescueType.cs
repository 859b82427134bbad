/*
 * Three rescue kinds; with no explicit values, Roadside is 0, Home 1 and AccidentTow 2.
 */
namespace CaltaZo.Mobile.Services.Api.Assist
{
    public enum RescueType
    {
        Roadside,
        Home,
        AccidentTow
    }
}
