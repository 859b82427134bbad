/*
 * A list of AssistTypes that also carries a name; the constructor copies the given items into the
 * list and stores the name.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Features.Client.Assist
{
    public class AssistTypeGroup : List<AssistTypes>
    {
        public string Name { get; set; }

        public AssistTypeGroup(string name, List<AssistTypes> assistTypes) : base(assistTypes)
        {
            Name = name;
        }
    }
}
