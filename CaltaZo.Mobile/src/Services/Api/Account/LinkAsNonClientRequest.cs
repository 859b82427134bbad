/*
 * Personal details for a non-client link: first name, surname, cell number and identity number.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Account
{
    public class LinkAsNonClientRequest
    {
        public String FirstName { get; set; }
        public String Surname { get; set; }
        public String CellNumber { get; set; }
        public String IdentityNumber { get; set; }
    }
}
