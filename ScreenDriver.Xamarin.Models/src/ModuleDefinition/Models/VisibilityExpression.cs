/*
 * Holds a model path, a value and an ExpressionType operator. The operator starts as Equal, but
 * because it is nullable it can be set to null.
 */
using System.Linq.Expressions;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class VisibilityExpression
    {
        public object Value { get; set; }
        public string ModelPath { get; set; }
        public ExpressionType? ComparisonOperator { get; set; } = ExpressionType.Equal;
    }
}
