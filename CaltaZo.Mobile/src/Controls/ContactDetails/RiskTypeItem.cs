/*
 * Pairs a risk type with a risk name; PolicyHeaderCardViewModel.RiskItems holds lists of these.
 */
namespace CaltaZo.Mobile.Controls.ContactDetails
{
    public class RiskTypeItem
    {
        public string RiskType { get; set; } 
        public string RiskName { get; set; }

        #region Constructor.
        public RiskTypeItem()
        {
        }
        #endregion
    }
}
