/*
 * Holds an icon URL, label and photo for one vehicle view; only Photo notifies bindings when it
 * changes.
 */
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Vehicle.Inspection
{
    public class VehicleViewPicture : BindableObject
    {
        private ImageSource _photo;
        public string IconUrl { get; set; }
        public string Label { get; set; }
        public ImageSource Photo
        {
            get
            {
                return _photo;
            }
            set
            {
                _photo = value;
                // Raised on every set, even when the same image is assigned again.
                OnPropertyChanged(nameof(Photo));
            }
        }
    }
}
