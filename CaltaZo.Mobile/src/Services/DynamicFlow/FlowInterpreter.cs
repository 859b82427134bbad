/*
 * Runs a multi-step flow described by fetched definitions, drawing each step into one StackLayout
 * and animating the previous slide away. It fetches a module of flows, then picks the next step
 * whose visibility expression holds against the view model's DataModel, which is shared with
 * control builders, analytics and the flow service. On each submit it validates the step's
 * controls and sends the DataModel to the flow service for that step. It merges the returned data
 * back, then switches flow, shows a result page or moves on. A stack of (flow type, step index)
 * entries serves back navigation and pull-to-refresh, including across flow switches. Start must
 * run before the other entry points.
 */
using AiForms.Layouts;
using Lottie.Forms;
using Newtonsoft.Json;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.ChatFlow;
using CaltaZo.Mobile.Features.Client.ChatFlow;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers.Resources;
using CaltaZo.Mobile.Services.Api.DynamicFlows;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder;
using CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls;
using CaltaZo.Mobile.Services.DynamicFlow.Events;
using CaltaZo.Mobile.Services.DynamicFlow.Exceptions;
using CaltaZo.Mobile.Services.ServiceHelpers;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Contracts;
using Refit;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using ScreenDriver.Xamarin.Models.Enums;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using Xamarin.Forms;
using static CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.AnimationTypes;
using System.Windows.Input;
using Prism.Services.Dialogs;
using CaltaZo.Mobile.Helpers;
using ChatViewParameters = CaltaZo.Mobile.Features.ChatFlow.ChatViewParameters;

namespace CaltaZo.Mobile.Services.DynamicFlow
{
    public class FlowInterpreter : BaseViewModel
    {
        /// <summary>
        /// Keys read from or written to the DataModel; the flow service result can set any of them,
        /// which is how the server steers status, messages and flow switches.
        /// </summary>
        private const string RETURN_STATUS = "returnStatus";
        private const string RETURN_MESSAGE = "returnMessage";
        private const string SWITCH_FLOW = "switchFlow";
        private const string FLOW_NAME = "flowName";
        private const string MODULE_NAME = "moduleName";
        private const string META_DATA = "metaData";
        private const string LOADING_TEXT = "";

        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IDynamicFlowService _flowService;
        private readonly IControlBuilderLocator _controlBuilderLocator;
        /// <summary>
        /// Shared with every control builder; its Source is empty until SetCurrentFlow sets it to
        /// the current flow name.
        /// </summary>
        private readonly ServiceProvider _serviceProvider;
        /// <summary>
        /// The host layout that holds exactly the current slide; CreateNewSlide clears it before
        /// adding the next one.
        /// </summary>
        private readonly StackLayout _layout;

        /// <summary>
        /// Both are replaced on every new slide, so ScrollTo and the element helpers always work on
        /// the latest slide.
        /// </summary>
        private ScrollView _scrollView;
        private StackLayout _stackLayout;
        /// <summary>
        /// Each entry records a step that was left forward, with the flow type it belonged to.
        /// GoBack pops it, and a flow switch pushes the step it leaves.
        /// </summary>
        private readonly Stack<StepHistoryItem> _stepHistory = new Stack<StepHistoryItem>();
        /// <summary>
        /// Builders for the visible controls of the drawn step, rebuilt on each draw and used only
        /// to validate before submitting.
        /// </summary>
        private List<IFlowControl> _currentControls = new List<IFlowControl>();
        /// <summary>
        /// Set to -1 by InitializeFlow, meaning no step shown yet, so the next search starts at
        /// step 0 and nothing is pushed to history.
        /// </summary>
        private int _currentStepIndex = 0;
        /// <summary>
        /// Set by RenderWebView once the embedded view is shown and reset on every step change or
        /// submit, so the same web view is not shown twice for one step visit.
        /// </summary>
        private bool _webViewRendered = false;
        private FlowType _flowType;
        private FlowDefinition _currentFlow;
        private StepDefinition _currentStep;
        /// <summary>
        /// The last fetched module. It is kept across steps and reloaded only when a flow from
        /// another module is needed.
        /// </summary>
        private ModuleDefinition _module;

        public ICommand ExecutePostStepTaskCommand { get; }
        public AsyncCommand OnDoneButtonTappedCommand { get; }
        public ICommand ShowCancelPromptCommand { get; }
        public AsyncCommand InitializeFlowCommand { get; }
        public ICommand RefreshCommand { get; }
        public ICommand GoBackCommand { get; }

        private readonly ChatViewModel _viewModel;
        /// <summary>
        /// A single looping typing animation shared by all slides; AddElementWithAnimation checks
        /// for it so that new elements go above it.
        /// </summary>
        private readonly View _loader = GetAnimationView(Typing, TypingWidth, TypingWidth, true, true);
        private readonly IPageDialogService _pageDialogService;
        /// <summary>
        /// Completion callbacks supplied by Start for the primary and secondary done buttons. They
        /// receive the navigation service, the DataModel and which button was tapped.
        /// </summary>
        private Func<INavigationService, ObservableDictionary<string, object>, DoneButtonType, Task> _onFlowCompletedCommand;
        private Func<INavigationService, ObservableDictionary<string, object>, DoneButtonType, Task> _onFlowCompletedSecondaryCommand;

