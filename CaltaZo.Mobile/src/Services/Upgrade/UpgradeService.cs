/*
 * Detects and removes a legacy file named PortalSecurityUser through IFileHelper. IsOldAppUser
 * checks for the file on every read.
 */
using CaltaZo.Mobile.Helpers;

namespace CaltaZo.Mobile.Services.Upgrade
{
    public class UpgradeService : IUpgradeService
    {
        IFileHelper _fileHelper;

        public UpgradeService(IFileHelper fileHelper)
        {
            _fileHelper = fileHelper;
        }

        private static readonly string s_PortalSecurityUserFile = "PortalSecurityUser";
        public bool IsOldAppUser => _fileHelper.LegacyFileExists(s_PortalSecurityUserFile);


        public  void RemoveOldAppUserFiles()
        {
            // The existence check means a call when the file is absent does nothing.
            if (_fileHelper.LegacyFileExists(s_PortalSecurityUserFile))
            {
                _fileHelper.DeleteLegacyFile(s_PortalSecurityUserFile);
            }
        }
    }
}
