using Jalvavik.Monitoring.Abstract;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace Jalvavik.Monitoring.Factory
{
    /// <summary>This is the factory that resolves monitoring services from the built provider.</summary>
    public static class MonitoringServiceFactory
    {
        private static IServiceProvider? _services;

        /// <summary>This method keeps the provider that monitoring services are resolved from.</summary>
        public static void SetServiceProvider(IServiceProvider services) => _services = services;

        /// <summary>This method resolves the monitoring service for <typeparamref name="T"/>.</summary>
        public static IMonitoringService<T> Create<T>() => _services!.GetRequiredService<IMonitoringService<T>>();
    }
}
