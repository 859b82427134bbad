/*
 * Carries the title, heading, message and page behaviour to show for a permission failure.
 */
namespace CaltaZo.Mobile.Features.Global
{
    public class PermissionFailureParameters
    {
        public string Title { get; set; }
        public string Heading { get; set; }
        public string Message { get; set; }
        public PageBehaviour Behaviour { get; set; }
    }
}
