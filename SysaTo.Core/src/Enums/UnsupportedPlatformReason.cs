/*
 * Lists the reasons a platform is unsupported; NotSpecified is zero and so the default value.
 */
using SysaTo.Core.Attributes;

namespace SysaTo.Core.Enums
{
    [Preserve( AllMembers = true )]
    public enum UnsupportedPlatformReason
    {
        NotSpecified,
        OSVersionNotSupported,
        PlayServicesVersionNotSupported
    }
}
