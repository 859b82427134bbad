/*
 * Summary card settings: card title and heading each as text and a model path, content items
 * inline or by model path, and an illustration flag.
 */
using System.Collections.Generic;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class SummaryCardControlMetadata
    {
        public string CardTitle { get; set; }
        public string CardTitleModelPath { get; set; }
        public string Heading { get; set; }
        public string HeadingModelPath { get; set; }
        public List<SummaryCardContent> SummaryCardContent { get; set; }
        public string SummaryCardContentModelPath { get; set; }
        public bool IsIllustration { get; set; }
    }
}
