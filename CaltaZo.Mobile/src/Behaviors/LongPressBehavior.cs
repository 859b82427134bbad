/*
 * Attaches to a Button and fires LongPressed, then runs LongPressCommand, once the button has been
 * held for Duration milliseconds. A press clears the released flag and starts a one-shot threading
 * timer, and a release or loss of focus sets the flag and disposes the timer. The timer callback
 * runs on a pool thread. It disposes the timer, drops out if the button was already released, and
 * otherwise moves OnLongPressed onto the main thread. The lock guards creating and disposing the
 * timer across the UI and timer threads.
 */
using System.Runtime.CompilerServices;
using System;
using System.Threading;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Behaviors
{
    public class LongPressBehavior : Behavior<Button> 
    {
        public static readonly BindableProperty LongPressCommandProperty = BindableProperty.Create("LongPressCommand",
            typeof(ICommand), typeof(LongPressBehavior), null, BindingMode.TwoWay);

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create("CommandParameter",
            typeof(object), typeof(LongPressBehavior), null, BindingMode.TwoWay);

        /// <summary>
        /// Hold time in milliseconds, 3000 by default. It is read when a press starts, so a change
        /// takes effect on the next press.
        /// </summary>
        public static readonly BindableProperty DurationProperty =
            BindableProperty.Create("Duration", typeof(int), typeof(LongPressBehavior), 3000, BindingMode.TwoWay);

        private readonly object _syncObject = new object();
        
        
        private Timer _timer;
        /// <summary>
        /// Starts true so that a timer callback with no press in progress does nothing. It is
        /// volatile because it is written on the UI thread and read in Timer_Elapsed on a pool
        /// thread.
        /// </summary>
        private volatile bool _isReleased;

        public LongPressBehavior()
        {
            _isReleased = true;
        }

        public event EventHandler LongPressed;

        public event EventHandler Pressed;

        public event EventHandler Released;

        public int Duration
        {
            get => (int) GetValue(DurationProperty);
            set => SetValue(DurationProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public ICommand LongPressCommand
        {
            get => (ICommand) GetValue(LongPressCommandProperty);
            set => SetValue(LongPressCommandProperty, value);
        }

        protected override void OnAttachedTo(Button button)
        {
            base.OnAttachedTo(button);
            button.Pressed += Button_Pressed;
            button.Released += Button_Released;
            // Losing focus counts as a release, so a press that ends without a Released event
            // still cancels the timer.
            button.Unfocused += Button_Released;
        }

        protected override void OnDetachingFrom(Button button)
        {
            base.OnDetachingFrom(button);
            button.Pressed -= Button_Pressed;
            button.Released -= Button_Released;
            button.Unfocused -= Button_Released;
        }

        private void DeInitializeTimer()
        {
            lock (_syncObject)
            {
                if (_timer == null)
                {
                    return;
                }

                // Stops any pending callback before the timer is disposed.
                _timer.Change(Timeout.Infinite, Timeout.Infinite);
                _timer.Dispose();
                _timer = null;
            }
        }

        private void InitializeTimer()
        {
            lock (_syncObject)
            {
                // The period is Infinite, so the timer fires once, Duration milliseconds after the
                // press.
                _timer = new Timer(Timer_Elapsed, null, Duration, Timeout.Infinite);
            }
        }

        private void Timer_Elapsed(object state)
        {
            // If a release already cleared the timer, this finds it null and returns.
            DeInitializeTimer();
            if (_isReleased)
            {
                return;
            }

            // The callback is off the UI thread, so handlers and the command are moved to the main
            // thread.
            Device.BeginInvokeOnMainThread(OnLongPressed);
        }

        private void Button_Pressed(object sender, EventArgs e)
        {
            _isReleased = false;
            InitializeTimer();
            Pressed?.Invoke(this, EventArgs.Empty);
        }

        private void Button_Released(object sender, EventArgs e)
        {
            _isReleased = true;
            DeInitializeTimer();
            Released?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnLongPressed()
        {
            LongPressed?.Invoke(this, EventArgs.Empty);
            // LongPressed is raised first, and the command runs only when CanExecute accepts the
            // same CommandParameter.
            if (LongPressCommand != null && LongPressCommand.CanExecute(CommandParameter))
            {
                LongPressCommand.Execute(CommandParameter);
            }
        }

    }
}
