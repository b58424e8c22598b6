using WelneRo.Framework.Infrastructure.Logs.ApplicationInsights;

namespace WelneRo.Mitenex.Application.Logs
{
    /// <summary>
    /// Supplies the application version for trace telemetry.
    /// </summary>
    public class MitenexWithContextTraceTelemetryConverter : WithContextTraceTelemetryConverter
    {
        /// <inheritdoc cref="WithContextTraceTelemetryConverter.GetVersion"/>
        protected override string GetVersion() => "3.10";
    }
}
