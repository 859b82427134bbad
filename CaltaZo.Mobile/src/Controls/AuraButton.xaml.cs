/*
 * A press-and-hold button view that logs analytics events, vibrates when the device supports it,
 * and drives a Lottie animation. Press and long-press log an event tagged with ParentName and the
 * test flag and then vibrate; press also starts the animation and release stops it. Whatever view
 * model becomes the binding context is passed on to the long-press behaviour. IsTestButton is
 * copied into the view model only when the binding context changes, so it should be set before
 * SetViewModel is called.
 */
using Lottie.Forms;
using CaltaZo.Mobile.Services.Analytics;
using Plugin.Vibrate.Abstractions;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls
{
    public partial class AuraButton : ContentView
    {
        private readonly IVibrate _vibration;
        private readonly IAnalyticsService _analyticsService;
        private readonly bool _canVibrate;
        private string _parentName;
        private bool _isTestButton;
        private bool _vibrationEnabled = true;

        public AuraButton()
        {
            InitializeComponent();

            _vibration = Plugin.Vibrate.CrossVibrate.Current;
            // A missing plugin instance yields false here, so Vibrate never calls through a null
            // _vibration.
            _canVibrate = _vibration?.CanVibrate ?? false;
            // Resolved once at construction, so the app container must already be built before
            // this control is created.
            _analyticsService = (IAnalyticsService)App.AppContainer.Resolve(typeof(IAnalyticsService));
        }

        public void SetViewModel(AuraButtonViewModel viewModel)
        {
            BindingContext = viewModel;
            LongPressBehaviour.BindingContext = BindingContext;
        }

        public AnimationView AnimationComponent => ButtonAnimation;

        #region Properties

        public bool IsTestButton
        {
            get => _isTestButton;
            set => _isTestButton = value;
        }

        public string ParentName
        {
            get => _parentName;
            set => _parentName = value;
        }

        public bool VibrationEnabled
        {
            get => _vibrationEnabled;
            set => _vibrationEnabled = value;
        }

        #endregion Properties

        #region Event Handlers

        private void Handle_LongPressed(object sender, EventArgs e)
        {
            OnLongPress();
        }

        private void Handle_Released(object sender, EventArgs e)
        {
            OnRelease();
        }

        private void Handle_Pressed(object sender, EventArgs e)
        {
            OnPress();
        }

        #endregion Event Handlers

        #region Helper Methods

        private void Vibrate()
        {
            if (_canVibrate)
                _vibration.Vibration();
        }

        private void OnLongPress()
        {
            // The "type" value is either "Test" or "Not"; the release event below carries only the
            // source.
            _analyticsService.TrackEvent("Panic button long-pressed", new Dictionary<string, object>()
            {
                { "source", ParentName },
                { "type", (IsTestButton ? "Test" : "Not") }
            });

            Vibrate();
        }

        private void OnRelease()
        {
            _analyticsService.TrackEvent("Panic button released", new Dictionary<string, object>()
            {
                { "source", ParentName }
            });

            // Android stops the animation after toggling AutoPlay, while other platforms limit
            // playback to frames 0 to 1 and then stop.
            if (Device.RuntimePlatform == Device.Android)
            {
                AnimationComponent.AutoPlay = false;
                AnimationComponent.AutoPlay = true;
                AnimationComponent.AutoPlay = false;

                AnimationComponent.StopAnimation();
            }
            else
            {
                AnimationComponent.AutoPlay = false;
                AnimationComponent.PlayMinAndMaxFrame(0, 1);
                AnimationComponent.StopAnimation();
            }
        }

        private void OnPress()
        {
            _analyticsService.TrackEvent("Panic button pressed", new Dictionary<string, object>()
            {
                { "source", ParentName },
                { "type", (IsTestButton ? "Test" : "Not") }
            });

            Vibrate();

            // Turning AutoPlay off leaves playback to the explicit call below.
            AnimationComponent.AutoPlay = false;
            AnimationComponent.PlayAnimation();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Only an AuraButtonViewModel receives the flag; any other context still reaches the
            // behaviour on the next line.
            if (BindingContext is AuraButtonViewModel viewModel)
                viewModel.IsTestButton = IsTestButton;

            LongPressBehaviour.BindingContext = BindingContext;
        }

        #endregion Helper Methods
    }
}
