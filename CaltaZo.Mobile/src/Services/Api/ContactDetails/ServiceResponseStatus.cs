namespace CaltaZo.Mobile.Services.Api.ContactDetails
{
    /// <summary>
    /// GenericStatusResult.ReturnStatus values of a contact details update, as integers.
    /// </summary>
    public static class ServiceResponseStatus
    {
        public const int Successful = GenericStatusResult.Success;
        public const int Unsuccessful = GenericStatusResult.ServiceException;
    }
}