        public FlowState FlowState { get; private set; }

        public FlowInterpreter(StackLayout layout, ChatViewModel vm, IAnalyticsService analyticsService,
            INavigationService navigationService, IPageDialogService pageDialogService, IPopupNavigation popupNavigation,
            IDynamicFlowService dynamicFlowService, IControlBuilderLocator controlBuilderLocator, IEventAggregator eventAggregator, IDialogService _dialogService)
            : base(popupNavigation)
        {
            _layout = layout;
            _viewModel = vm;
            _analyticsService = analyticsService;
            _navigationService = navigationService;
            _flowService = dynamicFlowService;
            _controlBuilderLocator = controlBuilderLocator;
            // Source starts empty and is set per flow in SetCurrentFlow.
            _serviceProvider = new ServiceProvider(analyticsService, navigationService, popupNavigation, _dialogService, string.Empty);

            _pageDialogService = pageDialogService;
            ShowCancelPromptCommand = new AsyncCommand(ShowCancelPrompt);
            InitializeFlowCommand = new AsyncCommand<FlowType>(InitializeFlow);
            RefreshCommand = new AsyncCommand(Refresh);
            GoBackCommand = new AsyncCommand(GoBack);
            ExecutePostStepTaskCommand = new AsyncCommand(async () => await ExecutePostStepTask());
            OnDoneButtonTappedCommand = new AsyncCommand<DoneButtonType>(OnDoneButtonTapped);
            // Other components can publish a ScrollEvent to bring a view into sight. The handler
            // runs on the UI thread, and a null view scrolls to the last child of the slide.
            eventAggregator.GetEvent<ScrollEvent>().Subscribe(async (view) => await ScrollTo(view), ThreadOption.UIThread);
            FlowState = FlowState.Initialized;
        }

        /// <summary>
        /// Re-shows the embedded view of a web-view step when it is not currently marked as
        /// rendered; it does nothing for other steps or before a step is set.
        /// </summary>
        public async Task ResumeFlow()
        {
            await RenderWebView();
        }

        /// <summary>
        /// Back is offered unless the step turns it off or is the final step.
        /// </summary>
        private bool CheckCanGoBack()
        {
            return !_currentStep.DisablePreviousStepButton && !_currentStep.IsFinalStep;
        }

        private async Task GoBack()
        {
            // Returns quietly when the view model disallows going back or there is nothing in
            // history, such as on the first step of the first flow.
            if (_viewModel.CanGoBack == false || _stepHistory.Count == 0)
                return;
            try
            {
                // The entry is popped before the flow is restored; SetCurrentFlow reloads the
                // module only when the entry belongs to another module.
                var previousStep = _stepHistory.Pop();
                if (await SetCurrentFlow(previousStep.FlowType))
                {
                    _currentStepIndex = previousStep.StepIndex;
                    _currentStep = _currentFlow.Steps[_currentStepIndex];
                    _viewModel.CanGoBack = CheckCanGoBack();
                    // Cleared so a web-view step reached by going back shows its web view again;
                    // true makes the new slide come in from the opposite direction.
                    _webViewRendered = false;
                    await DrawStepAtCurrentIndex(true);
                    _analyticsService.TrackEvent($"Flow Back From {_currentStep?.Name}");
                }
            }
            catch (Exception e)
            {
                await _navigationService.ShowErrorAsync(e);
                _analyticsService.TrackEvent($"Flow Error Back From {_currentStep?.Name}");
            }
        }

        /// <summary>
        /// Builds the intro slide: it adds the loader first, then adds logo, heading, subheading
        /// and intro card above it, and fades the loader out at the end. The intro card is given
        /// InitializeFlowCommand, so choosing a flow type there starts that flow.
        /// </summary>
        private async Task FlowIntroduction(ChatViewParameters parameters)
        {
            try
            {
                _analyticsService.TrackEvent("Flow App Introduction", new Dictionary<string, object> { { "flowtitle", parameters.FlowTitle }, { "flowname", string.Join(",", parameters.FlowTypes.Select(x => x.FlowName)) } });
                var container = await CreateNewSlide(false);

                View jumboLabel = LabelControl.GetJumboLabel(parameters.Heading);
                View subHeadingLabel = LabelControl.GetSubHeadingLabel(parameters.SubHeading);
                View introCard = IntroCardControl.GetControl(parameters.WelcomeText, parameters.FlowTypes, InitializeFlowCommand);
                await AddLoader(container);
                await AddCaltazoLogo(container);
                await AddElementWithAnimation(container, jumboLabel);
                await AddElementWithAnimation(container, subHeadingLabel);
                await AddElementWithAnimation(container, introCard);

                if (parameters.TsAndCsCommand != null)
                {
                    View tsAndCsLabel = LabelControl.GetLinkLabel("Terms and conditions", parameters.TsAndCsCommand);
                    await AddElementWithAnimation(container, tsAndCsLabel);
                }
                await RemoveLoader(container);
            }
            catch (Exception e)
            {
                await _navigationService.ShowErrorAsync(e);
                _analyticsService.TrackEvent($"Flow Intro Error on {_currentStep?.Name}");
            }

        }

