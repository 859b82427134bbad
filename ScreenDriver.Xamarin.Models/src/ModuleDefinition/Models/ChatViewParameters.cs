/*
 * Text and flow choices for a chat view, built by the chat view parameter helpers. MetaData is
 * untyped, and the panic-assist helper leaves ButtonText unset.
 */
using System.Collections.Generic;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class ChatViewParameters
    {                        
        public List<FlowType> FlowTypes { get; set; }
        public string FlowTitle { get; set; }
        public string WelcomeText { get; set; }
        public string ButtonText { get; set; }
        public string Heading { get; set; }
        public string SubHeading { get; set; }
        public object MetaData { get; set; }
    }
}
