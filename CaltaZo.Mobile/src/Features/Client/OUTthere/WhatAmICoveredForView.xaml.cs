using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.OUTthere
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WhatAmICoveredForView : ContentPage
    {
        public WhatAmICoveredForView()
        {
            InitializeComponent();
        }
    }
}
