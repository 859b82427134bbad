/*
 * Backs a payment web page that is shown as a popup. Initialize reads the URLs, title, the
 * caller's ContinueCommand and the parent from navigation parameters, then logs a display event.
 * ContinueAndClose closes the popup, copies DesiredValue into the PaymentValueBinding object and
 * runs the caller's command. PaymentValueBinding exposes DesiredValue as a two-way bindable
 * property, so the value can reach a binding. Close logs an event and queues a pop of the top
 * popup on the main thread.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;

namespace CaltaZo.Mobile.Features.Client.ChatFlow
{
    public class PaymentWebViewModel : BaseViewModel, IInitialize
    {
        private IAnalyticsService _analyticsService;

        /// <summary>
        /// Parent, SuccessUrl, UnsuccessfulUrl, IsModal, DesiredValue, PaymentValueBinding and
        /// ShowCross assign their fields directly. Only URL and Title go through SetProperty and
        /// raise change notifications.
        /// </summary>
        private string _parent;
        public string Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        private string _url;
        public string URL
        {
            get { return _url; }
            set { SetProperty(ref _url, value); }
        }

        private string _successUrl;
        public string SuccessUrl
        {
            get { return _successUrl; }
            set { _successUrl = value; }
        }


        private string _unsuccessfulUrl;
        public string UnsuccessfulUrl
        {
            get { return _unsuccessfulUrl; }
            set { _unsuccessfulUrl = value; }
        }

        private string _title;
        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        private bool _isModal;
        public bool IsModal
        {
            get { return _isModal; }
            set { _isModal = value; }
        }

        public ICommand ContinueCommand { get; set; }
        public ICommand ContinueAndCloseCommand { get; }

        private object _desiredValue;
        public object DesiredValue
        {
            get { return _desiredValue; }
            set { _desiredValue = value; }
        }

        private PaymentValueBinding _paymentValueBinding;
        public PaymentValueBinding PaymentValueBinding
        {
            get { return _paymentValueBinding; }
            set { _paymentValueBinding = value; }
        }

        /// <summary>
        /// This default is overwritten in Initialize by GetValue&lt;bool&gt;. If the "ShowCross"
        /// key is absent, the value becomes false, not true.
        /// </summary>
        private bool _showCross = true;
        public bool ShowCross
        {
            get { return _showCross; }
            set { _showCross = value; }
        }

        /// <summary>
        /// The constructor and this setter assign _analyticsService. Every tracking call in this
        /// class is skipped while it is null.
        /// </summary>
        public IAnalyticsService AnalyticsService
        {
            get { return _analyticsService; }
            set { _analyticsService = value; }
        }
        public PaymentWebViewModel(
            IAnalyticsService analyticsService,
            IPopupNavigation popupNavigation)
            : base(popupNavigation)
        {
            _analyticsService = analyticsService;
            ContinueAndCloseCommand = new Command(ContinueAndClose);
            // Created once here; the public setter can swap in another instance before
            // ContinueAndClose copies the value into it.
            PaymentValueBinding = new PaymentValueBinding();
        }

       
        public void Initialize(INavigationParameters parameters)
        {
            ShowCross = parameters.GetValue<bool>("ShowCross");
            URL = parameters.GetValue<string>("Url");
            SuccessUrl = parameters.GetValue<string>("SuccessUrl");
            // The parameter key is "UnsuccessUrl", not the property name, so callers must use that
            // spelling.
            UnsuccessfulUrl = parameters.GetValue<string>("UnsuccessUrl");
            Title = parameters.GetValue<string>("Title");
            ContinueCommand = parameters.GetValue<ICommand>(nameof(ContinueCommand));
            Parent = parameters.GetValue<string>(nameof(Parent));
            // Logged once per Initialize call, with a null parent or URL sent as an empty string.
            _analyticsService?.TrackEvent("Payment view displayed", new Dictionary<string, object>
            {
                { "parent", _parent ?? "" },
                { "url", _url ?? "" }
            });
        }

        private void ContinueAndClose()
        {
            // Close logs "closed" and only queues the popup pop, so the steps below run without
            // waiting for the popup to disappear. The "closed" event is recorded before the
            // "continue" event.
            Close();
            // Anything bound to PaymentValueBinding.DesiredValue receives the value before the
            // caller's command runs. That command is given null as its parameter.
            PaymentValueBinding.DesiredValue = DesiredValue;
            ContinueCommand?.Execute(null);
            _analyticsService?.TrackEvent("Payment view continue command", new Dictionary<string, object>
            {
                { "parent", _parent ?? "" }
            });
        }

        public void Close()
        {
            _analyticsService?.TrackEvent("Payment view closed", new Dictionary<string, object>
            {
                { "parent", _parent ?? "" }
            });
            Device.BeginInvokeOnMainThread(async () =>
            {
                // Uses the static PopupNavigation.Instance and pops whichever popup is topmost,
                // with animation.
                await PopupNavigation.Instance.PopAsync(true);
            });
        }
    }

    public class PaymentValueBinding : BindableObject
    {
        /// <summary>
        /// Defaults to null and binds two-way by default, with no validation, coercion or change
        /// callbacks.
        /// </summary>
        public static readonly BindableProperty DesiredValueProperty =
            BindableProperty.Create(
                propertyName: "DesiredValue",
                returnType: typeof(object),
                declaringType: typeof(PaymentWebViewModel),
                defaultValue: null,
                defaultBindingMode: BindingMode.TwoWay,
                validateValue: null,
                propertyChanged: null,
                propertyChanging: null,
                coerceValue: null,
                defaultValueCreator: null
            );

        /// <summary>
        /// Reads and writes go through GetValue and SetValue, so bindings observe changes made
        /// through this wrapper.
        /// </summary>
        public object DesiredValue
        {
            get { return GetValue(DesiredValueProperty); }
            set { SetValue(DesiredValueProperty, value); }
        }
    }
}
