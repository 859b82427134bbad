namespace CaltaZo.Mobile.Services.DynamicFlow
{
    /// <summary>
    /// Return status of a submitted flow, as integers (see ReturnStatus) so they compare with the
    /// status in the flow's data model. ErrorHandledSuccessfully means the server dealt with the
    /// error itself and shows its message as a success.
    /// </summary>
    public static class FlowReturnStatus
    {
        public const int Success = ReturnStatus.Success;
        public const int Error = ReturnStatus.Error;
        public const int Warning = ReturnStatus.Warning;
        public const int ErrorHandledSuccessfully = 4;
    }
}
