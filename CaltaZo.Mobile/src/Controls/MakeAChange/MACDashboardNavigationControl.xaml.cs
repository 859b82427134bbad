/*
 * Shows a two-tab bar that switches between a profile view and a policy view. The selected tab can
 * be set from outside through the two-way ProfileSelected property, whose change callback restyles
 * the tabs. Tapping a tab restyles it directly and then runs that tab's command, if one is bound.
 * ShowProfile and ShowPolicy share the same two underline boxes and two label styles, each setting
 * one tab active and the other inactive.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls.MakeAChange
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MACDashboardNavigationControl : StackLayout
    {
        /// <summary>
        /// Defaults to true. Xamarin runs the change callback only when the value actually changes,
        /// so the default alone does not call ShowProfile.
        /// </summary>
        public static readonly BindableProperty ProfileSelectedProperty = BindableProperty.Create(
            propertyName: nameof(ProfileSelected),
            returnType: typeof(bool),
            declaringType: typeof(MACDashboardNavigationControl),
            defaultValue: true,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: SetDefaultTab);

        public static readonly BindableProperty ProfileCommandProperty = BindableProperty.Create(
            propertyName: nameof(ProfileCommand),
            returnType: typeof(ICommand),
            declaringType: typeof(MACDashboardNavigationControl),
            defaultValue: null);

        public static readonly BindableProperty PolicyCommandProperty = BindableProperty.Create(
            propertyName: nameof(PolicyCommand),
            returnType: typeof(ICommand),
            declaringType: typeof(MACDashboardNavigationControl),
            defaultValue: null);

        public MACDashboardNavigationControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Maps the new bool to a tab: true shows the profile tab and false shows the policy tab.
        /// </summary>
        private static void SetDefaultTab(BindableObject bindable, object oldvalue, object newValue)
        {
            var tabBar = bindable as MACDashboardNavigationControl;
            if ((bool)newValue)
            {
                tabBar.ShowProfile();
            }
            else
            {
                tabBar.ShowPolicy();
            }
        }

        public bool ProfileSelected
        {
            set => SetValue(ProfileSelectedProperty, value);
            get => (bool)GetValue(ProfileSelectedProperty);
        }

        public ICommand ProfileCommand
        {
            set => SetValue(ProfileCommandProperty, value);
            get => (ICommand)GetValue(ProfileCommandProperty);
        }

        public ICommand PolicyCommand
        {
            set => SetValue(PolicyCommandProperty, value);
            get => (ICommand)GetValue(PolicyCommandProperty);
        }

        /// <summary>
        /// Tapping updates the visuals but does not write ProfileSelected, so a bound source only
        /// learns of the switch through PolicyCommand.
        /// </summary>
        private void PolicyTapped(object sender, EventArgs e)
        {
            ShowPolicy();
            // The command gets an empty string as its parameter and is skipped when unbound.
            PolicyCommand?.Execute("");
        }

        private void ProfileTapped(object sender, EventArgs e)
        {
            ShowProfile();
            ProfileCommand?.Execute("");
        }

        private void ShowProfile()
        {
            ProfileBoxView.IsVisible = true;
            PolicyBoxView.IsVisible = false;

            // The styles are looked up in this control's own Resources, and the indexer throws if
            // a key is absent.
            PolicyLabel.Style = (Style)Resources["MediumSecondaryDarkerLight"];
            ProfileLabel.Style = (Style)Resources["MediumSecondaryDarkerSemiBold"];

        }

        private void ShowPolicy()
        {
            PolicyBoxView.IsVisible = true;
            ProfileBoxView.IsVisible = false;

            PolicyLabel.Style = (Style)Resources["MediumSecondaryDarkerSemiBold"];
            ProfileLabel.Style = (Style)Resources["MediumSecondaryDarkerLight"];
        }

    }
}
