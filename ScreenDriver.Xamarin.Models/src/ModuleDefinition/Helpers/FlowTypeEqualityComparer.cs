/*
 * Compares FlowType values by FlowName, ModuleName and DisplayText. FlowType's own Equals and
 * GetHashCode both delegate here.
 */
using System.Collections.Generic;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Helpers
{
    public class FlowTypeEqualityComparer:IEqualityComparer<FlowType>
    {
        public bool Equals(FlowType x, FlowType y)
        {
            // Any null argument makes the pair unequal, even when both are null.
            if (x == null || y == null)
                return false;

            return x.FlowName == y.FlowName &&
                   x.ModuleName == y.ModuleName &&
                   x.DisplayText == y.DisplayText;
        }

        public int GetHashCode(FlowType obj)
        {
            if (obj == null)
                return 0;

            // Mixes the three string hashes with multiply-by-397 and XOR; unchecked lets overflow
            // wrap, and a null field adds zero.
            unchecked
            {
                int hash = obj.FlowName?.GetHashCode() ?? 0;
                hash = (hash * 397) ^ (obj.ModuleName?.GetHashCode() ?? 0);
                hash = (hash * 397) ^ (obj.DisplayText?.GetHashCode() ?? 0);
                return hash;
            }
        }
    }
}
