namespace CaltaZo.Mobile.Services.Api.BankingDetails
{
    /// <summary>
    /// GenericStatusResult.ReturnStatus values of a banking details check, as integers.
    /// </summary>
    public static class ReturnStatusType
    {
        public const int Success = GenericStatusResult.Success;
        public const int Warning = GenericStatusResult.ValidationException;
        public const int Error = GenericStatusResult.ServiceException;
    }
}
