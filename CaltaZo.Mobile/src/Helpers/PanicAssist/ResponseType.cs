/*
 * Integer codes that tell security responses from medical ones.
 */
namespace CaltaZo.Mobile.Helpers.PanicAssist
{
    public static class ResponseType
    {
        public const int Security = 1;
        public const int Medical = 2;
    }
}
