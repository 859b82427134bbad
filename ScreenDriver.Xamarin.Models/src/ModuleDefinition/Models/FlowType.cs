/*
 * Identifies a flow by module name, flow name and button text. Equality and hashing go through
 * FlowTypeEqualityComparer. As a result, two FlowType objects with the same three strings are
 * equal and work as keys in hash sets, Distinct or Contains.
 */
using ScreenDriver.Xamarin.Models.ModuleDefinition.Helpers;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class FlowType
    {                
        public string ModuleName { get; set; }
        public string FlowName { get; set; }        
        public string DisplayText { get; set; }
        
        /// <summary>
        /// Each instance creates its own comparer; the comparer holds no state.
        /// </summary>
        private readonly FlowTypeEqualityComparer _flowTypeEqualityComparer= new FlowTypeEqualityComparer();

        public FlowType(){}
        
        /// <summary>
        /// DisplayText becomes GET STARTED when the caller omits it.
        /// </summary>
        public FlowType(string moduleName,string flowName,string displayText="GET STARTED")
        {
            ModuleName = moduleName;
            FlowName = flowName;
            DisplayText = displayText;
        }
        
        /// <summary>
        /// A null or non-FlowType argument is cast to null, which the comparer treats as unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (Equals(obj as FlowType));
        }

        private bool Equals(FlowType other)
        {
            return _flowTypeEqualityComparer.Equals(this,other);
        }
        
        public override int GetHashCode()
        {
            return _flowTypeEqualityComparer.GetHashCode(this);
        }
    }
}
