namespace CaltaZo.Mobile.Controls.Aura.Map.PanicAssistMap
{
    /// <summary>
    /// The panic-assistance map drawn with the Galvorio map SDK (devices without Google services).
    /// </summary>
    public class PanicAssistGalvorioMap : PanicAssistMap
    {
    }
}
