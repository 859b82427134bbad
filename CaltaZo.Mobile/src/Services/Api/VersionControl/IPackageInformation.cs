/*
 * Exposes the installed app's package name and version, and opens an app from its store and app
 * links.
 */
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.VersionControl
{
    public interface IPackageInformation
    {
        string PackageName { get; }
        string PackageVersion { get; }
        
        Task<bool> LaunchApp(string appStoreUrl, string appUrl);
    }
}
