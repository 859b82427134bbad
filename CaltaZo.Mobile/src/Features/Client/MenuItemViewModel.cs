/*
 * Plain data for one menu row: its icon, label, tap command, and whether it is a header.
 */
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Client
{
    public class MenuItemViewModel
    {
        public string Icon { get; set; }
        public string Text { get; set; }
        public ICommand Command { get; set; }
        public bool IsHeader { get; set; } = false;
    }
}
