using Jalvavik.Monitoring.Abstract;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;

namespace Jalvavik.Monitoring.Dependency
{
    /// <summary>This is the options class that holds the sinks of the Monitoring service.</summary>
    public class MonitoringServiceOptions
    {
        private readonly List<IMonitoringSink> _sinks = new();

        /// <summary>This method adds a sink persisting monitoring events.</summary>
        public void AddSink(IMonitoringSink sink) => _sinks.Add(sink);

        /// <summary>This method lets every sink register its services.</summary>
        public void ConfigureForServices(IServiceCollection services) => _sinks.ForEach(sink => sink.ConfigureServices(services));

        /// <summary>This method sets every sink going on the built services.</summary>
        public void ConfigureForBuiltServices(IServiceProvider services) => _sinks.ForEach(sink => sink.ConfigureBuiltServices(services));
    }
}
