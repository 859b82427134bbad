/*
 * Forwards Serilog events at Warning, Error or Fatal level to App Center as handled errors. Emit
 * renders the message, builds an exception when none is attached, copies event properties into a
 * string dictionary with each value cut to 150 characters, then tags the report with a user id
 * cached statically across instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;
using CaltaZo.Mobile.Services.Settings;
using Prism.Ioc;
using Serilog.Core;
using Serilog.Events;

namespace CaltaZo.Mobile.Framework.Logging
{
    public class AppCenterCrashSink : ILogEventSink
    {
        /// <summary>
        /// Stays empty until settings yield a non-empty id, so resolution is retried on every emit
        /// until then.
        /// </summary>
        private static string s_userId;

        public void Emit(LogEvent logEvent)
        {
            if (ShouldEmit(logEvent) == false)
            {
                return;
            }

            var exception = logEvent.Exception;
            var message = logEvent.MessageTemplate.Render(logEvent.Properties);

            if (exception == null)
            {
                // Events logged without an exception still need one to report, so it is built from
                // the rendered text.
                exception = CreateExceptionDetails(message);
            }

            var properties = new Dictionary<string, string>() { { "Log Message", LimitString(message) } };

            ApplyEnrichedValuesToProperties(logEvent, properties);
            IdentifyCurrentUser();
            Crashes.TrackError(exception, properties);
        }

        private Exception CreateExceptionDetails(string message)
        {
            var exception = new Exception(message);
            // An exception that was never thrown has no stack trace, so the current call stack is
            // stored in Source.
            exception.Source = System.Diagnostics.EnhancedStackTrace.Current().ToString();
            return exception;
        }

        private void ApplyEnrichedValuesToProperties(LogEvent logEvent, Dictionary<string, string> properties)
        {
            if (logEvent?.Properties == null)
            {
                return;
            }

            // Only the first 23 properties are copied.
            var enrichedProperties = logEvent.Properties.Take(23);

            foreach (var logEventProperty in enrichedProperties)
            {
                // Keys are written in order, so a repeated key, even "Log Message", keeps its last
                // value; ExceptionDetail entries are flattened into top-level keys.
                if (logEventProperty.Key.Equals("ExceptionDetail") &&
                    logEventProperty.Value is DictionaryValue logEventValue)
                {
                    foreach (var eventValue in logEventValue.Elements)
                    {
                        properties[eventValue.Key.ToString()] = LimitLogEventProperty(eventValue.Value);
                    }
                }
                else
                {
                    properties[logEventProperty.Key] = LimitLogEventProperty(logEventProperty.Value);
                }
            }
        }

        private static void IdentifyCurrentUser()
        {
            if (String.IsNullOrEmpty(s_userId))
            {
                try
                {
                    var appSettings = App.AppContainer.Resolve<ILocalAppSettings>();
                    if (appSettings != null)
                    {
                        s_userId = appSettings.UserId;
                    }
                }
                catch
                {
                    //do not crash if IoC is not available
                }
            }
            AppCenter.SetUserId(s_userId);
        }

        /// <summary>
        /// Levels below Warning are dropped here, whatever minimum level the sink was registered
        /// with.
        /// </summary>
        private static bool ShouldEmit(LogEvent logEvent)
        {
            return logEvent != null && 
                (logEvent.Level == LogEventLevel.Error ||
                logEvent.Level == LogEventLevel.Fatal ||
                logEvent.Level == LogEventLevel.Warning);
        }

        private static string LimitLogEventProperty(LogEventPropertyValue logEventProperty)
        {
            return LimitString(logEventProperty.ToString());
        }

        private static string LimitString(string stringProperty)
        {
            // A 400-character value keeps its first 150 characters, a 20-character one is
            // unchanged, and null becomes empty.
            return stringProperty == null ? String.Empty : stringProperty.Substring(0, Math.Min(150, stringProperty.Length));
        }
    }
}
