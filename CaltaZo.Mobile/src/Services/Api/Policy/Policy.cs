/*
 * A policy number with the products held under it, using Product from Account.
 */
using System.Collections.Generic;
using CaltaZo.Mobile.Services.Api.Account;

namespace CaltaZo.Mobile.Services.Api.Policy
{
    public class Policy
    {
        public string PolicyNumber { get; set; }

        public IList<Product> Products { get; set; }
    }
}
