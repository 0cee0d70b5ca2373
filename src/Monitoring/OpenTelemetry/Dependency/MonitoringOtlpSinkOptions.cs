using OpenTelemetry.Exporter;

namespace Jalvavik.Monitoring.OpenTelemetry.Dependency
{
    /// <summary>This is the options class of the OTLP sink, holding every OTLP exporter setting.</summary>
    public class MonitoringOtlpSinkOptions : OtlpExporterOptions { }
}
