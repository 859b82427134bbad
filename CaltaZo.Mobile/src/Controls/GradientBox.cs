namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// A box filled from TintColor to GradientFadeToColor; the platform renderer draws it.
    /// </summary>
    public class GradientBox : GradientView
    {
    }
}
