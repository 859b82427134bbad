/*
 * Holds a PinId and a VerificationCode as plain settable string properties, with no checks or
 * behaviour of its own.
 */
using Prism.Navigation;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.Extensions;
using Rg.Plugins.Popup.Contracts;
using System.Text.Json;
using CaltaZo.Mobile.Framework;

namespace CaltaZo.Mobile.Features.Global
{
    public class SubmitOtpParameters
    {
        public string PinId { get; set; }
        public string VerificationCode { get; set; }
    }
}
