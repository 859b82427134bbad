using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.Aura
{
    /// <summary>
    /// A row of titled tabs for the Aura controls: a tap underlines the tab and runs the command
    /// its owner holds in the tab's bindable property.
    /// </summary>
    internal static class TabRow
    {
        /// <param name="selected">The tab underlined at first; -1 for none.</param>
        public static Grid Create(BindableObject owner, string[] titles, BindableProperty[] commands, int selected)
        {
            var tabs = new Grid { ColumnSpacing = 0 };
            var lines = new BoxView[titles.Length];

            for (var i = 0; i < titles.Length; i++)
            {
                var index = i;
                lines[i] = new BoxView { HeightRequest = 3, Color = Color.FromHex("#00A651"), IsVisible = i == selected };
                var tab = new StackLayout
                {
                    Children = { new Label { Text = titles[i], FontSize = 14, HorizontalTextAlignment = TextAlignment.Center }, lines[i] }
                };
                tab.GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = new Command(() =>
                    {
                        for (var j = 0; j < lines.Length; j++)
                            lines[j].IsVisible = j == index;

                        var command = (ICommand)owner.GetValue(commands[index]);
                        if (command?.CanExecute(null) == true)
                            command.Execute(null);
                    })
                });
                tabs.Children.Add(tab, i, 0);
            }

            return tabs;
        }
    }
}
