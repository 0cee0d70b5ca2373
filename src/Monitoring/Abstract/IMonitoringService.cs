using System.Diagnostics;

namespace Jalvavik.Monitoring.Abstract
{
    /// <summary>This is the service that records monitoring events.</summary>
    public interface IMonitoringService
    {
        /// <summary>This method starts an event that the sinks persist once it is disposed, or returns null when no sink listens.</summary>
        Activity? StartEvent(string name);
    }

    /// <summary>This is the monitoring service for the events of <typeparamref name="T"/>.</summary>
    public interface IMonitoringService<T> : IMonitoringService { }
}