        /// <summary>
        /// Entry point. It stores the completion callbacks and seeds the DataModel with metadata
        /// and the selected cause code, then loads the module for the first flow type. FlowTypes
        /// must hold at least one entry.
        /// </summary>
        public async Task Start(ChatViewParameters parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }

            _onFlowCompletedCommand = parameters.DoneCommand;
            _onFlowCompletedSecondaryCommand = parameters.SecondaryCommand;
            FlowState = FlowState.Started;
            _viewModel.DataModel[META_DATA] = parameters.MetaData;
            _viewModel.DataModel["selectedCauseCode"] = parameters.SelectedCauseCode;
            // GetFlow returns true only when it found a flow with this name, so the Find below
            // finds that same flow.
            if (await GetFlow(parameters.FlowTypes[0]))
            {
                var selectedFlow = _module.Flows.Find(x => x.Name.Equals(parameters.FlowTypes[0].FlowName));
                // The intro is shown only when neither the flow definition hides it nor the caller
                // suppresses it; otherwise the first flow starts at once.
                if (!selectedFlow.HideAppIntroStep && !parameters.SuppressIntroStep)
                    await FlowIntroduction(parameters);
                else
                    await InitializeFlow(parameters.FlowTypes[0]);
            }
        }

        /// <summary>
        /// Pull-to-refresh goes back one step rather than reloading. The short delay lets the
        /// refresh indicator appear before the slide changes.
        /// </summary>
        private async Task Refresh()
        {
            _viewModel.IsRefreshing = true;
            await Task.Delay(200);
            await GoBack();
            _viewModel.IsRefreshing = false;
        }

        /// <summary>
        /// Fetches the module holding flowType and sets _currentFlow to the flow with that name,
        /// returning whether one was found. With rethrowExceptions set, a JSON parse failure is
        /// raised as FlowNotSupportedException and other errors are rethrown with their original
        /// stack. Otherwise it shows the unsupported-version or generic error page and returns
        /// false.
        /// </summary>
        private async Task<bool> GetFlow(FlowType flowType, bool rethrowExceptions = false)
        {
            try
            {
                await ShowLoading(LOADING_TEXT);
                _module = await _flowService.GetFlow(flowType);
                await HideLoading();
                // Names are matched exactly, with string.Equals, so case matters.
                _currentFlow = _module.Flows.FirstOrDefault(x => x.Name.Equals(flowType.FlowName));

                return _currentFlow != null;
            }
            catch (JsonSerializationException e)
            {
                await HideLoading();
                _analyticsService.TrackEvent("Flow definition parse error");
                if (rethrowExceptions)
                {
                    throw new FlowNotSupportedException("Get Flow", e);
                }
                Log.Warning(new FlowNotSupportedException("Get Flow", e), "Error parsing flow definition");


                await HandleFlowNotSupportedException();
            }
            catch (Exception e)
            {
                await HideLoading();
                _analyticsService.TrackEvent("Error fetching flow definition");
                if (rethrowExceptions)
                {
                    ExceptionDispatchInfo.Capture(e).Throw();
                }
                Log.Error(e, "Error fetching flow definition");
                await _navigationService.NavigateAsync<Features.Global.ErrorView>(new NavigationParameters
                {
                    { "Behaviour", PageBehaviour.BackToRoot },
                    { "ContinueButtonText", "DONE" },
                    { "HasNavigationBar", true },
                    { "Heading", "Error" },
                    { "Message", "Something went wrong" },
                    { "PageTitle", "Error" },
                    { "Type", ErrorType.Generic }
                });
            }

            // Reached only after a handled error, so the current flow is cleared and callers see
            // false.
            _currentFlow = null;
            return false;
        }

        private async Task<bool> SetCurrentFlow(FlowType flowType)
        {
            // _flowType is null only before any flow has been set, so this intro event is tracked
            // only for the first flow of the session.
            if (_flowType == null)
            {
                _analyticsService.TrackEvent($"Flow {flowType.ModuleName} Intro",
                    new Dictionary<string, object> { { "flowname", flowType.FlowName } });
            }

            _flowType = flowType;
            _serviceProvider.Source = _flowType.FlowName;

            // The module is reused when it is already the one named by the flow type; otherwise it
            // is fetched again.
            if (_module == null || !_module.Name.Equals(_flowType.ModuleName))
            {
                await GetFlow(_flowType);
            }

            _currentFlow = _module.Flows.FirstOrDefault(x => x.Name.Equals(_flowType.FlowName));
            // The current flow name is written to FLOW_NAME, the key FlowSwitchRequired also reads
            // as the switch target, so a result that sets switchFlow must also set flowName to a
            // new value.
            _viewModel.DataModel[FLOW_NAME] = _currentFlow.Name;
            return _currentFlow != null;
        }

        /// <summary>
        /// Starts a flow at its first visible step. Removing SWITCH_FLOW first stops a switch flag
        /// merged from the previous flow from firing again after the first submit of the new flow.
        /// </summary>
        private async Task<bool> InitializeFlow(FlowType flowType)
        {
            try
            {
                _currentStepIndex = -1;
                _viewModel.DataModel.Remove(SWITCH_FLOW);
                if (await SetCurrentFlow(flowType))
                {
                    await MoveOnWithFlow();
                    return true;
                }
            }
            catch (Exception e)
            {
                await _navigationService.ShowErrorAsync(e, string.Empty, "Error");
                _analyticsService.TrackEvent($"Flow Initialize Error {_flowType?.FlowName}");
            }
            return false;
        }

