/*
 * Holds the text of one tooltip, its title and description, plus Code and Key strings.
 */
namespace CaltaZo.Mobile.Services.Api.Policy.Pet
{
    public class ToolTip
    {
        public string Description { get; set; }
        public string Title { get; set; }
        public string Code { get; set; }
        public string Key { get; set; }
    }
}
