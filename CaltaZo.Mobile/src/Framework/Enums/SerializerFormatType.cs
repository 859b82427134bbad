/*
 * Serialization formats, with None as the last value, 2, not 0.
 */
namespace CaltaZo.Mobile.Framework.Enums
{
    public enum SerializerFormatType
    {
        JSON,
        XML,
        None
    }
}
