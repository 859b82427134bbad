/*
 * Holds a case number read from the navigation parameters in a bindable property, and offers a
 * command that sends navigation back to the root page.
 */
using System;
using CaltaZo.Mobile.Framework.Base;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.Assist.RoadAssistance
{
    public class RoadAssistSuccessViewModel : BaseViewModel, IInitialize
    {
        #region Private Fields

        private string _caseNumber;        

        #endregion

        #region Public Properties

        public System.Windows.Input.ICommand OkCommand { get; }

        #endregion

        #region Constructor

        public RoadAssistSuccessViewModel(
                            INavigationService navigationService,
                            IPopupNavigation popupNavigation
                            ) : base(popupNavigation)
        {
            // Pressing OK clears the navigation stack back to its root page rather than returning
            // to the previous page.
            OkCommand = new AsyncCommand(async () => await navigationService.GoBackToRootAsync());
        }

        #endregion

        #region IInitialize
        public void Initialize(INavigationParameters parameters)
        {
            // Returning to this page by back navigation leaves the stored case number as it was.
            // Only forward navigation reads the "CaseNumber" parameter.
            if (parameters.GetNavigationMode() != NavigationMode.Back)
            {
                CaseNumber = parameters.GetValue<string>("CaseNumber");
            }
        }

        #endregion

        #region Public Properties
        

        public string CaseNumber
        {
            get { return _caseNumber; }
            set
            {
                SetProperty(ref _caseNumber, value);
            }
        }

        #endregion
    }
}
