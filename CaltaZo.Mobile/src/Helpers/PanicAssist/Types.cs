/*
 * Integer codes for panic-assist incident kinds: 1 is a real incident and 2 is a test.
 */
namespace CaltaZo.Mobile.Helpers.PanicAssist
{
    public static class Types
    {
        public const int Test = 2;
        public const int Incident = 1;
    }
}
