namespace CaltaZo.Mobile.Services.Api
{
    /// <summary>
    /// Status and message the API returns with a result. ReturnStatus is a plain integer; the
    /// constants below name its values.
    /// </summary>
    public class GenericStatusResult
    {
        public const int Success = 0;
        public const int ValidationException = 1;
        public const int ServiceException = 2;

        public int ReturnStatus { get; set; }
        public string ReturnMessage { get; set; }
    }
}
