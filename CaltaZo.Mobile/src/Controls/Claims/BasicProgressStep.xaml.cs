/*
 * A Xamarin.Forms Grid whose layout is built from XAML and fed a BasicProgressItemModel through
 * the bindable DataModel property.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Controls.Claims.Models;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.Claims
{
	[ExcludeFromCodeCoverage]
	public partial class BasicProgressStep : Grid
	{
		/// <summary>
		/// The default is null and binding is one-way, so changes flow only from the source into
		/// this control.
		/// </summary>
		public static readonly BindableProperty DataModelProperty = BindableProperty.Create(nameof(DataModel),
			typeof(BasicProgressItemModel), typeof(ContentView),
			default(BasicProgressItemModel), BindingMode.OneWay);

		public BasicProgressStep()
		{
			InitializeComponent();
		}

		public BasicProgressItemModel DataModel
		{
			// Goes through the bindable property store, so values set by a binding are returned
			// here too.
			get => (BasicProgressItemModel) GetValue(DataModelProperty);
			set => SetValue(DataModelProperty, value);
		}
	}
}
