#:project ../src/Jalvavik.csproj
using Jalvavik.Client.Monitoring;
using Jalvavik.Monitoring.Factory;
using Jalvavik.Monitoring.OpenTelemetry.Dependency;
using Microsoft.Extensions.Hosting;
using OpenTelemetry.Exporter;

var builder = Host.CreateApplicationBuilder();
builder.Services.AddMonitoring(options => options.AddOtlpMonitoringSink(new MonitoringOtlpSinkOptions { Endpoint = new Uri("http://127.0.0.1:4318/v1/traces"), Protocol = OtlpExportProtocol.HttpProtobuf }));
using var host = builder.Build().UseMonitoring();
foreach (var name in args)
{
    // The ?. skips Dispose when StartActivity finds no listener and returns null.
    MonitoringServiceFactory.Create<Program>().StartEvent(name)?.Dispose();
}
