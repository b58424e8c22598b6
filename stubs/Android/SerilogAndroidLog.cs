// Stand-in for the Serilog sink that writes to the Android log (the AndroidLog sink),
// written from the apps' calls: each event goes to Android.Util.Log at its level, rendered by the template.
using System.IO;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting.Display;

namespace Serilog
{
    public static class LoggerConfigurationAndroidLogExtensions
    {
        const string DefaultOutputTemplate = "[{Level}] {Message:l}{NewLine:l}{Exception:l}";

        public static LoggerConfiguration AndroidLog(
            this LoggerSinkConfiguration sinkConfiguration,
            LogEventLevel restrictedToMinimumLevel = LevelAlias.Minimum,
            string outputTemplate = DefaultOutputTemplate)
        {
            return sinkConfiguration.Sink(new AndroidLogSink(new MessageTemplateTextFormatter(outputTemplate, null)), restrictedToMinimumLevel);
        }

        sealed class AndroidLogSink : ILogEventSink
        {
            readonly MessageTemplateTextFormatter formatter;

            public AndroidLogSink(MessageTemplateTextFormatter formatter) { this.formatter = formatter; }

            public void Emit(LogEvent logEvent)
            {
                using var writer = new StringWriter();
                formatter.Format(logEvent, writer);
                var tag = logEvent.Properties.TryGetValue("SourceContext", out var context) ? context.ToString().Trim('"') : "Serilog";
                var message = writer.ToString();
                switch (logEvent.Level)
                {
                    case LogEventLevel.Error:
                    case LogEventLevel.Fatal:
                        Android.Util.Log.Error(tag, message);
                        break;
                    case LogEventLevel.Warning:
                        Android.Util.Log.Warn(tag, message);
                        break;
                    case LogEventLevel.Information:
                        Android.Util.Log.Info(tag, message);
                        break;
                    // Verbose events fall through to Log.Debug in this stub, unlike the real
                    // Android log sink, which writes them with Log.Verbose.
                    default:
                        Android.Util.Log.Debug(tag, message);
                        break;
                }
            }
        }
    }
}
