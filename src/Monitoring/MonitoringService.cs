using Jalvavik.Monitoring.Abstract;
using System.Diagnostics;

namespace Jalvavik.Monitoring
{
    /// <summary>This is the service that starts monitoring events from the Jalvavik.Monitoring source.</summary>
    public class MonitoringService : IMonitoringService
    {
        internal static readonly ActivitySource Source = new("Jalvavik.Monitoring");

        /// <inheritdoc/>
        public Activity? StartEvent(string name) => Source.StartActivity(name);
    }

    /// <summary>This is the monitoring service for the events of <typeparamref name="T"/>.</summary>
    public class MonitoringService<T> : MonitoringService, IMonitoringService<T> { }
}
