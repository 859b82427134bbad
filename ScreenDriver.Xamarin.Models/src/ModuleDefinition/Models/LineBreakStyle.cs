/*
 * Line break kinds, numbered from one, so zero matches no member.
 */
namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public enum LineBreakStyle
    {        
        None = 1,
        Single,
        Double,
        Break
    }
}
