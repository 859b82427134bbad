/*
 * Declares a card-style container whose look is set through bindable properties: base and gradient
 * fade-to colors for a top and a bottom area, switches for the shadow and for each gradient, a
 * nudge depth, and top and bottom content heights. Each setting pairs a static BindableProperty
 * with a CLR wrapper that reads and writes through GetValue and SetValue, so XAML styles and data
 * bindings can set it. The class only stores these values and draws nothing itself; whatever
 * renders the card must read them.
 */
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.DynamicFlow
{
    /// <summary>
    /// Child elements written inside the card in XAML are assigned to Content, with no explicit
    /// property element needed.
    /// </summary>
    [ContentProperty(nameof(Content))]
    public class FlowIntroCard : ContentView
    {
        /// <summary>
        /// Top and bottom share the same default base color, and likewise the same fade-to color,
        /// so the two areas match until one of them is overridden.
        /// </summary>
        public static readonly BindableProperty TopBaseColorProperty =
            BindableProperty.Create(
                propertyName: "TopBaseColor",
                returnType: typeof(Color),
                declaringType: typeof(FlowIntroCard),
                defaultValue: Color.FromHex("#fbfbfb"));

        public static readonly BindableProperty BottomBaseColorProperty =
    BindableProperty.Create(
        propertyName: "BottomBaseColor",
        returnType: typeof(Color),
        declaringType: typeof(FlowIntroCard),
        defaultValue: Color.FromHex("#fbfbfb"));

        public static readonly BindableProperty TopGradientFadeToColorProperty =
    BindableProperty.Create(
        propertyName: "TopGradientFadeToColor",
        returnType: typeof(Color),
        declaringType: typeof(FlowIntroCard),
        defaultValue: Color.FromHex("#d8d7d7"));

        public static readonly BindableProperty BottomGradientFadeToColorProperty =
    BindableProperty.Create(
        propertyName: "BottomGradientFadeToColor",
        returnType: typeof(Color),
        declaringType: typeof(FlowIntroCard),
        defaultValue: Color.FromHex("#d8d7d7"));

        /// <summary>
        /// Defaults are shadow on and both gradients off, so a gradient takes effect only after its
        /// flag is set to true.
        /// </summary>
        public static readonly BindableProperty ShadowEnabledProperty =
            BindableProperty.Create(
                propertyName: "ShadowEnabled",
                returnType: typeof(bool),
                declaringType: typeof(FlowIntroCard),
                defaultValue: true);

        public static readonly BindableProperty TopGradientEnabledProperty =
            BindableProperty.Create(
                propertyName: "TopGradientEnabled",
                returnType: typeof(bool),
                declaringType: typeof(FlowIntroCard),
                defaultValue: false);

        public static readonly BindableProperty BottomGradientEnabledProperty =
            BindableProperty.Create(
                propertyName: "BottomGradientEnabled",
                returnType: typeof(bool),
                declaringType: typeof(FlowIntroCard),
                defaultValue: false);

        /// <summary>
        /// Because the return type is int, the default must be an int; BindableProperty.Create
        /// rejects a default that is not assignable to the return type.
        /// </summary>
        public static readonly BindableProperty NudgeDepthProperty =
            BindableProperty.Create(
                propertyName: "NudgeDepth",
                returnType: typeof(int),
                declaringType: typeof(FlowIntroCard),
                defaultValue: 15);

        /// <summary>
        /// Both content heights start at 0 and take whole numbers only, because they are declared
        /// as int.
        /// </summary>
        public static readonly BindableProperty TopContentHeightProperty =
            BindableProperty.Create(
                propertyName: "TopContentHeight",
                returnType: typeof(int),
                declaringType: typeof(FlowIntroCard),
                defaultValue: 0);

        public static readonly BindableProperty BottomContentHeightProperty =
            BindableProperty.Create(
                propertyName: "BottomContentHeight",
                returnType: typeof(int),
                declaringType: typeof(FlowIntroCard),
                defaultValue: 0);

        /// <summary>
        /// Bindings and XAML set these values through the BindableProperty directly, not through
        /// the wrapper, so logic added to a wrapper setter would not run for them; use a
        /// propertyChanged callback on Create instead.
        /// </summary>
        public Color TopBaseColor
        {
            get { return (Color)GetValue(TopBaseColorProperty); }
            set { SetValue(TopBaseColorProperty, value); }
        }

        public Color BottomBaseColor
        {
            get { return (Color)GetValue(BottomBaseColorProperty); }
            set { SetValue(BottomBaseColorProperty, value); }
        }

        public Color TopGradientFadeToColor
        {
            get { return (Color)GetValue(TopGradientFadeToColorProperty); }
            set { SetValue(TopGradientFadeToColorProperty, value); }
        }

        public Color BottomGradientFadeToColor
        {
            get { return (Color)GetValue(BottomGradientFadeToColorProperty); }
            set { SetValue(BottomGradientFadeToColorProperty, value); }
        }

        public bool ShadowEnabled
        {
            get { return (bool)GetValue(ShadowEnabledProperty); }
            set { SetValue(ShadowEnabledProperty, value); }
        }

        public bool TopGradientEnabled
        {
            get { return (bool)GetValue(TopGradientEnabledProperty); }
            set { SetValue(TopGradientEnabledProperty, value); }
        }

        public bool BottomGradientEnabled
        {
            get { return (bool)GetValue(BottomGradientEnabledProperty); }
            set { SetValue(BottomGradientEnabledProperty, value); }
        }

        /// <summary>
        /// GetValue returns object, and the cast here is sound because the stored value is kept to
        /// the int type declared in NudgeDepthProperty.
        /// </summary>
        public int NudgeDepth
        {
            get { return (int)GetValue(NudgeDepthProperty); }
            set { SetValue(NudgeDepthProperty, value); }
        }

        public int TopContentHeight
        {
            get { return (int)GetValue(TopContentHeightProperty); }
            set { SetValue(TopContentHeightProperty, value); }
        }

        public int BottomContentHeight
        {
            get { return (int)GetValue(BottomContentHeightProperty); }
            set { SetValue(BottomContentHeightProperty, value); }
        }
    }
}
