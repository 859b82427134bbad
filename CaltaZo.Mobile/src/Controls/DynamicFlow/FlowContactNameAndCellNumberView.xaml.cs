/*
 * Code-behind for a XAML content view whose constructor only loads the layout declared in its
 * markup.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.DynamicFlow
{
    [SuppressMessage("Xamarin.Linker.Unexpected", "RCS1163:Unused parameter.",
        Justification = "Supressing all unused parameters, by design, as part of the Xaml generated code.")]
    public partial class FlowContactNameAndCellNumberView : ContentView
    {
        public FlowContactNameAndCellNumberView()
        {
            // Builds the children declared in XAML; named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
