/*
 * A Xamarin.Forms page whose only work is loading its XAML-declared layout when constructed.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace CaltaZo.Mobile.Features.Client.Banking {
	public partial class BankingDetailsView : global::Xamarin.Forms.ContentPage {
		public BankingDetailsView ()
		{
			// Builds the XAML-declared controls; named elements are null until this runs.
			InitializeComponent ();
		}
	}
}
