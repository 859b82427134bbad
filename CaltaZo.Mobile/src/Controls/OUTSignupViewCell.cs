/*
 * Builds a list cell that shows the bound Description in purple link style on the left and the
 * bound SelectionImage on the right, inside a horizontal stack that becomes the cell's view.
 * Everything is built once in the constructor, and the item's binding context supplies both the
 * text and the image source.
 */
using CaltaZo.Mobile.Resources;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class OUTSignupViewCell : ViewCell
    {
        private Label label;
        private Image signupImage;
        private StackLayout parentStack;

        public StackLayout ParentStack
        {
            get
            {
                return parentStack;
            }

            set
            {
                parentStack = value;
                OnPropertyChanged("OnCellParentStack");
            }
        }

        public Image SignupImage
        {
            get
            {
                return signupImage;
            }

            set
            {
                signupImage = value;
                OnPropertyChanged("SignupImage");
            }
        }

        public OUTSignupViewCell()
        {
            // The right margin of 10 mirrors the label's left margin of 10, so the text and the
            // image are inset equally from the cell's edges.
            ParentStack = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.FillAndExpand, Margin = new Thickness(0, 0, 10, 0) };
            var baseStyles = new BaseStyleResourceDictionary();            
            // The label style is looked up by key in a new dictionary that is created for each
            // cell.
            var purpleLabelStyle = (Style)baseStyles["OUTLinkLabelPurple"];

            label = new Label { Style = purpleLabelStyle, HorizontalOptions = LayoutOptions.StartAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, Margin  = new Thickness(10, 0, 0, 0), BackgroundColor = Color.Transparent};
            label.SetBinding(Label.TextProperty, "Description");

            // WidthRequest of -1 leaves the image's width to the layout and EndAndExpand, which
            // pushes it to the right edge.
            signupImage = new Image { HorizontalOptions = LayoutOptions.EndAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, HeightRequest = 20, WidthRequest = -1 };
            signupImage.SetBinding(Image.SourceProperty, "SelectionImage");

            ParentStack.Children.Add(label);
            ParentStack.Children.Add(signupImage);

            // Setting View last hands the finished stack to the cell, and the children's bindings
            // resolve against the cell's binding context.
            View = ParentStack;
        }
    }
}
