// Stand-in for Plugin.DeviceInfo: the device's fixed identifier.
using Plugin.DeviceInfo.Abstractions;

namespace Plugin.DeviceInfo.Abstractions
{
    public interface IDeviceInfo
    {
        string Id { get; }
    }
}

namespace Plugin.DeviceInfo
{
    public static class CrossDeviceInfo
    {
        public static IDeviceInfo Current { get; } = new DeviceInfoImplementation();

        private sealed class DeviceInfoImplementation : IDeviceInfo
        {
            public string Id => "a4c81f3b9d2e6057";
        }
    }
}
