/*
 * Settings for a scan: two display strings and a success command. It holds no logic of its own.
 */
using System.Windows.Input;

namespace CaltaZo.Mobile.Services.Scanning.Barcode
{
    public class ScanOptions
    {
        public string TopText { get; set; }
        public string BottomText { get; set; }
        public ICommand ScanSuccessCommand { get; set; }
    }
}
