/*
 * Holds a title, description and PageBehaviour together as one settable parameter object.
 */
using CaltaZo.Mobile.Features.Global;

namespace CaltaZo.Mobile.Features.Signup
{
    public class CallOUTParameters
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public PageBehaviour Behaviour { get; set; }

    }
}
