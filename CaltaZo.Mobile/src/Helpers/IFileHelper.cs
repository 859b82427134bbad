/*
 * Contract for checking and deleting legacy files and for finding local storage.
 */
namespace CaltaZo.Mobile.Helpers
{
    public interface IFileHelper
    {
        bool LegacyFileExists(string path);

        void DeleteLegacyFile(string path);

        string GetFileLocalStoragePath();
    }
}
