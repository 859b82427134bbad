/*
 * Builds a gradient intro card from flow metadata, with a heading on top and one button per flow
 * type below. GetView reads the control's metadata and resolves each listed flow type by name. It
 * then passes the text, flow types and command to the static GetControl, which also works when no
 * style dictionary is given. Every button shares the one command and passes its own FlowType as
 * the parameter, so the command decides what to start. Size-change handlers feed the measured
 * stack heights into the card once layout has run.
 */
using Newtonsoft.Json;
using CaltaZo.Mobile.Controls.DynamicFlow;
using CaltaZo.Mobile.Resources;
using CaltaZo.Mobile.Services.ServiceHelpers;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    public class IntroCardControl : FlowControlBase
    {
        public IntroCardControl(IEnumerable<Type> validatorTypes)
            : base(validatorTypes)
        { }

        public async override Task<View> GetView(ServiceProvider services, ICommand command = null, bool isGoingBack = false)
        {
            // The metadata is turned back into JSON text and deserialized into
            // IntroCardControlMetadata, which supplies WelcomeText and FlowTypes.
            var metadata = JsonConvert.DeserializeObject<IntroCardControlMetadata>(_controlDefinition.Metadata.ToString());

            // No asynchronous work happens here, and awaiting a completed task returns at once.
            await Task.CompletedTask;

            return GetControl(metadata.WelcomeText, GetFlowTypes(metadata.FlowTypes), command, BaseStyleResourceDictionary);
        }

        public static View GetControl(string heading,
                                      List<FlowType> flowTypes,
                                      ICommand buttonCommand,
                                      BaseStyleResourceDictionary baseStyleResourceDictionary = null)
        {
            // A fresh dictionary is created when none is passed, so static callers can still look
            // up every style key used below.
            BaseStyleResourceDictionary styles = baseStyleResourceDictionary ?? new BaseStyleResourceDictionary();

            var introCardInnerGrid = new Grid
            {
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            var headingLabel = new Label()
            {
                Style = (Style)styles[ControlStyles.IntroBlockHeadingStyle],
                Text = heading,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(30, 30)
            };

            var headingStack = new StackLayout
            {
                Children = { headingLabel }
            };

            Style primaryButtonStyle = (Style)styles[ControlStyles.SecondaryButton];
            Style primaryButtonOutline = (Style)styles[ControlStyles.SecondaryButtonOutline];
            
            var buttonStack = new StackLayout();

            // The first flow type is treated differently from the rest. With three flow types,
            // button 0 takes the style read from SecondaryButton and margin 30,15,30,10. Buttons 1
            // and 2 take the SecondaryButtonOutline style and margin 30,0,30,15.
            for (int i = 0; i < flowTypes.Count; i++)
            {
                var button = new Button
                {
                    Text = flowTypes[i].DisplayText,
                    Style = i == 0 ? primaryButtonStyle : primaryButtonOutline,
                    Command = buttonCommand,
                    CommandParameter = flowTypes[i],
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.End,
                    Margin = i == 0 ? new Thickness(30, 15, 30, 10) : new Thickness(30, 0, 30, 15)
                };

                buttonStack.Children.Add(button);
            }

            introCardInnerGrid.Children.Add(headingStack, 0, 0);
            introCardInnerGrid.Children.Add(buttonStack, 0, 1);

            var card = new FlowIntroCard
            {
                TopBaseColor = (Color)styles[ControlStyles.IntroCardLightGreen],
                TopGradientFadeToColor = (Color)styles[ControlStyles.IntroCardDarkGreen],
                BottomBaseColor = Color.White,
                BottomGradientFadeToColor = (Color)styles[ControlStyles.TertiaryLight],
                TopGradientEnabled = true,
                BottomGradientEnabled = true,
                Content = introCardInnerGrid,
                ShadowEnabled = false,
                Margin = new Thickness(30, 0, 30, 0)
            };
            // The gap between the heading row and the button row comes from the card's NudgeDepth,
            // so it can only be read after the card is created.
            introCardInnerGrid.RowSpacing = card.NudgeDepth;

            // Heights are known only after layout, so the card's TopContentHeight and
            // BottomContentHeight are updated on each size change. The heights are truncated to
            // int, so 87.6 becomes 87.
            headingStack.SizeChanged += (sender, e) =>
            {
                var stackLayout = (StackLayout)sender;
                card.TopContentHeight = (int)stackLayout.Height;
            };

            buttonStack.SizeChanged += (sender, e) =>
            {
                var stackLayout = (StackLayout)sender;
                card.BottomContentHeight = (int)stackLayout.Height;
            };

            return card;
        }

        private List<FlowType> GetFlowTypes(IEnumerable<FlowType> flowTypes)
        {
            // Each metadata entry is replaced by what FindFlowByName returns for its FlowName,
            // keeping the same order.
            return flowTypes
                .Select(flowType => FlowTypeHelper.FindFlowByName(flowType.FlowName))
                .ToList();
        }
    }
}