        /// <summary>
        /// Each button helper adds nothing when its text is null or empty, so a step shows only the
        /// buttons whose text it defines.
        /// </summary>
        private async Task AddContinueButton(string continueText, StackLayout content)
        {
            if (!string.IsNullOrEmpty(continueText))
            {
                var button = GetBaseButton(continueText);
                // The continue button submits the step directly; it does not go through
                // ExecutePostStepTaskCommand.
                button.Clicked += async (a, b) => await ExecutePostStepTask();
                await AddElementWithAnimation(content, button);
            }
        }

        private async Task AddCancelButton(string cancelText, StackLayout layout)
        {
            if (!string.IsNullOrEmpty(cancelText))
            {
                var button = GetBaseButton(cancelText);
                button.Clicked += (sender, e) =>
                {
                    ShowCancelPromptCommand.Execute(null);
                };
                // The negative top margin pulls the cancel button up toward the button above it.
                button.Margin = new Thickness(30, -10, 30, 10);
                await AddElementWithAnimation(layout, button);
            }
        }

        private async Task AddDoneButton(string doneButtonText, StackLayout content, DoneButtonType doneButtonType)
        {
            if (!string.IsNullOrEmpty(doneButtonText))
            {
                // Done buttons fill the width. The primary one swaps the outline style from
                // GetBaseButton for the primary style.
                var baseButton = GetBaseButton(doneButtonText, true);
                if (doneButtonType == DoneButtonType.Primary)
                    baseButton.Style = BaseStyleResourceHelper.GetResource<Style>(ControlStyles.PrimaryButton);

                baseButton.Clicked += async (sender, args) =>
                {
                    if (doneButtonType.Equals(DoneButtonType.Primary))
                        await OnDoneButtonTapped(doneButtonType);
                    else
                        await OnSecondaryDoneButtonTapped(doneButtonType);
                };
                await AddElementWithAnimation(content, baseButton);
            }
        }


        /// <summary>
        /// Submits the step, then reports completion. ExecutePostStepTask catches its own
        /// exceptions, so the callback runs and FlowState becomes Complete even when validation or
        /// the service call fails. The callback's task is not awaited.
        /// </summary>
        private async Task OnDoneButtonTapped(DoneButtonType doneButtonType)
        {
            await ExecutePostStepTask();
            _analyticsService.TrackEvent($"Flow {_module.Name} Complete",
                new Dictionary<string, object> { { "flowname", _currentFlow.Name } });
            _onFlowCompletedCommand?.Invoke(_navigationService, _viewModel.DataModel, doneButtonType);
            FlowState = FlowState.Complete;
        }

        /// <summary>
        /// Same sequence as OnDoneButtonTapped, but invokes the secondary completion callback.
        /// </summary>
        private async Task OnSecondaryDoneButtonTapped(DoneButtonType doneButtonType)
        {
            await ExecutePostStepTask();
            _analyticsService.TrackEvent($"Flow {_module.Name} Complete",
                new Dictionary<string, object> { { "flowname", _currentFlow.Name } });
            _onFlowCompletedSecondaryCommand?.Invoke(_navigationService, _viewModel.DataModel, doneButtonType);
            FlowState = FlowState.Complete;
        }

        /// <summary>
        /// Common look for flow buttons: outline style, right-aligned unless fillContainer asks it
        /// to stretch.
        /// </summary>
        private static OUTGradientButton GetBaseButton(string continueText, bool fillContainer = false)
        {
            var button = new OUTGradientButton
            {
                Text = continueText,
                CornerRadius = 10,
                HorizontalOptions = fillContainer ? LayoutOptions.FillAndExpand : LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.End,
                Padding = ControlStyles.ButtonPadding,
                Style = BaseStyleResourceHelper.GetResource<Style>(ControlStyles.SecondaryButtonOutline),
                Margin = new Thickness(30, 0, 30, 10)
            };
            return button;
        }

        private async Task RenderWebView()
        {
            if (_currentStep != null)
            {
                // Only a web-view step whose first control is an EmbeddedView, and only when it is
                // not already marked rendered. Its metadata is read by deserializing the string
                // form of the control's Metadata.
                if (_currentStep.IsWebViewStep && _currentStep.Controls[0]?.Type == ControlType.EmbeddedView && !_webViewRendered)
                {
                    var metaData = (JsonConvert.DeserializeObject<ScreenDriver.Xamarin.Models.ModuleDefinition.Models.EmbeddedViewMetadata>(_currentStep.Controls[0].Metadata.ToString()));
                    // The embedded view gets the done command on the final step and the submit
                    // command otherwise, plus GoBackCommand. Its result decides whether the step
                    // counts as rendered.
                    _webViewRendered = await ControlBuilder.Controls.EmbeddedView.EmbeddedViewControl.ShowWebView(_viewModel.DataModel,
                        _serviceProvider, _currentStep.IsFinalStep ? OnDoneButtonTappedCommand : ExecutePostStepTaskCommand, metaData, GoBackCommand);
                }
            }
        }

