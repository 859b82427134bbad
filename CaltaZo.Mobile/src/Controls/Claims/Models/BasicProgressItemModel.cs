/*
 * Plain data for one progress step: header, body text and image.
 */
namespace CaltaZo.Mobile.Controls.Claims.Models
{
    public class BasicProgressItemModel
    {
        public string Header { get; set; }
        public string Body { get; set; }
        public string Image { get; set; }
    }
}
