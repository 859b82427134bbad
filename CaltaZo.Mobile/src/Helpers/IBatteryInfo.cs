/*
 * Contract to check battery optimization and open its settings.
 */
namespace CaltaZo.Mobile.Helpers
{
    public interface IBatteryInfo
    {
        void StartSetting();
        bool CheckIsEnableBatteryOptimizations();
    }
}
