/*
 * Static factories that build one signup question item and the fixed set of navigation parameters
 * carried between signup screens.
 */
using System.Collections.ObjectModel;
using Prism.Common;
using Prism.Navigation;

namespace CaltaZo.Mobile.Features.Signup
{
    public class CreateParameterHelper
    {
        /// <summary>
        /// Copies each argument into the matching property of a new SignupQuestions without
        /// checking any of them.
        /// </summary>
        public static SignupQuestions CreateSignupQuestions(SignupConfirmationType confirmType, string description, bool isSelected, int key, string customerDetailKey)
        {
            return new SignupQuestions
            {
                ConfirmationType = confirmType,
                Description = description,
                IsSelected = isSelected,
                Key = key,
                CustomerDetailKey = customerDetailKey
            };
        }

        /// <summary>
        /// Each argument is stored under one fixed key, e.g. idnumber under "IdentityNumber", sq
        /// under "SignupQuestions" and accountId under "AccountID", with isClient and
        /// isAccountCreation kept as bools.
        /// </summary>
        public static INavigationParameters CreateSignupParamaters(string accountId, string email, string cellNumber, string password,
            string idnumber, string policyNumber, bool isClient, ObservableCollection<SignupQuestions> sq, string contactKey,
            bool isAccountCreation)
        {
            return new NavigationParameters()
            {
                { "AccountID", accountId },
                { "EmailAddress", email },
                { "CellNumber", cellNumber },
                { "Password", password },
                { "IdentityNumber", idnumber },
                { "PolicyNumber", policyNumber },
                { "IsClient", isClient },
                { "SignupQuestions", sq },
                { "ContactKey", contactKey },
                { "IsAccountCreation", isAccountCreation }
            };
        }
    }
}
