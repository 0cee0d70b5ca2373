using Jalvavik.Monitoring.Abstract;
using Jalvavik.Monitoring.OpenTelemetry.Dependency;
using Microsoft.Extensions.DependencyInjection;
using OpenTelemetry;
using OpenTelemetry.Exporter;
using OpenTelemetry.Trace;
using System;

namespace Jalvavik.Monitoring.OpenTelemetry
{
    /// <summary>This is the sink persisting monitoring events over OTLP.</summary>
    public class OtlpMonitoringSink(MonitoringOtlpSinkOptions options) : IMonitoringSink
    {
        /// <inheritdoc/>
        public void ConfigureServices(IServiceCollection services) => services.AddOpenTelemetry().WithTracing(tracing => tracing
            .AddSource(MonitoringService.Source.Name)
            .AddProcessor(new BatchActivityExportProcessor(new OtlpTraceExporter(options))));

        /// <inheritdoc/>
        public void ConfigureBuiltServices(IServiceProvider services) => services.GetRequiredService<TracerProvider>();
    }
}
