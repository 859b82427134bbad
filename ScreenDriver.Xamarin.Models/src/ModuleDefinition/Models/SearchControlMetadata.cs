/*
 * Search control settings: the result Type and which of its properties to display, the search URL
 * and query, page and field titles, and control definitions for display fields.
 */
using System;
using System.Collections.Generic;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class SearchControlMetadata
    {
        public Type SearchResultType { get; set; }
        public string SearchResultDisplayProperty { get; set; }
        public string SearchURL { get; set; }
        public string Query { get; set; }
        public string PageTitle { get; set; }
        public string FormFieldTitle { get; set; }
        public string SecondaryTitle { get; set; }
        public string TertiaryTitle { get; set; }
        public List<ControlDefinition> DisplayFields { get; set; }
    }
}
