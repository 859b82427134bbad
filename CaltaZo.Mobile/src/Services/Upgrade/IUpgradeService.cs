/*
 * Contract for detecting old-app users and removing their old-app files.
 */
namespace CaltaZo.Mobile.Services.Upgrade
{
    public interface IUpgradeService
    {
        bool IsOldAppUser { get; }

        void RemoveOldAppUserFiles();
    }
}
