/*
 * One title and content pair on a summary card, each given as text and a model path. Orientation
 * defaults to zero, which matches neither member.
 */
using ScreenDriver.Xamarin.Models.Enums;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class SummaryCardContent
    {
        public string ContentTitle { get; set; }
        public string ContentTitleModelPath { get; set; }
        public string Content { get; set; }
        public string ContentModelPath { get; set; }
        public Orientation Orientation { get; set; }
    }
}
