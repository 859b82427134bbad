namespace CaltaZo.Mobile.Controls.Aura.Map.PanicAssistOverlayMap
{
    /// <summary>
    /// The coverage map drawn with the Galvorio map SDK (devices without Google services).
    /// </summary>
    public class PanicAssistOverlayGalvorioMap : PanicAssistOverlayMap
    {
    }
}
