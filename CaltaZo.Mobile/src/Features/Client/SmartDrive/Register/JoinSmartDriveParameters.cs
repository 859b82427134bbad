/*
 * Holds one settable case number string and does no validation.
 */
namespace CaltaZo.Mobile.Features.Client.SmartDrive.Register
{
    public class JoinSmartDriveParameters
    {
        public string CaseNumber { get; set; }
    }
}
