/*
 * Returns scripted account results keyed to a few static values for UI tests. Most calls throw
 * NotImplementedException. The class does not derive from AccountService, and its Login takes an
 * email and password instead of a request object.
 */
using System;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Account.Mock
{
    public class MockAccountService
    {
        public static readonly string NonClientValidEmailAddressForRegistrationOfNewClientUiTest = "newnonclient@insurer.example";
        /// <summary>
        /// Only the constant email yields a TokenResponse, with IsClient false and every other
        /// field at its default. Any other email throws NotImplementedException, and a null email
        /// throws NullReferenceException from the Equals call.
        /// </summary>
        public async Task<TokenResponse> Login(string email, string password)
        {
            if (email.Equals(NonClientValidEmailAddressForRegistrationOfNewClientUiTest))
            {
                return await Task.FromResult(new TokenResponse
                {
                    IsClient = false
                });
            }

            throw new NotImplementedException();
        }
        public Task<TokenResponse> LoginRefresh(string refreshToken)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// A new Guid is created once per process and stays fixed for its lifetime, so tests must
        /// read it from here rather than hard-code it.
        /// </summary>
        public static readonly string ValidPinId = Guid.NewGuid().ToString();
        public static readonly string ValidOtp = "123456";
        public static readonly string InvalidOtp = "000000";

        public async Task<CreateAccountResult> CreateAccountAsync(string email, string password, bool strictOtp = true)
        {
            if (email.Equals(NonClientValidEmailAddressForRegistrationOfNewClientUiTest))
            {
                return await Task.FromResult(new CreateAccountResult
                {
                    PinId = ValidPinId
                });
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Completes for ValidPinId with ValidOtp and throws InvalidAccountOrPinException for
        /// ValidPinId with InvalidOtp. It also completes without error for any other PIN id or
        /// code.
        /// </summary>
        public async Task ConfirmAccountAsync(string accountId, string pinId, string verificationCode)
        {
            if (pinId.Equals(ValidPinId) && verificationCode.Equals(ValidOtp))
            {
                await Task.CompletedTask;
            }
            else if (pinId.Equals(ValidPinId) && verificationCode.Equals(InvalidOtp))
            {
                throw new InvalidAccountOrPinException();
            }
        }

        public Task<RequestPinResult> RequestPin(string accountId, bool strictOtp = true)
        {
            throw new NotImplementedException();
        }

        public Task<RequestPinResult> ChangeUsername(string username, bool strictOtp = true)
        {
            throw new NotImplementedException();
        }

        public Task ConfirmChangedUsername(string pinId, string verificationCode)
        {
            throw new NotImplementedException();
        }

        public Task<RequestPinResult> ChangePassword(string password, string newPassword, bool strictOtp = true)
        {
            throw new NotImplementedException();
        }

        public Task ConfirmChangedPassword(string pinId, string verificationCode)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns ValidPinId whatever username or password is passed.
        /// </summary>
        public async Task<RequestPinResult> ResetPassword(string username, string newPassword, bool strictOtp = true)
        {
            return await Task.FromResult(new RequestPinResult
            {
                PinId = ValidPinId
            });
        }

        /// <summary>
        /// Same outcomes as ConfirmAccountAsync; the username is ignored.
        /// </summary>
        public async Task ConfirmResetPassword(string pinId, string username, string verificationCode)
        {
            if (pinId.Equals(ValidPinId) && verificationCode.Equals(ValidOtp))
            {
                await Task.CompletedTask;
            }
            else if (pinId.Equals(ValidPinId) && verificationCode.Equals(InvalidOtp))
            {
                throw new InvalidAccountOrPinException();
            }
        }

        public Task<FingerprintTokenResponse> RegisterFingerprint(string password)
        {
            throw new NotImplementedException();
        }

        public Task<TokenResponse> FingerprintLogin(string fingerprintToken)
        {
            throw new NotImplementedException();
        }
    }
}
