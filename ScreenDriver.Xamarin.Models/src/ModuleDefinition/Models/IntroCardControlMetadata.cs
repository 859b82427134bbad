/*
 * Intro card content: plain welcome text, styled text block items, and a list of flow choices.
 */
using System.Collections.Generic;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class IntroCardControlMetadata
    {
        public string WelcomeText { get; set; }
        public IList<TextBlockItem> WelcomeTextBlockItems { get; set; }
        public IList<FlowType> FlowTypes { get; set; }
    }
}
