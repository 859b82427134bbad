using System;

namespace CaltaZo.Mobile.Services.Api.SmartDrive
{
    /// <summary>
    /// SmartDrive enrolment refused by the server, with its message for the user.
    /// </summary>
    public class SmartDriveClientException : Exception
    {
        public SmartDriveClientException(string message) : base(message)
        {
        }
    }
}
