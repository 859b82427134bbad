/*
 * Adds a helper that appends a property enricher to a list of Serilog enrichers.
 */
using System;
using System.Collections.Generic;
using Serilog.Core;
using Serilog.Core.Enrichers;

namespace CaltaZo.Mobile.Framework.Logging
{
    public static class LoggingExtensions
    {
        public static void EnrichWith(this List<ILogEventEnricher> enrichers, string name, object value, bool destructureObjects = false)
        {
            // A null list, null or empty name, or null value adds nothing and raises no error.
            if(enrichers == null || String.IsNullOrEmpty(name) || value == null)
            {
                return;
            }

            enrichers.Add(new PropertyEnricher(name, value, destructureObjects));
        }
    }
}
