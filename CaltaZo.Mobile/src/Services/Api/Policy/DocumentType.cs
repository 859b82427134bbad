/*
 * Describes one kind of policy document by letter type, description and category. Products lists
 * the attached product types, each wrapped in an object that holds a single string.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Policy
{
    public class DocumentType
    {
        public string LetterType { get; set; }
        public string DocumentDescription { get; set; }
        public string DocumentCategory { get; set; }
        public IList<DocumentProductType> Products { get; set; }
    }

    public class DocumentProductType
    {
        public string ProductType { get; set; }
    }
}
