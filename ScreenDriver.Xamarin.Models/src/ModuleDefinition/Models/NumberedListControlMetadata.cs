/*
 * Numbered list contents: fixed items and a model path for items.
 */
using System.Collections.Generic;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class NumberedListControlMetadata
    {
        public List<string> Items { get; set; }
        public string ItemsModelPath { get; set; }
    }
}
