using Prism.Mvvm;

namespace CaltaZo.Mobile.Services.Api.ClaimCapture.Models.PetClaims
{
    /// <summary>
    /// A surgery that can be claimed, identified by ItemCode; IsSelected is the pick on the
    /// treatment page.
    /// </summary>
    public class Surgery : BindableBase
    {
        private bool _isSelected;

        public string ItemCode { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
    }
}
