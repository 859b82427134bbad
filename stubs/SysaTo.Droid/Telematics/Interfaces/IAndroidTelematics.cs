// Stand-in for the telematics SDK's Android platform library: the Android face of ITelematics,
// whose Version the app's MainActivity logs.
using SysaTo.Core.Telematics.Interfaces;

namespace SysaTo.Droid.Telematics.Interfaces
{
    public interface IAndroidTelematics : ITelematics
    {
    }
}
