/*
 * Shows a list of surgeries handed in through navigation parameters and offers a command that
 * returns to the previous screen. Prism calls Initialize with the parameters, which replaces the
 * Surgeries list that views bind to. ContinueCommand runs OnDone, which only navigates back and
 * sends no data.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.PetClaims;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    /// <summary>
    /// ViewModel for PetVisitsSurgeryDefinationsView
    /// </summary>
    public class PetVisitsSurgeryDefinitionsViewModel : BaseViewModel, IInitialize
    {
        #region Private Fields
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Starts as an empty list, so Surgeries is not null before Initialize runs or when no list
        /// is passed.
        /// </summary>
        private   List<Surgery> _surgeries   = new List<Surgery>();
        #endregion // Private Fields

        #region Public Properties
        /// <summary>
        /// Continue command
        /// </summary>
        public ICommand ContinueCommand { get; }


        /// <summary>
        /// Property to hold list of surgeries done and the duration associated with it
        /// </summary>
        public List<Surgery> Surgeries
        {
            get { return _surgeries; }
            set
            {
                SetProperty(ref _surgeries, value);
            }
        }
        #endregion // Public Properties

        #region Constructor
        public PetVisitsSurgeryDefinitionsViewModel(IPopupNavigation popupNavigation, INavigationService navigationService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            ContinueCommand = new AsyncCommand(OnDone);
        }
        #endregion // Constructor

        #region Private Methods
        /// <summary>
        /// Method navigating back to the previous screen
        /// </summary>
        private async Task OnDone()
        {
            // No parameters are passed to GoBackAsync, so the previous page gets nothing back from
            // this screen.
            await _navigationService.GoBackAsync();
        }
        #endregion // Private Methods

        #region Public Methods

        public void Initialize(INavigationParameters parameters)
        {
            // If parameters are null or lack the "Surgeries" key, the list stays as it was, which
            // is empty by default.
            if (parameters != null)
            {
                if (parameters.ContainsKey("Surgeries"))
                {
                    var surgeries = parameters.GetValue<List<Surgery>>("Surgeries");
                    // Builds a new list, so adding or removing items here leaves the caller's list
                    // unchanged, though both lists hold the same Surgery objects. A null value
                    // stored under the key makes this constructor throw ArgumentNullException.
                    Surgeries = new List<Surgery>(surgeries);
                }
            }
        }
        #endregion // Public Methods
    }
}
