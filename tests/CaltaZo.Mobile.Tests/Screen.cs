using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CaltaZo.Mobile.Host;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Tests
{
    // What a person reads on the screen: the text of every label and span in a page or view.
    public static class Screen
    {
        public static IEnumerable<string> Texts(Element element)
        {
            if (element is Label label)
            {
                if (!string.IsNullOrEmpty(label.Text))
                {
                    yield return label.Text;
                }

                foreach (var span in label.FormattedText?.Spans ?? Enumerable.Empty<Span>())
                {
                    yield return span.Text;
                }
            }

            foreach (var child in element.LogicalChildren.ToList())
            {
                foreach (var text in Texts(child))
                {
                    yield return text;
                }
            }
        }

        public static async Task Until(Func<bool> condition, int seconds = 10)
        {
            if (!await MobileHost.Until(condition, seconds))
            {
                throw new TimeoutException("The screen did not change as expected.");
            }
        }
    }
}
