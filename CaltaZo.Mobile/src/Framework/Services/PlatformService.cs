/*
 * Exposes the DeviceInfo plugin's device id through an overridable method.
 */
using Plugin.DeviceInfo;

namespace CaltaZo.Mobile.Framework.Services
{
    public class PlatformService {

        public virtual string GetDeviceId() {
            return CrossDeviceInfo.Current.Id;
        }
    }
}
