/*
 * Holds what a policy header card shows: a policy number, risk items and contact cards, raising
 * change notices through Prism's SetProperty for the first three fields. Assigning a risk list
 * keeps at most two entries and records how many were left out, which HasOtherItems then reports.
 */
using Prism.Mvvm;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Controls.ContactDetails
{
    public class PolicyHeaderCardViewModel : BindableBase
    {
        #region Private members
        private string _policyNumber;
        private List<RiskTypeItem> _riskItems;
        private int _riskItemAmount;
        private List<ContactCardControlViewModel> _contactItems;
        #endregion

        #region Public properties
        public string PolicyNumber
        {
            get
            {
                return _policyNumber;
            }
            set
            {
                SetProperty(ref _policyNumber, value);
            }
        }

        /// <summary>
        /// Computed on each read from the count that the RiskItems setter stores for entries it
        /// drops.
        /// </summary>
        public bool HasOtherItems
        {
            get
            {
                return RiskItemAmount > 0;
            }
        }

        public List<RiskTypeItem> RiskItems
        {
            get
            {
                return _riskItems;
            }
            set
            {
                // Lists longer than two are cut to their first two entries; for example, five
                // items keep items 0 and 1 and set RiskItemAmount to 3.
                if (value.Count > 2)
                {
                    List<RiskTypeItem> items = new List<RiskTypeItem>();
                    items.Add(value[0]);
                    items.Add(value[1]);
                    RiskItemAmount = value.Count - 2;
                    SetProperty(ref _riskItems, items);
                }
                else
                    SetProperty(ref _riskItems, value);
            }
        }

        public int RiskItemAmount
        {
            get
            {
                return _riskItemAmount;
            }
            set
            {
                SetProperty(ref _riskItemAmount, value);
            }
        }

        public List<ContactCardControlViewModel> ContactItems
        {
            get
            {
                return _contactItems;
            }
            set
            {
                // Stored directly without SetProperty, so bound views get no change notice from
                // this setter.
                _contactItems = value;
            }
        }
        #endregion

        #region Constructor.
        public PolicyHeaderCardViewModel()
        {

        }
        #endregion
    }
}
