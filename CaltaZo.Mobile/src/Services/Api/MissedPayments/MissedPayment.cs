/*
 * Holds one missed payment as the client reads it: the policy, the payment-period and resubmission
 * dates, the premium and products value as strings, the product list, two source fields, and
 * whether the payment is complete.
 */
using System;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.MissedPayments
{
    public class MissedPayment
    {
        public DateTime ResubDate { get; set; }
        public IEnumerable<Product> Products { get; set; }
        public DateTime PaymentPeriodEnd { get; set; }
        public string PolicyNumber { get; set; }
        public string Premium { get; set; }
        public DateTime PaymentPeriodStart { get; set; }
        public string AcbSource { get; set; }
        public string DrSourceKey { get; set; }
        public string ProductsValue { get; set; }
        public bool PaymentComplete { get; set; }
    }

    public class Product
    {
        public string ProductName { get; set; }
        public string ProductCode { get; set; }
    }
}
