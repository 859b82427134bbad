/*
 * Names a validator type together with the constructor arguments and named arguments to build it
 * with.
 */
using System.Collections.Generic;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class ValidationInstruction
    {
        /// <summary>
        /// Both collections start empty rather than null, so callers can add or iterate without a
        /// null check.
        /// </summary>
        public ValidationInstruction()
        {
            ConstructorArguments = new List<object>();
            NamedArguments = new Dictionary<string, object>();
        }
        public string ValidatorType { get; set; }
        public List<object> ConstructorArguments { get; set; }
        public Dictionary<string, object> NamedArguments { get; set; }
    }
}
