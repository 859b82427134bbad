/*
 * Runtime environments as single-bit flags from 1 to 32, so several can be combined.
 */
using System;
namespace CaltaZo.Mobile.Helpers
{
    [Flags]
    public enum RuntimeEnvironment
    {
        Debug = 0b_0000_0001,
        Development = 0b_0000_0010,
        DevTesting = 0b_0000_0100,
        Testing = 0b_0000_1000,
        Training = 0b_0001_0000,
        Release = 0b_0010_0000
    }
}
