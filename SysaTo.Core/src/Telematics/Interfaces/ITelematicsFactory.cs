/*
 * Creates the ITelematics instance that Telematics exposes through Instance.
 */
using SysaTo.Core.Attributes;

namespace SysaTo.Core.Telematics.Interfaces
{
    [Preserve( AllMembers = true )]
    public interface ITelematicsFactory
    {
        ITelematics Create();
    }
}