        /// <summary>
        /// Returns the first later step whose visibility expression holds, or -1. For example, from
        /// index -1 with step 0 hidden and step 1 having no expression, it returns 1, because a
        /// null expression always counts as visible.
        /// </summary>
        public int FindNextStepIndex(int currentIndex)
        {
            for (var i = currentIndex + 1; i < _currentFlow.Steps.Count; i++)
            {
                if (EvaluateVisibilityExpression(_currentFlow.Steps[i].VisibilityExpression))
                {
                    return i;
                }
            }
            return -1;
        }

        private async Task MoveOnWithFlow()
        {
            // Forward movement from the current index; called after InitializeFlow sets -1 and
            // after each successful non-final submit.
            var nextStepIndex = FindNextStepIndex(_currentStepIndex);

            // No visible step remains, so nothing changes and a generic error is shown.
            if (nextStepIndex < 0)
            {
                _analyticsService.TrackEvent("Error - Flow Start");
                await _navigationService.ShowErrorAsync(null, "Something went wrong");
            }
            else
            {
                // The index is -1 at the start of a flow, so the start is not recorded. Flow
                // switches push their own entry in FlowSwitchRequired.
                if (_currentStepIndex >= 0)
                {
                    _stepHistory.Push(new StepHistoryItem(_flowType, _currentStepIndex));
                }

                _currentStepIndex = nextStepIndex;
                _currentStep = _currentFlow.Steps[nextStepIndex];
                _viewModel.CanGoBack = CheckCanGoBack();
                _webViewRendered = false;
                await DrawStepAtCurrentIndex();
            }
        }

        /// <summary>
        /// Creates a new slide, then either shows the embedded web view or builds every visible
        /// control through its builder. After the controls come the continue, primary done,
        /// secondary done and cancel buttons, in that order. Controls get the done command on the
        /// final step and the submit command otherwise.
        /// </summary>
        private async Task DrawStepAtCurrentIndex(bool isGoingBack = false)
        {
            var container = await CreateNewSlide(isGoingBack);

            // A web-view step gets an empty slide here; its content comes from the embedded view.
            if (_currentStep.IsWebViewStep && !_webViewRendered)
            {
                await RenderWebView();
            }
            else
            {
                _analyticsService.TrackEvent("Flow Draw Step", new Dictionary<string, object>
                {
                    { "flowname", _currentFlow.Name },
                    { "stepname", _currentStep.Name }
                });

                await AddCaltazoLogo(container);
                _currentControls.Clear();

                ICommand command = _currentStep.IsFinalStep ? OnDoneButtonTappedCommand : ExecutePostStepTaskCommand;
                foreach (var control in _currentStep.Controls)
                {
                    if (EvaluateVisibilityExpression(control.VisibilityExpression))
                    {
                        var builder = _controlBuilderLocator.GetBuilder(control, _viewModel.DataModel);
                        _currentControls.Add(builder);
                        // A primary button waits 500 ms after being added when moving forward, so
                        // it appears after the controls above it; going back adds everything
                        // without pauses.
                        await AddElementWithAnimation(container, await builder.GetView(_serviceProvider, command, isGoingBack), control.Type == ControlType.PrimaryButton && !isGoingBack ? 500 : 0);
                    }
                }

                await AddContinueButton(_currentStep.ContinueText, container);
                await AddDoneButton(_currentStep.DoneButtonText, container, DoneButtonType.Primary);
                await AddDoneButton(_currentStep.SecondaryDoneButtonText, container, DoneButtonType.Secondary);
                await AddCancelButton(_currentStep.CancelButtonText, container);
            }
        }

        /// <summary>
        /// A null expression means always visible. A missing model key yields a null value, which
        /// EvaluateExpression treats as not visible.
        /// </summary>
        private bool EvaluateVisibilityExpression(VisibilityExpression expression)
        {
            if (expression == null)
            {
                return true;
            }
            _viewModel.DataModel.TryGetValue(expression.ModelPath, out object modelValue);
            return EvaluateExpression(modelValue, expression.ComparisonOperator, expression.Value);
        }

        /// <summary>
        /// Supports only Equal and NotEqual and returns false for any other operator or any null
        /// input, so NotEqual against a missing value is also false. object.Equals on boxed values
        /// is type-sensitive: a long 1 does not equal an int 1.
        /// </summary>
        private bool EvaluateExpression(object modelValue, System.Linq.Expressions.ExpressionType? expressionType, object expressionValue)
        {
            if (expressionType != null && modelValue != null && expressionValue != null)
            {
                switch (expressionType)
                {
                    case System.Linq.Expressions.ExpressionType.Equal:
                        return modelValue.Equals(expressionValue);
                    case System.Linq.Expressions.ExpressionType.NotEqual:
                        return !modelValue.Equals(expressionValue);
                    default:
                        return false;
                }
            }
            return false;
        }

