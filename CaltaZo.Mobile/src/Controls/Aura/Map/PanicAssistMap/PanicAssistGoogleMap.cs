namespace CaltaZo.Mobile.Controls.Aura.Map.PanicAssistMap
{
    /// <summary>
    /// The panic-assistance map drawn with Google maps (devices with Google services).
    /// </summary>
    public class PanicAssistGoogleMap : PanicAssistMap
    {
    }
}
