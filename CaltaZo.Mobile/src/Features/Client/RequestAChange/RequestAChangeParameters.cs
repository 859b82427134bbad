/*
 * Holds a policy number and risk key together as one parameter object.
 */
using System.Diagnostics.CodeAnalysis;

namespace CaltaZo.Mobile.Features.Client.RequestAChange
{
    public class RequestAChangeParameters
    {
        public string PolicyNumber { get; set; }
        public string RiskKey { get; set; }
    }
}