        private async Task AddElementWithAnimation(StackLayout container, View child, int delay = 0)
        {
            if (child != null)
            {
                // While the loader is in the slide, new elements are inserted just before it so it
                // stays last. RemoveLoader only fades it, so it stays in the slide and insertion
                // continues before it.
                if (container.Children.Contains(_loader))
                {
                    container.Children.Insert(container.Children.Count - 1, child);
                }
                else
                {
                    container.Children.Add(child);
                }

                // The pause applies only when the current runtime environment equals the combined
                // Debug and Development value; otherwise elements are added without waiting.
                if (delay > 0 && ((RuntimeEnvironment.Debug | RuntimeEnvironment.Development) == RuntimeEnvironmentHelper.CurrentRuntimeEnvironment))
                    await Task.Delay(delay);
            }
        }

        /// <summary>
        /// Reuses the shared loader: when it is already in the slide it is faded back in, otherwise
        /// it is added at scale 0 and scaled up over 250 ms.
        /// </summary>
        private async Task AddLoader(StackLayout container)
        {
            _loader.Margin = new Thickness(40, 0, 0, 0);
            if (container.Children.Contains(_loader))
            {
                _loader.Scale = 1;
                await _loader.FadeTo(1, 250);
            }
            else
            {
                _loader.Opacity = 1;
                _loader.Scale = 0;
                container.Children.Add(_loader);
                await _loader.ScaleTo(1, 250);
            }
        }

        /// <summary>
        /// Fades the loader out without removing it, then waits a further 50 ms.
        /// </summary>
        private async Task RemoveLoader(StackLayout container)
        {
            if (container.Children.Contains(_loader))
            {
                await _loader.FadeTo(0, 250);
                await Task.Delay(50);
            }
        }

        /// <summary>
        /// Builds a new StackLayout inside a ScrollView inside a RefreshView bound to the view
        /// model. The old slide slides out over 350 ms before it is replaced: up by the layout
        /// height when moving forward, down when going back.
        /// </summary>
        private async Task<StackLayout> CreateNewSlide(bool isGoingBack = false)
        {
            _stackLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Spacing = ControlStyles.MainLayoutSpacing,
                Margin = new Thickness(0, 50, 0, 10)
            };

