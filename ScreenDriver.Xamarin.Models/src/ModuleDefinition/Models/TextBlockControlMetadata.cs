/*
 * Text block settings: an animate flag, styled items, and a bullet char that defaults to the null
 * character.
 */
using System.Collections.Generic;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class TextBlockControlMetadata
    {
        public bool Animate { get; set; }
        public List<TextBlockItem> TextBlockItems { get; set; }
        public char BulletSymbol { get; set; }
    }
}
