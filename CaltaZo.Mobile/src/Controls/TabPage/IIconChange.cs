/*
 * An item with a selection state, separate selected and unselected icons, and the icon currently
 * shown.
 */
namespace CaltaZo.Mobile.Controls.TabPage
{
    public interface IIconChange
    {
        bool IsSelected
        {
            get; set;
        }

        string CurrentIcon
        {
            get;
        }

        string SelectedIcon
        {
            get;
        }

        string UnselectedIcon
        {
            get;
        }

    }
}
