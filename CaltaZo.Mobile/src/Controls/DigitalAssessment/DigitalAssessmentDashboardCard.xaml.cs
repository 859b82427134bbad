/*
 * Defines a Grid card whose layout comes from its XAML markup, carrying one Section through a
 * bindable property so pages can bind it, two-way by default.
 */
using CaltaZo.Mobile.Services.Vehicle.DigitalAssessment;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.DigitalAssessment
{
    [ExcludeFromCodeCoverage]
    public partial class DigitalAssessmentDashboardCard : Grid
    {
        /// <summary>
        /// The default value is null, so DashboardItem reads null until it is set or bound.
        /// </summary>
        public static readonly BindableProperty DashboardItemProperty =
            BindableProperty.Create(
                nameof(DashboardItem),
                typeof(Section),
                typeof(ContentView),
                null,
                BindingMode.TwoWay);

        public Section DashboardItem
        {
            get => (Section)GetValue(DashboardItemProperty);
            set => SetValue(DashboardItemProperty, value);
        }

        public DigitalAssessmentDashboardCard()
        {
            // Builds the children declared in the XAML markup into this grid.
            InitializeComponent();
        }
    }
}
