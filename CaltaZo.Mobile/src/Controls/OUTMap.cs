namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// The map the Pointsman page shows the user's area on.
    /// </summary>
    public class OUTMap : Xamarin.Forms.Maps.Map
    {
    }
}
