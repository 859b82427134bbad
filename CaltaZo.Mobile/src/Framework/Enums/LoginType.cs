/*
 * Four login methods: OutId, ID number, policy number, or biometric.
 */
namespace CaltaZo.Mobile.Framework.Enums
{
    public enum LoginType
    {

        OutId,
        IdNumber,
        PolicyNumber,

        Biometric
    }
}
