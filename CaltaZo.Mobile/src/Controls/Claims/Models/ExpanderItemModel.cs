/*
 * Plain data for an expandable progress step: the header, body and image, plus two requirement
 * lines, two required-document lines, the text and URL of a download link, and a bold and a normal
 * text for the documents-not-available case.
 */
using System.Diagnostics.CodeAnalysis;

namespace CaltaZo.Mobile.Controls.Claims.Models
{
    [ExcludeFromCodeCoverage]
    public class ExpanderItemModel
    {
        public string Header { get; set; }
        public string Body { get; set; }
        public string Image { get; set; }
        public string RequirementsHeader { get; set; }
        public string RequirementsOne { get; set; }
        public string RequirementsTwo { get; set; }
        public string RequiredDocsHeader { get; set; }
        public string RequiredDocsOne { get; set; }
        public string RequiredDocsTwo { get; set; }
        public string RequiredDocsDownloadText { get; set; }
        public string RequiredDocsDownloadUrl { get; set; }
        public string RequiredDocsNotAvailableBold { get; set; }
        public string RequiredNotDocsAvailableNormal { get; set; }
    }
}
