/*
 * Contract for a service that generates and returns a hash key string.
 */
namespace CaltaZo.Mobile.Helpers
{
    public interface IHashService
    {
        string GenerateHashKey();

    }
}
