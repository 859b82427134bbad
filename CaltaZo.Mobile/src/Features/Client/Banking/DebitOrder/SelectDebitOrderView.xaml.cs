/*
 * Builds a day-of-month picker once the current debit order day arrives. It shows days 1 to 31 in
 * a seven-column grid and records the tapped day in SelectedOptimalDate. The constructor listens
 * for the first change of CurrentDebitOrderDate.Number, stores that day, builds the grid into
 * GridContainer, then stops listening. Each button tap restyles every button, fills the tapped
 * one, and shows or hides the month-end note. The tap handler reads the grid back as
 * GridContainer's first child, so it depends on CreateCalender having run first.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using CaltaZo.Mobile.Helpers.Resources;

namespace CaltaZo.Mobile.Features.Client.Banking.DebitOrder
{
    [ExcludeFromCodeCoverage]
    public partial class SelectDebitOrderView : ContentPage
    {
        /// <summary>
        /// Day of month (1-based) taken from CurrentDebitOrderDate.Number; it decides which button
        /// gets the outline border, both when the grid is built and when it is restyled after a
        /// tap.
        /// </summary>
        private int _currentDebitOrder;
        public SelectDebitOrderView()
        {
            InitializeComponent();
            // The grid is not built here because the current day is not yet known; building waits
            // for the Number change.
            CurrentDebitOrderDate.PropertyChanged += CurrentDebitOrderDate_PropertyChanged;
        }

        private void CurrentDebitOrderDate_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Other property changes are ignored, so the grid is built only once a Number value
            // has been set.
            if (e.PropertyName != "Number") return;
            _currentDebitOrder = CurrentDebitOrderDate.Number;
            CreateCalender();
            // Unsubscribing after the first Number change means a later change neither builds a
            // second grid nor updates _currentDebitOrder.
            CurrentDebitOrderDate.PropertyChanged -= CurrentDebitOrderDate_PropertyChanged;
        }

        private void CreateCalender()
        {
            // Five rows of seven equal star-sized cells give 35 slots for 31 days, so the last row
            // holds only days 29 to 31.
            var calender = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Star }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            // buttonCount is the 1-based label shown on each button, while i is its 0-based index.
            var buttonCount = 1;
            var rowCounter = 0;
            var columnCounter = 0;
            for (var i = 0; i < 31; i++)
            {
                // Wraps to the next row after seven buttons. For example, i = 10 (day 11) lands in
                // row 1, column 3.
                if (columnCounter >= 7)
                {
                    rowCounter++;
                    columnCounter = 0;
                }

                var button = new Button
                {
                    Text = buttonCount.ToString(),
                    WidthRequest = 30,
                    Padding = 1,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 30,
                    BackgroundColor = BaseStyleResourceHelper.GetResource<Color>("PageBackground"),
                    BorderColor = BaseStyleResourceHelper.GetResource<Color>("PageBackground"),
                    CornerRadius = 15,
                    TextColor = BaseStyleResourceHelper.GetResource<Color>("SecondaryDarker")
                };
                // Index i matches day i + 1, so a stored day of 15 outlines the button labelled
                // "15" with a SecondaryDarker border.
                if (i == _currentDebitOrder -1)
                {
                    button.BorderColor = BaseStyleResourceHelper.GetResource<Color>("SecondaryDarker");
                    button.BorderWidth = 1;
                    button.WidthRequest = 30;
                    button.HeightRequest = 30;
                    button.CornerRadius = 15;
                    button.HorizontalOptions = LayoutOptions.Center;
                    button.VerticalOptions = LayoutOptions.Center;
                }
                button.Clicked += Button_OnClicked;
                // Uses the Grid children overload that takes a column and then a row, so each
                // button is placed in its own cell.
                calender.Children.Add(button, columnCounter, rowCounter);
                if (columnCounter == 7) columnCounter = 0;
                if (rowCounter == 5) rowCounter = 0;
                columnCounter++;
                buttonCount++;
            }
            // The handler later reads this grid back as Children[0] of GridContainer.
            GridContainer.Children.Add(calender);
        }
        private void Button_OnClicked(object sender, EventArgs e)
        {
            // The sender is always one of the grid buttons, because Button_OnClicked is only
            // attached to them in CreateCalender.
            var btn = (Button)sender;
            var calender = (Grid)GridContainer.Children[0];
            // The button label "1" to "31" is parsed back into the selected day number.
            SelectedOptimalDate.Number = Convert.ToInt16(btn.Text);
            // Every button is first reset to the plain look, so only the latest tap stays filled.
            foreach (var c in calender.Children)
            {
                var button = (Button)c;
                // The button for the current debit order day keeps its outline. It is matched by
                // comparing its label text with _currentDebitOrder.
                if (button.Text == _currentDebitOrder.ToString())
                {
                    button.BorderColor = BaseStyleResourceHelper.GetResource<Color>("SecondaryDarker");
                    button.BorderWidth = 1;
                    button.WidthRequest = 30;
                    button.HeightRequest = 30;
                    button.TextColor = BaseStyleResourceHelper.GetResource<Color>("SecondaryDarker");
                    button.CornerRadius = 15;
                    button.Padding = 1;
                    button.BackgroundColor = BaseStyleResourceHelper.GetResource<Color>("PageBackground");
                    button.HorizontalOptions = LayoutOptions.Center;
                    button.VerticalOptions = LayoutOptions.Center;
                    continue;
                }

                button.WidthRequest = 30;
                button.Padding = 1;
                button.HorizontalOptions = LayoutOptions.Center;
                button.VerticalOptions = LayoutOptions.Center;
                button.HeightRequest = 30;
                button.BackgroundColor = BaseStyleResourceHelper.GetResource<Color>("PageBackground");
                button.BorderColor = BaseStyleResourceHelper.GetResource<Color>("PageBackground");
                button.CornerRadius = 15;
                button.TextColor = BaseStyleResourceHelper.GetResource<Color>("SecondaryDarker");
            }
            // The reset loop has just given every button, the tapped one included, SecondaryDarker
            // text. The tapped button is then filled with Primary and given PageBackground text.
            if (btn.TextColor == BaseStyleResourceHelper.GetResource<Color>("SecondaryDarker"))
            {
                btn.WidthRequest = 30;
                btn.HorizontalOptions = LayoutOptions.Center;
                btn.VerticalOptions = LayoutOptions.Center;
                btn.HeightRequest = 30;
                btn.BackgroundColor = BaseStyleResourceHelper.GetResource<Color>("Primary");
                btn.BorderColor = BaseStyleResourceHelper.GetResource<Color>("Primary");
                btn.CornerRadius = 15;
                btn.Padding = 1;
                btn.TextColor = BaseStyleResourceHelper.GetResource<Color>("PageBackground");
            }
            else
            {
                btn.WidthRequest = 30;
                btn.HorizontalOptions = LayoutOptions.Center;
                btn.VerticalOptions = LayoutOptions.Center;
                btn.HeightRequest = 30;
                btn.BackgroundColor = BaseStyleResourceHelper.GetResource<Color>("PageBackground");
                btn.BorderColor = BaseStyleResourceHelper.GetResource<Color>("PageBackground");
                btn.CornerRadius = 15;
                btn.Padding = 1;
                btn.TextColor = BaseStyleResourceHelper.GetResource<Color>("SecondaryDarker");
                // This compares against _currentDebitOrder - 1 as text, so it matches the label of
                // the day before the current debit order day.
                if (btn.Text == (_currentDebitOrder - 1).ToString())
                {
                    btn.BorderColor =
                        BaseStyleResourceHelper.GetResource<Color>(
                            "SecondaryDarker");
                    btn.BorderWidth = 1;
                    btn.WidthRequest = 30;
                    btn.HeightRequest = 30;
                    btn.TextColor = BaseStyleResourceHelper.GetResource<Color>("SecondaryDarker");
                    btn.CornerRadius = 15;
                    btn.Padding = 1;
                    btn.BackgroundColor = BaseStyleResourceHelper.GetResource<Color>("PageBackground");
                    btn.HorizontalOptions = LayoutOptions.Center;
                    btn.VerticalOptions = LayoutOptions.Center;
                }
            }

            // The month-end note shows only for days 29, 30 and 31, which some months do not have.
            // Any other tap hides it again.
            EndMonthNewDebitOrderNote.IsVisible = string.Equals(btn.Text, "29") ||
                                                  string.Equals(btn.Text, "30") ||
                                                  string.Equals(btn.Text, "31");
            // The selected-date section is shown on the first tap and stays visible afterwards.
            SelectedOptimalDateContainer.IsVisible = true;
        }
    }
}
