namespace CaltaZo.Mobile.Controls.Aura.Map.PanicAssistOverlayMap
{
    /// <summary>
    /// The coverage map drawn with Google maps (devices with Google services).
    /// </summary>
    public class PanicAssistOverlayGoogleMap : PanicAssistOverlayMap
    {
    }
}
