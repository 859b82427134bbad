/*
 * Holds the payment choices returned for a missed payment and turns them into one list for
 * display. App and web links are read from JSON as entries that carry only a method name and a
 * URL. PaymentOptions merges them, app links first, into new entries that have a readable name, a
 * type label and an image key picked from keywords in the name.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CaltaZo.Mobile.Services.Api.MissedPayments
{
    public class GetPaymentLinkResult
    {
        public class QrCodePaymentOption
        {
            public string QrCodeUrl { get; set; }
            public List<string> SupportedApplications { get; set; }
        }
        public class PaymentOption
        {
            public string PaymentMethodName { get; set; }
            public string PaymentUrl { get; set; }
            /// <summary>
            /// These three are left out of JSON and are only filled in by SetPaymentOptions.
            /// </summary>
            [JsonIgnore]
            public string PaymentName { get; set; }
            [JsonIgnore]
            public string PaymentType { get; set; }
            [JsonIgnore]
            public string ImageUrl { get; set; }
        }

        public List<PaymentOption> AppPaymentLinks { get; set; }
        public List<PaymentOption> WebPaymentLinks { get; set; }
        public QrCodePaymentOption QrCodeCodePayment { get; set; }
        public bool ProcessPaymentManually { get; set; }
        public MissedPayment Payment { get; set; }

        /// <summary>
        /// This is computed on every read, so each access builds new lists and objects, and edits
        /// to a returned entry are lost on the next read.
        /// </summary>
        [JsonIgnore]
        public List<PaymentOption> PaymentOptions => SetPaymentOptions();
        
        private List<PaymentOption> SetPaymentOptions()
        {
            // Underscores become spaces, so "Snap_Scan" shows as "Snap Scan". A null method name
            // becomes an empty string, so the keyword checks never see null. PaymentMethodName
            // itself is not copied to the new entries.
            var appPaymentOptions = AppPaymentLinks?.Select(appPayment => new PaymentOption
            {
                PaymentName = appPayment.PaymentMethodName?.Replace("_", " ") ?? string.Empty,
                PaymentType = "App Payment",
                PaymentUrl = appPayment.PaymentUrl
            }).ToList();

            // With no app links the Select yields null, so an empty list is started here for the
            // web links to join.
            appPaymentOptions ??= new List<PaymentOption>();

            // Web entries are appended after the app entries.
            if (WebPaymentLinks != null)
            {
                appPaymentOptions.AddRange(WebPaymentLinks.Select(wp => new PaymentOption
                {
                    PaymentName = wp.PaymentMethodName?.Replace("_", " ") ?? string.Empty,
                    PaymentType = "Web Payment",
                    PaymentUrl = wp.PaymentUrl
                }));
            }

            // Checks run in order and the first match wins: "Snap Scan" gets SnapScan and never
            // ScanAndPay. A missing method name arrives here as an empty PaymentName.
            foreach (var paymentOption in appPaymentOptions)
            {
                if (paymentOption.PaymentName.ToLower().Contains("snap"))
                {
                    paymentOption.ImageUrl = "SnapScan";
                }
                else if (paymentOption.PaymentName.ToLower().Contains("zap"))
                {
                    paymentOption.ImageUrl = "Zapper";
                }
                else if (paymentOption.PaymentName.ToLower().Contains("master"))
                {
                    paymentOption.ImageUrl = "CfspIllustration";
                }
                else if (paymentOption.PaymentName.ToLower().Contains("money"))
                {
                    paymentOption.ImageUrl = "CfspIllustration";
                }
                else if (paymentOption.PaymentName.ToLower().Contains("scan"))
                {
                    paymentOption.ImageUrl = "ScanAndPay";
                }
                else if (paymentOption.PaymentName.ToLower().Contains("card"))
                {
                    paymentOption.ImageUrl = "CardPayment";
                }
                else
                {
                    paymentOption.ImageUrl = "CfspIllustration";
                }
            }


            return appPaymentOptions;
        }
    }
}
