/*
 * Client for the account endpoints: login, token refresh, PIN requests and confirmations, username
 * and password changes, password reset and deregistration. Each endpoint call goes through the
 * inherited PostAsync with a status handler that turns specific HTTP codes into typed exceptions.
 * Login and LoginRefresh store the new access token and its expiry on the shared IAuthProvider.
 * The constructor hands that provider RefreshAuthorizationDelegate, which renews the session with
 * the refresh token kept in secure storage. Requests run under a wrapped Polly policy that retries
 * once on a transport failure or null response, and once on 401 after running
 * HandleUnauthorizedResponse.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Api.Leads;
using CaltaZo.Mobile.Services.Api.Registration;
using CaltaZo.Mobile.Services.Settings;
using Plugin.DeviceInfo;
using Polly;
using Polly.Retry;

namespace CaltaZo.Mobile.Services.Api.Account
{
    public class AccountService : AuthenticatedHttpService
    {
        private readonly IAuthProvider _authProvider;
        private readonly ILocalAppSettings _localAppSettings;
        private readonly SecureStorageService _secureStorageService;

        public AccountService(IAuthProvider authProvider, ILocalAppSettings localAppSettings, SecureStorageService secureStorageService) : base(authProvider)
        {
            _authProvider = authProvider;
            this._localAppSettings = localAppSettings;
            _secureStorageService = secureStorageService;
            // Gives the shared provider this service's refresh routine, which reads the stored
            // refresh token and calls LoginRefresh.
            _authProvider.RefreshAuthorizationDelegate = RefreshAuthorizationDelegate;
        }

        /// <summary>
        /// Builds a new policy on each read: one retry when the response is null or an
        /// HttpRequestException is thrown.
        /// </summary>
        private AsyncRetryPolicy<HttpResponseMessage> _failureRetry
        {
            get
            {
                return Polly.Policy
                .HandleResult<HttpResponseMessage>(x => x == null)
                .Or<HttpRequestException>()
                .RetryAsync();
            }
        }

        /// <summary>
        /// One retry on 401, with HandleUnauthorizedResponse run before it. Requests whose path
        /// contains account/login or account/token/refresh are excluded, so a rejected refresh is
        /// not retried by this policy.
        /// </summary>
        private AsyncRetryPolicy<HttpResponseMessage> _authRetry
        {
            get
            {
                return Polly.Policy.HandleResult<HttpResponseMessage>(r => r.StatusCode == HttpStatusCode.Unauthorized
                        && !r.RequestMessage.RequestUri.AbsolutePath.Contains("account/login") && !r.RequestMessage.RequestUri.AbsolutePath.Contains("account/token/refresh"))
                    .RetryAsync(retryCount: 1, onRetryAsync: HandleUnauthorizedResponse);
            }
        }

        protected override AsyncPolicy<HttpResponseMessage> RetryPolicy
        {
            get
            {
                // The first policy wraps the second, so the 401 retry runs inside. A null response
                // or HttpRequestException from that inner run gets one outer retry, which repeats
                // the whole inner attempt.
                return Polly.Policy.WrapAsync(this._failureRetry, this._authRetry).WithPolicyKey(nameof(this.RetryPolicy));
            }
        }

        public async Task<TokenResponse> Login(AccountLoginRequest request)
        {
            // A 403 body is deserialized into LogonFailureResponse and rethrown as
            // LogonFailureException carrying the server's reason, message and account id.
            var tokenResponse =
                await PostAsync<TokenResponse>("account/token/login", request, (statusCode, body) =>
                {
                    if (statusCode == HttpStatusCode.Forbidden)
                    {
                        var logonFailureResponse = DeserializeJson<LogonFailureResponse>(body);
                        throw new LogonFailureException(logonFailureResponse.Reason, logonFailureResponse.Message, logonFailureResponse.AccountId);
                    }
                });

            // ExpiryDate is local time plus ExpiresIn seconds, so 900 puts it fifteen minutes
            // after the device clock.
            _authProvider.AccessToken = tokenResponse.AccessToken;
            _authProvider.ExpiryDate = System.DateTime.Now.AddSeconds(tokenResponse.ExpiresIn);

            return tokenResponse;
        }

        /// <summary>
        /// Session renewal requires user to re-authenticate
        /// </summary>
        /// <param name="authCode">new unique auth token</param>
        /// <param name="refreshToken">long living refresh token</param>
        /// <param name="generateBiometricToken">requests a biometric token response</param>
        /// <returns></returns>
        public virtual async Task<TokenResponse> LoginRefresh(string authCode, string refreshToken, bool generateBiometricToken = false)
        {
            // DeviceId comes from GetDeviceId, which subclasses may override.
            var request = new AccountTokenRefreshRequest
            {
                AuthCode = authCode,
                DeviceId = GetDeviceId(),
                RefreshTokenId = refreshToken,
                GenerateBiometricToken = generateBiometricToken
            };
            var tokenResponse =
                await PostAsync<TokenResponse>("account/token/refresh", request, (statusCode, body) =>
                {
                    // 403, 401 and 404 all become a LogonFailureException with reason Unspecified
                    // and no message or account id, so callers cannot tell them apart.
                    if (statusCode == HttpStatusCode.Forbidden || statusCode == HttpStatusCode.Unauthorized || statusCode == HttpStatusCode.NotFound)
                    {
                        throw new LogonFailureException(LogonFailureReason.Unspecified, null, null);
                    }
                });

            // Same token and expiry update as Login, which keeps the provider current after a
            // background renewal.
            _authProvider.AccessToken = tokenResponse.AccessToken;
            _authProvider.ExpiryDate = System.DateTime.Now.AddSeconds(tokenResponse.ExpiresIn);

            return tokenResponse;
        }

        /// <summary>
        /// Renews the session only when both the auth code in local settings and the refresh token
        /// in secure storage are non-empty; otherwise it returns without doing anything.
        /// </summary>
        private async Task RefreshAuthorizationDelegate()
        {
            var authCode = _localAppSettings.AuthCode;
            var refreshToken = await _secureStorageService.GetValue("RefreshToken");
            if (!string.IsNullOrEmpty(refreshToken) && !string.IsNullOrEmpty(authCode))
            {
                try
                {
                    TokenResponse response = await LoginRefresh(_localAppSettings.AuthCode, refreshToken);
                    // The response's refresh token replaces the stored one and is used for the
                    // next renewal.
                    await _secureStorageService.SetValue("RefreshToken", response.RefreshToken);
                }
                catch (LogonFailureException)
                {
                    // After a logon failure the stored token is removed, so later calls find it
                    // empty and skip the refresh. Other exceptions propagate to the caller.
                    _secureStorageService.RemoveValue("RefreshToken");
                }
            }
        }

        public virtual Task ConfirmAccountAsync(string accountId, string pinId, string verificationCode)
        {
            // The path account/{accountId}/confirm/{pinId} is built by concatenation, and the code
            // goes in a JSON body.
            return PostAsync("account/" + accountId + "/confirm/" + pinId, new { verificationCode }, PinFailureHandler);
        }

        public virtual Task<RequestPinResult> RequestPin(string accountId, bool strictOtp = true)
        {
            // With strictOtp at its default of true this sends Strict. A 404 becomes
            // InvalidAccountOrPinException.
            return PostAsync<RequestPinResult>("account/" + accountId + "/requestPinWithSetting",
            new { otpSetting = GetOtpSettingType(strictOtp) },
            (statusCode, body) =>
            {
                if (statusCode == HttpStatusCode.NotFound)
                {
                    throw new InvalidAccountOrPinException();
                }
            });
        }

        public virtual Task<RequestPinResult> ChangeUsername(string username, bool strictOtp = true)
        {
            return PostAsync<RequestPinResult>("account/username/change", new { username, otpSetting = GetOtpSettingType(strictOtp) }, (statusCode, body) =>
            {
                if (statusCode == HttpStatusCode.Conflict)
                {
                    throw new AccountAlreadyExistsException();
                }
            });
        }

        public virtual Task ConfirmChangedUsername(string pinId, string verificationCode)
        {
            return PostAsync("account/username/confirm/" + pinId, new { verificationCode }, PinFailureHandler);
        }

        public virtual Task<RequestPinResult> ChangePassword(string password, string newPassword, bool strictOtp = true)
        {
            // 403 becomes IncorrectPasswordException and 412 PasswordComplexityException. Any
            // other status falls through the switch without throwing here.
            return PostAsync<RequestPinResult>("account/password/change", new
            {
                password,
                newPassword,
                otpSetting = GetOtpSettingType(strictOtp)
            }, (statusCode, body) =>
            {
                switch (statusCode)
                {
                    case HttpStatusCode.Forbidden:
                        throw new IncorrectPasswordException();
                    case HttpStatusCode.PreconditionFailed:
                        throw new PasswordComplexityException();
                }
            });
        }

        public virtual Task ConfirmChangedPassword(string pinId, string verificationCode)
        {
            return PostAsync("account/password/change/confirm/" + pinId, new { verificationCode }, PinFailureHandler);
        }

        public virtual Task<RequestPinResult> ResetPassword(string username, string newPassword, bool strictOtp = true)
        {
            // 403 becomes AccountLockoutException, 404 AccountNotFoundException and 412
            // PasswordComplexityException.
            return PostAsync<RequestPinResult>("account/password/reset", new { username, newPassword, otpSetting = GetOtpSettingType(strictOtp) }, (statusCode, body) =>
            {
                switch (statusCode)
                {
                    case HttpStatusCode.Forbidden:
                        throw new AccountLockoutException();
                    case HttpStatusCode.NotFound:
                        throw new AccountNotFoundException();
                    case HttpStatusCode.PreconditionFailed:
                        throw new PasswordComplexityException();
                }
            });
        }

        public Task ConfirmResetPassword(string pinId, string username, string verificationCode)
        {
            // Unlike the other confirm calls, this one sends the username along with the code.
            return PostAsync("account/password/reset/confirm/" + pinId, new { username, verificationCode }, PinFailureHandler);
        }

        public virtual Task<DeregisterRequestResult> DeregisterProfile(string customerTitle, string customerFirstName, string customerSurname, string mobileCode, string mobileNumber)
        {
            // A 409 becomes a LeadsConflictException from the Leads API namespace.
            return PostAsync<DeregisterRequestResult>("account/deregister", new
            {
                customerTitle,
                customerFirstName,
                customerSurname,
                mobileCode,
                mobileNumber
            }, (statusCode, body) =>
            {
                if (statusCode == HttpStatusCode.Conflict)
                {
                    throw new LeadsConflictException("De-registration", "Something went wrong.");
                }
            });
        }

        /// <summary>
        /// Shared by all four confirm calls: 404 becomes InvalidAccountOrPinException and 410 Gone
        /// becomes PinExpiredException. Any other status returns without throwing.
        /// </summary>
        private void PinFailureHandler(HttpStatusCode statusCode, string body)
        {
            switch (statusCode)
            {
                case HttpStatusCode.NotFound:
                    throw new InvalidAccountOrPinException();
                case HttpStatusCode.Gone:
                    throw new PinExpiredException();
            }
        }

        /// <summary>
        /// Virtual, so subclasses can supply a different id; LoginRefresh sends whatever this
        /// returns.
        /// </summary>
        public virtual string GetDeviceId()
        {            
            return CrossDeviceInfo.Current.Id;
        }

        /// <summary>
        /// true maps to Strict and false to Default. Each PIN-requesting call passes its strictOtp
        /// argument here, and that argument defaults to true.
        /// </summary>
        private OtpSettingType GetOtpSettingType(bool strictOtp)
        {
            if (!strictOtp)
            {
                return OtpSettingType.Default;
            }
            return OtpSettingType.Strict;
        }
    }
}
