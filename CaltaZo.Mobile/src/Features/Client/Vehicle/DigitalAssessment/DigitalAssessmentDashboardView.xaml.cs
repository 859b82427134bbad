/*
 * Constructs the view by loading its XAML-defined layout through the generated
 * InitializeComponent.
 */
using System.Diagnostics.CodeAnalysis;

namespace CaltaZo.Mobile.Features.Client.Vehicle.DigitalAssessment
{
	[ExcludeFromCodeCoverage]
	public partial class DigitalAssessmentDashboardView
	{
		public DigitalAssessmentDashboardView()
		{
			InitializeComponent();
		}
	}}
