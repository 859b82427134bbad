/*
 * Exception that carries a reason separate from its message. LeadsConflictResponse has the same
 * two fields, so a deserialized one can supply both constructor arguments.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Leads
{
    public class LeadsConflictException : Exception
    {
        public LeadsConflictException(string reason, string message) : base(message)
        {
            Reason = reason;
        }

        public string Reason { get; }
    }

    public class LeadsConflictResponse
    {
        public string Reason { get; set; }
        public string Message { get; set; }
    }
}
