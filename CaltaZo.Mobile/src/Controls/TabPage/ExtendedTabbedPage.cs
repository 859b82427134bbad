using System;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.TabPage
{
    /// <summary>
    /// The home page's bottom tabs. Each tab's view model (an IIconChange) knows its selected and
    /// unselected icons; when the tab changes, UpdateIcons tells the platform tab bar to redraw
    /// them.
    /// </summary>
    public class ExtendedTabbedPage : TabbedPage
    {
        public event EventHandler UpdateIcons;

        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();

            foreach (var child in Children)
            {
                if (child.BindingContext is IIconChange iconChange)
                    iconChange.IsSelected = child == CurrentPage;
            }

            UpdateIcons?.Invoke(this, EventArgs.Empty);
        }
    }
}
