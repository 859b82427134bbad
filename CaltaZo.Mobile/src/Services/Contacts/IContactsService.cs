/*
 * Lets the user pick a phone contact, checking and requesting permission where
 * RequiresPermissionsToPickContact says it is needed.
 */
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Contacts
{
    public interface IContactsService
    {
        bool RequiresPermissionsToPickContact { get; }
        Task<PhoneContact> PickContactAsync();
        Task<bool> HasPermissionsAsync();
        Task<bool> RequestPermissionsAsync();
    }
}
