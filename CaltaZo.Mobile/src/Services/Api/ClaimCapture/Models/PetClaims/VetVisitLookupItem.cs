using Prism.Mvvm;

namespace CaltaZo.Mobile.Services.Api.ClaimCapture.Models.PetClaims
{
    /// <summary>
    /// A diagnosis or event a vet visit can be claimed for: Key is its code, Extra the text shown.
    /// IsSelected is the pick on the diagnosis page.
    /// </summary>
    public class VetVisitLookupItem : BindableBase
    {
        private bool _isSelected;

        public string Key { get; set; }
        public string Value { get; set; }
        public string Extra { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
    }
}
