/*
 * Contract for showing a message string as a long or short toast.
 */
namespace CaltaZo.Mobile.Controls
{
    public interface IToastMessage
    {
        void LongAlert(string message);

        void ShortAlert(string message);
    }
}
