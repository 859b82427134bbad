/*
 * Integer result codes for flow steps, with zero meaning success.
 */
namespace CaltaZo.Mobile.Services.DynamicFlow
{
    public static class ReturnStatus
    {
        public const int Success = 0;
        public const int Error = 1;
        public const int Warning = 2;
        public const int Retry = 3;
    }
}
