using System.Threading.Tasks;
using CaltaZo.Mobile.Features.Deeplinking;
using Microsoft.Extensions.Configuration;
using Microsoft.FeatureManagement;

namespace CaltaZo.Mobile.Services.AppConfiguration
{
    /// <summary>
    /// Feature flags, named as the Feature values, read with Microsoft.FeatureManagement from the
    /// app's configuration (Azure App Configuration, or what the platform registered).
    /// </summary>
    public class AppConfigurationService
    {
        private readonly FeatureManager _featureManager;

        public AppConfigurationService(IConfiguration configuration)
        {
            _featureManager = new FeatureManager(new ConfigurationFeatureDefinitionProvider(configuration));
        }

        /// <summary>
        /// A flag the configuration does not define is off.
        /// </summary>
        public Task<bool> IsFeatureEnabled(Feature feature)
        {
            return _featureManager.IsEnabledAsync(feature.ToString());
        }
    }
}
