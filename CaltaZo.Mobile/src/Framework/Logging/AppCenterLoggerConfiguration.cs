/*
 * Adds a WriteTo.AppCenter() extension that attaches the App Center crash sink and passes the
 * level floor through; the sink itself still drops anything below Warning.
 */
using Serilog;
using Serilog.Configuration;
using Serilog.Events;
using System;

namespace CaltaZo.Mobile.Framework.Logging
{
    public static class AppCenterLoggerConfiguration
    {
        const string DefaultOutputTemplate = "{Message}";

        public static LoggerConfiguration AppCenter(
            this LoggerSinkConfiguration loggerConfiguration,
            LogEventLevel restrictedToMinimumLevel = LevelAlias.Minimum,
            string outputTemplate = DefaultOutputTemplate,
            IFormatProvider formatProvider = null)
        {
            if (loggerConfiguration != null)
            {
                return loggerConfiguration.Sink(new AppCenterCrashSink(), restrictedToMinimumLevel);
            }
            // A null configuration is reported with LoggerConfigurationException carrying the
            // parameter name.
            throw new LoggerConfigurationException(nameof(loggerConfiguration));
        }
    }
}
