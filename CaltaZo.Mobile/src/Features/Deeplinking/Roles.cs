/*
 * User roles as bit flags, powers of two, so one value can combine several roles.
 */
using System;

namespace CaltaZo.Mobile.Features.Deeplinking
{
    [Flags]
    public enum Roles
    {
        NonClient = 1,
        SaClient = 2,
        NamClient = 4,
        Employee = 8,
        NonEmployee = 16,
        PanicAssist = 32
    }
}
