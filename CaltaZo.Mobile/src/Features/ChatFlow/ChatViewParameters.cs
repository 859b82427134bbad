using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Services.DynamicFlow;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.ChatFlow
{
    /// <summary>
    /// Options handed to a chat flow. [Required] is a DataAnnotations marker and takes effect only
    /// where something runs validation on this object.
    /// </summary>
    public class ChatViewParameters
    {
        /// <summary>
        /// FlowTypes which should be accessible in this flow
        /// </summary>
        public List<FlowType> FlowTypes { get; set; }

        /// <summary>
        /// Title of this flow
        /// </summary>
        public string FlowTitle { get; set; }

        /// <summary>
        /// Text which is shown in the name step
        /// </summary>
        public string WelcomeText { get; set; }

        /// <summary>
        /// The text for the button in the quote flows for showing the complete page.
        /// </summary>
        public string ButtonText { get; set; }

        /// <summary>
        /// The header text for the last flows which will be shown in the complete step
        /// </summary>
        public string Heading { get; set; }
        /// <summary>
        /// The subheader text for the last flows which will be shown in the complete step
        /// </summary>
        public string SubHeading { get; set; }
        /// <summary>
        /// When the user taps on the terms and conditions text you can assosiate a command here
        /// </summary>
        public ICommand TsAndCsCommand { get; set; }

        /// <summary>
        /// When a user is at the end of a flow and (s)he should select a button "Start a FNOL" then you can also assosiated a command to that button
        /// </summary>
        [Required]
        public Func<Prism.Navigation.INavigationService, ObservableDictionary<string, object>, DoneButtonType, System.Threading.Tasks.Task> DoneCommand { get; set; }
        /// <summary>
        /// Same signature as DoneCommand: the navigation service, a string-keyed dictionary and the
        /// DoneButtonType. Unlike DoneCommand it is not marked Required.
        /// </summary>
        public Func<Prism.Navigation.INavigationService, ObservableDictionary<string, object>, DoneButtonType, System.Threading.Tasks.Task> SecondaryCommand { get; set; }

        /// <summary>
        /// Used to make sure the steps for this is pulled from the correct place
        /// </summary>
        public object MetaData { get; set; }

        /// <summary>
        /// Only used if the flows is a cause code flow
        /// </summary>
        public ControlOption SelectedCauseCode { get; set; }

        /// <summary>
        /// Used when you want to suppress the usage of the intro step
        /// </summary>
        public bool SuppressIntroStep { get; set; }
    }
}
