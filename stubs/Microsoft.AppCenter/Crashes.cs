// Stand-in for Microsoft.AppCenter.Crashes: records each handled error the app reports.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        /// <summary>
        /// Every error sent, oldest first.
        /// </summary>
        public static List<(Exception Exception, IDictionary<string, string> Properties)> Errors { get; } = new List<(Exception, IDictionary<string, string>)>();

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            lock (Errors)
            {
                Errors.Add((exception, properties));
            }
        }
    }
}
