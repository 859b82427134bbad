/*
 * Sources a policy document can come from; only Personal is defined.
 */
namespace CaltaZo.Mobile.Features.Client.Documents
{
    public enum PolicySourceType
    {
        Personal
    }
}