            _scrollView = new ScrollView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Fill,
                Content = _stackLayout
            };

            var refreshLayout = new RefreshView { BindingContext = _viewModel, IsRefreshing = _viewModel.IsRefreshing, Command = RefreshCommand, Content = _scrollView };

            if (_layout.Children.Count > 0)
            {
                await _layout.Children[0].TranslateTo(_layout.X, isGoingBack ? _layout.Height : -_layout.Height, 350, Easing.Linear);
                _layout.Children.Clear();
            }

            _layout.Children.Add(refreshLayout);

            return _stackLayout;
        }

        /// <summary>
        /// Scrolls so the bottom of the view, including its bottom margin, lines up with the bottom
        /// of the scroll view. It adds the view's Y to the Y of each parent up to and including the
        /// slide. For example, with view Y 100, parent Y 400, slide Y 50, height 60, margin 10 and
        /// scroll height 500, it scrolls to 100+400+50+60+10-500 = 120.
        /// </summary>
        public async Task ScrollTo(View view)
        {
            view ??= _stackLayout.Children.LastOrDefault();
            if (view != null)
            {
                double height = view.Y;
                if (view.Parent != _stackLayout && view.Parent != null && view.Parent is View parentView)
                {
                    var finalView = view.Parent as View;
                    while (finalView != _stackLayout)
                    {
                        height += finalView?.Y ?? 0;
                        finalView = finalView?.Parent as View;
                    }
                    height += finalView?.Y ?? 0;
                }
                else
                {
                    height += _stackLayout.Y;
                }
                await _scrollView.ScrollToAsync(0, (height + view.Height + view.Margin.Bottom) - _scrollView.Height, true);
            }
        }

        private bool ValidateAllControlsOnCurrentStep()
        {
            // ToList makes every control run IsValid before All checks the results, so each
            // invalid control gets to flag itself instead of evaluation stopping at the first
            // failure.
            return _currentControls.Select(x => x.IsValid()).ToList().All(x => x);
        }

        /// <summary>
        /// Submit path: validate, fire pre-submit analytics, send the whole DataModel for the
        /// current module, flow and step, then merge the returned data into the DataModel. After
        /// that, a flow switch takes precedence; otherwise the return status decides whether to
        /// advance. Invalid input does nothing, and the finally block hides the loader on every
        /// path.
        /// </summary>
        private async Task ExecutePostStepTask()
        {
            try
            {

                if (ValidateAllControlsOnCurrentStep())
                {
                    await ShowLoading(LOADING_TEXT);
                    FirePreExecutionAnalyticsEvents();

                    var result = await _flowService.ExecutePostStepTask(_viewModel.DataModel.AsDictionary, _flowType.ModuleName, _currentFlow.Name, _currentStep.Name, PostStepTaskNonSuccessHandler);

                    // ConfigureAwait(true) resumes on the captured context, and the steps after it
                    // touch the DataModel and the UI.
                    await HideLoading().ConfigureAwait(true);

                    // Returned keys overwrite existing ones, which is how returnStatus,
                    // returnMessage, switchFlow, flowName and moduleName reach the checks below.
                    _viewModel.DataModel.JoinDictionary(result.Data);
                    _webViewRendered = false;
                    FirePostExecutionAnalyticsEvents();
                    if (!await FlowSwitchRequired())
                    {
                        if (await HandleSubmitResult())
                        {
                            // On the final step a successful submit stays put; completion is then
                            // handled by the done-button handlers.
                            if (!_currentStep.IsFinalStep)
                            {
                                await MoveOnWithFlow();
                            }
                        }
                    }
                }
            }
            catch (FlowNotSupportedException e)
            {
                Log.Warning(e, "Error parsing flow definition while switching flows");
                await HandleFlowNotSupportedException();
            }
            catch (HttpException e)
            {
                // A 400 response shows no error page here; any other HTTP status does.
                if (e.StatusCode != HttpStatusCode.BadRequest)
                {
                    await _navigationService.ShowErrorAsync(e);
                    _analyticsService.TrackEvent($"Flow Http Exception on {_currentStep?.Name}");
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Error executing post step task");
                await _navigationService.ShowErrorAsync(e);
                _analyticsService.TrackEvent($"Flow Exception on {_currentStep?.Name}");
            }
            finally
            {
                await HideLoading();
            }
        }

        private async Task HandleFlowNotSupportedException()
        {
            await _navigationService.NavigateAsync<UnsupportedAppFeatureView>(new NavigationParameters
            {
                { "PageTitle","Warning" },
                { "Heading", "Warning" },
                { "Message", AppSettings.AppInformation.UnsupportedVersionBodyText },
                { "PrimaryButtonText", "Update now"},
                { "SecondaryButtonText", "Back to home"}
            });
            _analyticsService.TrackEvent("Flow Unsupported feature");
        }

        /// <summary>
        /// Always tracks a "Next" event, with model keys from the analytics helper when it returns
        /// any. The step's own post-execution event fires when it has no conditions or when any
        /// condition holds.
        /// </summary>
        private void FirePostExecutionAnalyticsEvents()
        {
            var eventName = $"Flow {_module.Name} Next {_currentStep.Name}";
            var modelkeys = FlowAnalyticsHelper.GetModelKeysForAnalytics(_currentFlow.Name, _viewModel.DataModel, _currentStep.Controls);

            if (modelkeys.Count > 0)
                _analyticsService.TrackEvent(eventName, modelkeys);
            else
                _analyticsService.TrackEvent(eventName);

            //Fire post execution Analytic Event
            if (_currentStep.PostExecutionAnalyticsEvent != null)
            {
                if (_currentStep.PostExecutionAnalyticsEvent.FiresWhen.Count == 0 || _currentStep.PostExecutionAnalyticsEvent.FiresWhen.Any(EvaluateVisibilityExpression))
                    _analyticsService.TrackEvent(_currentStep.PostExecutionAnalyticsEvent.EventName, FlowAnalyticsHelper.GetAnalyticsEventData(_currentStep.PostExecutionAnalyticsEvent.EventData?.ToList(), _viewModel.DataModel, _flowType.FlowName, _currentStep.Name));
            }
        }

        /// <summary>
        /// Same rule as the post-execution event, applied before the service call: no conditions,
        /// or any one condition true.
        /// </summary>
        private void FirePreExecutionAnalyticsEvents()
        {
            //Fire pre execution Analytic Event
            if (_currentStep.PreExecutionAnalyticsEvent != null)
            {
                if (_currentStep.PreExecutionAnalyticsEvent.FiresWhen.Count == 0 || _currentStep.PreExecutionAnalyticsEvent.FiresWhen.Any(EvaluateVisibilityExpression))
                    _analyticsService.TrackEvent(_currentStep.PreExecutionAnalyticsEvent.EventName, FlowAnalyticsHelper.GetAnalyticsEventData(_currentStep.PreExecutionAnalyticsEvent.EventData?.ToList(), _viewModel.DataModel, _flowType.FlowName, _currentStep.Name));
            }
        }

        /// <summary>
        /// Passed to the flow service; the error dialog is marshalled to the main thread whichever
        /// thread calls it.
        /// </summary>
        private void PostStepTaskNonSuccessHandler(string errorMessage)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await _navigationService.ShowErrorAsync(null, "Error", null, errorMessage);
            });
        }

        /// <summary>
        /// Switches when the DataModel holds a true switchFlow and a flowName. It first looks the
        /// name up among known flow types. Failing that, it builds one from moduleName and fetches
        /// it, with parse errors rethrown as FlowNotSupportedException. Without a moduleName it
        /// throws FlowNotSupportedException, which ExecutePostStepTask turns into the
        /// unsupported-version page.
        /// </summary>
        private async Task<bool> FlowSwitchRequired()
        {
            _viewModel.DataModel.TryGetValue(SWITCH_FLOW, out object shouldSwitchVal);
            _viewModel.DataModel.TryGetValue(FLOW_NAME, out object flowNameToSwitchTo);

            if (shouldSwitchVal != null && flowNameToSwitchTo != null && Convert.ToBoolean(shouldSwitchVal))
            {
                var flowNameToSwitchToValue = Convert.ToString(flowNameToSwitchTo);
                var flowType = FlowTypeHelper.FindFlowByName(Convert.ToString(flowNameToSwitchTo));
                if (flowType == null)
                { // if flowType is null, check in data model
                    if (_viewModel.DataModel.ContainsKey(MODULE_NAME))
                    {
                        var flowTypeFromDataModel = new FlowType()
                        {
                            FlowName = flowNameToSwitchToValue,
                            ModuleName = (_viewModel.DataModel[MODULE_NAME]) as string
                        };

                        if (await GetFlow(flowTypeFromDataModel, true))
                        {
                            flowType = flowTypeFromDataModel;
                        }
                    }
                    else
                    {
                        throw new FlowNotSupportedException("Your app is outdated." + Environment.NewLine + "Please update to the latest version.");
                    }
                }
                // The step being left is recorded before InitializeFlow resets the index, so going
                // back from the new flow's first step returns to this step of the old flow.
                _stepHistory.Push(new StepHistoryItem(_flowType, _currentStepIndex));
                await InitializeFlow(flowType);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true only for Success, the only case in which the caller may advance. A missing
        /// status is read as 0. Error and ErrorHandledSuccessfully navigate to pages that go back
        /// to root, Warning shows a page that pops and then redraws the current step, and an
        /// unlisted status returns false silently.
        /// </summary>
        private async Task<bool> HandleSubmitResult()
        {
            _viewModel.DataModel.TryGetValue(RETURN_STATUS, out object status);
            _viewModel.DataModel.TryGetValue(RETURN_MESSAGE, out object errormessage);
            switch (Convert.ToInt16(status ?? 0))
            {
                case FlowReturnStatus.Success:
                    return true;

                case FlowReturnStatus.Error:
                    await _navigationService.NavigateAsync<Features.Global.ErrorView>(new NavigationParameters
                    {
                        { "Behaviour", PageBehaviour.BackToRoot },
                        { "ContinueButtonText", "DONE" },
                        { "HasNavigationBar", true },
                        { "Heading", "Error" },
                        { "Message", errormessage?.ToString() },
                        { "PageTitle", "Error" },
                        { "Type", ErrorType.Generic }
                    });
                    _analyticsService.TrackEvent("Flow Unhandled Error");
                    break;

                case FlowReturnStatus.ErrorHandledSuccessfully:
                    await _navigationService.NavigateAsync<Features.Global.SuccessView>(new NavigationParameters
                    {
                        { "Behaviour", PageBehaviour.BackToRoot },
                        { "ContinueButtonText", "DONE" },
                        { "HasNavigationBar", true },
                        { "Heading", "Success" },
                        { "Message", errormessage?.ToString() },
                        { "PageTitle", "Success" }
                    });
                    _analyticsService.TrackEvent("Flow Handled Error");
                    break;
                case FlowReturnStatus.Warning:
                    await _navigationService.NavigateAsync<Features.Global.WarningView>(new NavigationParameters
                    {
                        { "Behaviour", PageBehaviour.Pop },
                        { "ContinueButtonText", "BACK" },
                        { "HasNavigationBar", true },
                        { "Heading", "Warning" },
                        { "Message", errormessage?.ToString() },
                        { "PageTitle", "Warning" }
                    });
                    // Redraws the same step on a new slide so the user can change input and submit
                    // again.
                    await DrawStepAtCurrentIndex();
                    _analyticsService.TrackEvent("Flow Warning");
                    break;
            }
            return false;
        }

        /// <summary>
        /// Only an explicit "Yes" cancels; cancelling navigates back one page and leaves FlowState
        /// unchanged.
        /// </summary>
        private async Task ShowCancelPrompt()
        {
            if (await _pageDialogService.DisplayAlertAsync("Cancel", "Are you sure?", "Yes", "No"))
            {
                await CancelFlow();
            }
        }

        private async Task AddCaltazoLogo(StackLayout targetLayout, bool isGoingBack = false)
        {
            var animation = GetAnimationView(OUTLogo, OUTLogoHeight, OUTLogoWidth);
            animation.Margin = new Thickness(20, 20, 0, 0);
            // The logo waits 1500 ms before the next element is added when moving forward.
            await AddElementWithAnimation(targetLayout, animation, isGoingBack ? 0 : 1500);
        }

        /// <summary>
        /// Creates a Lottie view for the named animation, with assets under "images/". Looping sets
        /// RepeatCount to int.MaxValue; otherwise it plays once.
        /// </summary>
        private static View GetAnimationView(string type, int height, int width, bool loop = false, bool autoplay = true)
        {
            var animation = new AnimationView
            {
                IsVisible = true,
                IsEnabled = true,
                AutoPlay = true,
                Animation = type,
                WidthRequest = width,
                HeightRequest = height,
                RepeatCount = loop ? int.MaxValue : 0,
                ImageAssetsFolder = "images/",
                HorizontalOptions = LayoutOptions.Start
            };
            return animation;
        }

        /// <summary>
        /// Leaves the flow page; the step name is read after navigation, and the null-conditional
        /// handles a cancel before any step was drawn.
        /// </summary>
        private async Task CancelFlow()
        {
            await _navigationService.GoBackAsync();
            _analyticsService.TrackEvent($"Flow Canceled on {_currentStep?.Name}");
        }
    }
}
