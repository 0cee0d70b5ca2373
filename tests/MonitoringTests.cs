/*
 * Checks monitoring setup: a null configuration delegate is expected to throw
 * InvalidOperationException, and one event must reach a local HTTP listener as an OTLP traces
 * export.
 */
using Jalvavik.Client.Monitoring;
using Jalvavik.Monitoring.Factory;
using Jalvavik.Monitoring.OpenTelemetry.Dependency;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using OpenTelemetry.Exporter;
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace Jalvavik.Tests
{
    public class MonitoringTests
    {
        [Fact]
        public void AddMonitoringRefusesNullDelegate() =>
            Assert.Throws<InvalidOperationException>(() => new ServiceCollection().AddMonitoring(null!));

        [Fact]
        public async Task OtlpSinkExportsEvent()
        {
            using var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:4319/");
            listener.Start();
            var builder = Host.CreateApplicationBuilder();
            builder.Services.AddMonitoring(o => o.AddOtlpMonitoringSink(new MonitoringOtlpSinkOptions { Endpoint = new Uri("http://127.0.0.1:4319/v1/traces"), Protocol = OtlpExportProtocol.HttpProtobuf }));
            var host = builder.Build().UseMonitoring();
            // Dispose ends the activity; the ! presumes a listener, since StartActivity returns
            // null without one.
            MonitoringServiceFactory.Create<MonitoringTests>().StartEvent("TestEvent")!.Dispose();
            // Host disposal flushes the batch processor and waits on the export, so it runs beside
            // the listener that must accept and answer it.
            var run = Task.Run(host.Dispose);
            var context = await listener.GetContextAsync().WaitAsync(TimeSpan.FromSeconds(30));
            var body = await new StreamReader(context.Request.InputStream).ReadToEndAsync();
            context.Response.Close();
            await run;
            Assert.Equal("/v1/traces", context.Request.Url!.AbsolutePath);
            // The protobuf body stores the span name as plain UTF-8 bytes, so the text read
            // contains it.
            Assert.Contains("TestEvent", body);
        }
    }
}
