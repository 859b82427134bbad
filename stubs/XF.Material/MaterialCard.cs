// Stand-in for XF.Material.Forms.UI.MaterialCard: a Frame with a material elevation that, when clickable,
// raises Clicked and runs ClickCommand on a tap.
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace XF.Material.Forms.UI
{
    public class MaterialCard : Frame
    {
        public static readonly BindableProperty ElevationProperty =
            BindableProperty.Create(nameof(Elevation), typeof(double), typeof(MaterialCard), 1d);

        public static readonly BindableProperty IsClickableProperty =
            BindableProperty.Create(nameof(IsClickable), typeof(bool), typeof(MaterialCard), false,
                propertyChanged: (b, o, n) => ((MaterialCard)b).SetClickable((bool)n));

        public static readonly BindableProperty ClickCommandProperty =
            BindableProperty.Create(nameof(ClickCommand), typeof(ICommand), typeof(MaterialCard));

        public static readonly BindableProperty ClickCommandParameterProperty =
            BindableProperty.Create(nameof(ClickCommandParameter), typeof(object), typeof(MaterialCard));

        readonly TapGestureRecognizer _tap;

        public MaterialCard()
        {
            _tap = new TapGestureRecognizer();
            _tap.Tapped += (sender, e) => OnClick();
        }

        public event EventHandler Clicked;

        public double Elevation
        {
            get => (double)GetValue(ElevationProperty);
            set => SetValue(ElevationProperty, value);
        }

        public bool IsClickable
        {
            get => (bool)GetValue(IsClickableProperty);
            set => SetValue(IsClickableProperty, value);
        }

        public ICommand ClickCommand
        {
            get => (ICommand)GetValue(ClickCommandProperty);
            set => SetValue(ClickCommandProperty, value);
        }

        public object ClickCommandParameter
        {
            get => GetValue(ClickCommandParameterProperty);
            set => SetValue(ClickCommandParameterProperty, value);
        }

        void SetClickable(bool clickable)
        {
            if (clickable && !GestureRecognizers.Contains(_tap))
            {
                GestureRecognizers.Add(_tap);
            }
            else if (!clickable)
            {
                GestureRecognizers.Remove(_tap);
            }
        }

        void OnClick()
        {
            if (!IsEnabled)
            {
                return;
            }

            Clicked?.Invoke(this, EventArgs.Empty);
            if (ClickCommand?.CanExecute(ClickCommandParameter) == true)
            {
                ClickCommand.Execute(ClickCommandParameter);
            }
        }
    }
}
