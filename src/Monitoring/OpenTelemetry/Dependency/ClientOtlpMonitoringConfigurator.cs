using Jalvavik.Monitoring.Dependency;

namespace Jalvavik.Monitoring.OpenTelemetry.Dependency
{
    /// <summary>
    /// This is the extension class for the Client Options to 
    /// configure the behavior of the OTLP sink persisting monitoring events.
    /// </summary>
    public static class ClientOtlpMonitoringConfigurator
    {
        /// <summary>
        /// This method is used to add the sink persisting monitoring events to the OTLP.
        /// </summary>
        /// <param name="options">The instance of <see cref="MonitoringServiceOptions"/> that is used to configure Monitoring service</param>
        /// <param name="otlpOptions">The options of <see cref="OtlpMonitoringSink"/> to configure exporter behavior.</param>
        /// <returns>Returns the same instance of <paramref name="options"/>.</returns>
        public static MonitoringServiceOptions AddOtlpMonitoringSink(this MonitoringServiceOptions options, MonitoringOtlpSinkOptions otlpOptions)
        {
            // A new sink is created on every call, so calling this twice registers two OTLP sinks
            // and each event is exported twice.
            options.AddSink(new OtlpMonitoringSink(otlpOptions));

            // The same options instance is returned so that further sink and setting calls can be
            // chained onto it.
            return options;
        }
    }
}
