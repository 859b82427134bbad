/*
 * A slider that snaps each value change to the nearest multiple of StepValue and adds bindable
 * thumb, thumb-border and track-side colors, plus a command that receives the current value when
 * SendSelectionFinished is called. The snapping handler reads StepValue at every change, so a new
 * StepValue applies from the next change on.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{

    public class OUTSlider : Slider, ISliderController
    {
        public static readonly BindableProperty ThumbColorProperty = BindableProperty.Create(nameof(ThumbColor), typeof(Color), typeof(OUTSlider), Xamarin.Forms.Color.FromHex("#fbfbfb"));
        public static readonly BindableProperty ThumbBorderColorProperty = BindableProperty.Create(nameof(ThumbBorderColor), typeof(Color), typeof(OUTSlider), Xamarin.Forms.Color.FromHex("#3F1A50"));
        /// <summary>
        /// Registered under the name "StepValue", matching the CLR property below; the default of 1
        /// snaps to whole numbers.
        /// </summary>
        public static readonly BindableProperty CurrentStepValueProperty = BindableProperty.Create("StepValue", typeof(double), typeof(OUTSlider), 1d);
        public static readonly BindableProperty MinSideColorProperty = BindableProperty.Create(nameof(MinSideColor), typeof(Color), typeof(OUTSlider), Xamarin.Forms.Color.FromHex("#642A75"));
        public static readonly BindableProperty MaxSideColorProperty = BindableProperty.Create(nameof(MaxSideColor), typeof(Color), typeof(OUTSlider), Xamarin.Forms.Color.FromHex("#A7A9AB"));
        public static readonly BindableProperty SelectionFinishedCommandProperty = BindableProperty.Create("SelectionFinishedCommand", typeof(ICommand), typeof(OUTSlider));


        public OUTSlider()
        {
            // Subscribed here, so snapping applies to values set from code or bindings as well as
            // to dragging.
            ValueChanged += OnSliderValueChanged;
        }

        public Color ThumbColor
        {
            get => (Color)GetValue(ThumbColorProperty);
            set => SetValue(ThumbColorProperty, value);
        }

        public Color ThumbBorderColor
        {
            get => (Color)GetValue(ThumbBorderColorProperty);
            set => SetValue(ThumbBorderColorProperty, value);
        }

        public double StepValue
        {
            get => (double)GetValue(CurrentStepValueProperty);
            set => SetValue(CurrentStepValueProperty, value);
        }


        public Color MinSideColor
        {
            get => (Color)GetValue(MinSideColorProperty);
            set => SetValue(MinSideColorProperty, value);
        }

        public Color MaxSideColor
        {
            get => (Color)GetValue(MaxSideColorProperty);
            set => SetValue(MaxSideColorProperty, value);
        }

        public ICommand SelectionFinishedCommand
        {
            get => (ICommand)GetValue(SelectionFinishedCommandProperty);
            set => SetValue(SelectionFinishedCommandProperty, value);
        }

        /// <summary>
        /// Hidden from IntelliSense; passes the already snapped Value to SelectionFinishedCommand
        /// without consulting CanExecute, and does nothing when no command is bound.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SendSelectionFinished()
        {
            SelectionFinishedCommand?.Execute(Value);
         
        }

        private void OnSliderValueChanged(object sender, ValueChangedEventArgs e)
        {
            // Example: StepValue 0.5 and NewValue 1.3 give 2.6, which rounds to 3. Math.Round
            // defaults to banker's rounding, so an exact half such as 2.5 rounds to 2.
            double newStep = Math.Round(e.NewValue / StepValue);

           
            // Setting Value raises ValueChanged again, but the second pass computes the same
            // multiple (here 3 × 0.5 = 1.5), so the handler settles after one extra call.
            Value = newStep * StepValue;           
        }
    }
}
