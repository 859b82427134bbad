using System.Collections;
using System.Windows.Input;
using CaltaZo.Mobile.Converters;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.FileUploadControl
{
    /// <summary>
    /// A file upload box: its Title, the chosen files (Items, each FileData with its size and a
    /// remove link that passes the file to RemoveItemCommand), a button (ButtonText) that runs
    /// ButtonCommand to add files, and the ErrorText below when there is one.
    /// </summary>
    public class FileUploadControlView : ContentView
    {
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(FileUploadControlView));

        public static readonly BindableProperty ButtonTextProperty =
            BindableProperty.Create(nameof(ButtonText), typeof(string), typeof(FileUploadControlView));

        public static readonly BindableProperty ErrorTextProperty =
            BindableProperty.Create(nameof(ErrorText), typeof(string), typeof(FileUploadControlView));

        public static readonly BindableProperty ButtonCommandProperty =
            BindableProperty.Create(nameof(ButtonCommand), typeof(ICommand), typeof(FileUploadControlView));

        public static readonly BindableProperty RemoveItemCommandProperty =
            BindableProperty.Create(nameof(RemoveItemCommand), typeof(ICommand), typeof(FileUploadControlView));

        public static readonly BindableProperty ItemsProperty =
            BindableProperty.Create(nameof(Items), typeof(IEnumerable), typeof(FileUploadControlView), defaultBindingMode: BindingMode.TwoWay);

        public FileUploadControlView()
        {
            var title = new Label { FontSize = 14, FontAttributes = FontAttributes.Bold };
            title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));

            var files = new StackLayout { Spacing = 5 };
            files.SetBinding(BindableLayout.ItemsSourceProperty, new Binding(nameof(Items), source: this));
            BindableLayout.SetItemTemplate(files, new DataTemplate(CreateFileRow));

            var button = new OUTButton { AutomationId = "btnUploadFile" };
            button.SetBinding(Button.TextProperty, new Binding(nameof(ButtonText), source: this));
            button.SetBinding(Button.CommandProperty, new Binding(nameof(ButtonCommand), source: this));

            var error = new Label { FontSize = 12, TextColor = Color.FromHex("#E2231A") };
            error.SetBinding(Label.TextProperty, new Binding(nameof(ErrorText), source: this));
            error.SetBinding(IsVisibleProperty, new Binding(nameof(ErrorText), source: this, converter: new IsNotEmptyStringConverter()));

            Content = new StackLayout { Spacing = 10, Children = { title, files, button, error } };
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string ButtonText
        {
            get => (string)GetValue(ButtonTextProperty);
            set => SetValue(ButtonTextProperty, value);
        }

        public string ErrorText
        {
            get => (string)GetValue(ErrorTextProperty);
            set => SetValue(ErrorTextProperty, value);
        }

        public ICommand ButtonCommand
        {
            get => (ICommand)GetValue(ButtonCommandProperty);
            set => SetValue(ButtonCommandProperty, value);
        }

        public ICommand RemoveItemCommand
        {
            get => (ICommand)GetValue(RemoveItemCommandProperty);
            set => SetValue(RemoveItemCommandProperty, value);
        }

        public IEnumerable Items
        {
            get => (IEnumerable)GetValue(ItemsProperty);
            set => SetValue(ItemsProperty, value);
        }

        private View CreateFileRow()
        {
            var name = new Label { FontSize = 12, LineBreakMode = LineBreakMode.TailTruncation };
            name.SetBinding(Label.TextProperty, nameof(FileData.FileName));

            var size = new Label { FontSize = 10 };
            size.SetBinding(Label.TextProperty, nameof(FileData.FileSize));

            var remove = new Label { Text = "Remove", FontSize = 12, TextDecorations = TextDecorations.Underline, VerticalOptions = LayoutOptions.Center };
            var removeTap = new TapGestureRecognizer();
            removeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(RemoveItemCommand), source: this));
            removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            remove.GestureRecognizers.Add(removeTap);

            var row = new Grid { ColumnDefinitions = { new ColumnDefinition(), new ColumnDefinition { Width = GridLength.Auto } } };
            row.Children.Add(new StackLayout { Spacing = 0, Children = { name, size } }, 0, 0);
            row.Children.Add(remove, 1, 0);
            return row;
        }
    }
}
