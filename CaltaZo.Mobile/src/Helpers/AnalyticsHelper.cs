/*
 * Static, app-wide flags record how the current login or account creation began, and two getters
 * turn them into analytics labels. Callers set one flag, read its label, and call
 * ResetHelperProperties before the next attempt so stale flags are not reported again. When
 * several flags are set, the earlier check in each getter wins.
 */
using CaltaZo.Mobile.Services.Api.Registration;

namespace CaltaZo.Mobile.Helpers
{
    public static class AnalyticsHelper
    {
        public static bool IsIdNumberLogin { get; set; }

        public static bool IsPolicyNumberLogin { get; set; }

        public static bool IsBiometricLogin { get; set; }

        public static LoginAuditType LoginAuditType { get; set; }

        public static bool RsaIdCreateOutId { get; set; }

        public static bool PolicyNumberCreateOutId { get; set; }

        /// <summary>
        /// Why the login under way would count as failed; set before each attempt.
        /// </summary>
        public static string FailReasonMessage { get; set; }

        public static string GetLoginRegistrationSource()
        {
            // The order of checks decides the label. With both the ID and biometric flags set, the
            // result is "rsa_id". With no flag set, it falls back to "out_id".
            if (IsIdNumberLogin)
                return "rsa_id";
            if (IsPolicyNumberLogin)
                return "policy_number";
            if (IsBiometricLogin)
                return "biometrics";
            return "out_id";
        }

        public static string GetCreateOutIdOption()
        {
            if (RsaIdCreateOutId)
                return "rsa_id";
            if (PolicyNumberCreateOutId)
                return "policy_number";
            // An empty string means neither create option was flagged.
            return string.Empty;
        }

        public static void ResetHelperProperties()
        {
            // LoginAuditType is not cleared here and keeps its last value.
            IsIdNumberLogin = false;
            IsPolicyNumberLogin = false;
            IsBiometricLogin = false;
            RsaIdCreateOutId = false;
            PolicyNumberCreateOutId = false;
            FailReasonMessage = null;
        }
    }
}
