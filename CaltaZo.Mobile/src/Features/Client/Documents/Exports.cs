/*
 * Holds the details of a person who should receive documents, plus the three string values of a
 * document request. Every Recipient property stores its value through SetProperty from
 * ValidationBase, and data-annotation attributes state which values are valid.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.DataAnnotations;
using System.ComponentModel.DataAnnotations;

namespace CaltaZo.Mobile.Features.Client.Documents
{
    public sealed class Recipient : ValidationBase
    {
        private string _heading;
        /// <summary>
        /// Heading carries no annotations, so any value, null included, passes these rules.
        /// </summary>
        public string Heading
        {
            get { return _heading; }
            set { SetProperty(ref _heading, value); }
        }

        private string _business;
        [StringLength(50)]
        public string Business
        {
            get { return _business; }
            set { SetProperty(ref _business, value); }
        }

        private string _name;
        /// <summary>
        /// Required rejects null, empty or whitespace text by default, on top of the 50-character
        /// cap.
        /// </summary>
        [StringLength(50)]
        [Required(ErrorMessage = "Name is required")]
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        private string _emailAddress;
        /// <summary>
        /// Fully qualified because both imported namespaces define an EmailAddress attribute, so
        /// the short name would be ambiguous.
        /// </summary>
        [CaltaZo.Mobile.Framework.DataAnnotations.EmailAddress]
        [Required(ErrorMessage = "An email address is required")]
        public string EmailAddress
        {
            get { return _emailAddress; }
            set { SetProperty(ref _emailAddress, value); }
        }

        private bool _doNotSendToCompany;
        public bool DoNotSendToCompany
        {
            get { return _doNotSendToCompany; }
            set { SetProperty(ref _doNotSendToCompany, value); }
        }
    }

    /// <summary>
    /// Plain auto-properties with no validation or setter logic, unlike Recipient.
    /// </summary>
    public class RequestDocumentsParameters
    {
        public string FacilityNumber { get; set; }
        public string DocumentType { get; set; }
        public string ProductKey { get; set; }
    }
}
