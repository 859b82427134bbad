using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// A bulleted line of text: Text, then an optional underlined link (CommandText, which runs
    /// TextCommand when tapped), then TrailingText.
    /// </summary>
    public class BulletPointTextControl : ContentView
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(BulletPointTextControl), propertyChanged: OnTextChanged);

        public static readonly BindableProperty CommandTextProperty =
            BindableProperty.Create(nameof(CommandText), typeof(string), typeof(BulletPointTextControl), propertyChanged: OnTextChanged);

        public static readonly BindableProperty TrailingTextProperty =
            BindableProperty.Create(nameof(TrailingText), typeof(string), typeof(BulletPointTextControl), propertyChanged: OnTextChanged);

        public static readonly BindableProperty TextCommandProperty =
            BindableProperty.Create(nameof(TextCommand), typeof(ICommand), typeof(BulletPointTextControl), propertyChanged: OnTextChanged);

        private readonly Label _text = new Label { FontSize = 14 };

        public BulletPointTextControl()
        {
            Padding = new Thickness(20, 0);
            var grid = new Grid { ColumnDefinitions = { new ColumnDefinition { Width = GridLength.Auto }, new ColumnDefinition() } };
            grid.Children.Add(new Label { Text = "\u2022", FontSize = 14 }, 0, 0);
            grid.Children.Add(_text, 1, 0);
            Content = grid;
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string CommandText
        {
            get => (string)GetValue(CommandTextProperty);
            set => SetValue(CommandTextProperty, value);
        }

        public string TrailingText
        {
            get => (string)GetValue(TrailingTextProperty);
            set => SetValue(TrailingTextProperty, value);
        }

        public ICommand TextCommand
        {
            get => (ICommand)GetValue(TextCommandProperty);
            set => SetValue(TextCommandProperty, value);
        }

        private static void OnTextChanged(BindableObject bindable, object oldValue, object newValue) => ((BulletPointTextControl)bindable).Build();

        private void Build()
        {
            var text = new FormattedString();
            text.Spans.Add(new Span { Text = Text });
            if (!string.IsNullOrEmpty(CommandText))
            {
                var link = new Span { Text = CommandText, TextDecorations = TextDecorations.Underline };
                link.GestureRecognizers.Add(new TapGestureRecognizer { Command = TextCommand });
                text.Spans.Add(link);
            }

            if (!string.IsNullOrEmpty(TrailingText))
                text.Spans.Add(new Span { Text = TrailingText });

            _text.FormattedText = text;
        }
    }
}
