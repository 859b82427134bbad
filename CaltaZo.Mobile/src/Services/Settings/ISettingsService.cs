/*
 * Opens the device's location settings or this app's settings page.
 */
namespace CaltaZo.Mobile.Services.Settings
{
    public interface ISettingsService
    {
        void OpenLocationSettings();
        void OpenAppSettings();
    }
}
