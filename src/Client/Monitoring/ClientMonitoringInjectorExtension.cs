using Jalvavik.Monitoring;
using Jalvavik.Monitoring.Abstract;
using Jalvavik.Monitoring.Dependency;
using Jalvavik.Monitoring.Factory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;
using System;

namespace Jalvavik.Client.Monitoring
{
    /// <summary>
    /// This is the extension class for the Client to register all components of Monitoring library.
    /// </summary>
    public static class ClientMonitoringInjectorExtension
    {
        /// <summary>
        /// This is the extension method for the Client to register all components of Monitoring library.
        /// </summary>
        /// <param name="services">The instance of <see cref="IServiceCollection"/> that used in Client.</param>
        /// <param name="options">This is the action delegate instance for <see cref="MonitoringServiceOptions"/> to configure the Monitoring service.</param>
        /// <returns>Returns the same instance of <paramref name="services"/>.</returns>
        public static IServiceCollection AddMonitoring(this IServiceCollection services, Action<MonitoringServiceOptions> options)
        {
            // The delegate is both registered and invoked right away below, so a null value has to
            // be rejected before either happens.
            if(options == null)
            {
                throw new InvalidOperationException(nameof(options));
            }
            
            // The configured options are held for UseMonitoring, which reads them once the host
            // has been built.
            services.Configure<MonitoringServiceOptions>(options);
            // The delegate is also run on a separate instance now, so the sinks it adds can
            // register their services while the collection is still open to changes.
            var option = new MonitoringServiceOptions();
            options.Invoke(option);
            option.ConfigureForServices(services);

            services.AddSingleton<IMonitoringService, MonitoringService>();
            services.AddSingleton(typeof(IMonitoringService<>), typeof(MonitoringService<>));

            return services;
        }

        /// <summary>
        /// This is the extension method for the Client host to configure monitoring for services.
        /// </summary>
        /// <param name="host">This is the instance of the Client host application.</param>
        /// <returns>Returns the same instance of <paramref name="host"/>.</returns>
        public static IHost UseMonitoring(this IHost host)
        {
            // The factory receives the built provider first, so that the post-build configuration
            // below can already resolve monitoring services through it.
            MonitoringServiceFactory.SetServiceProvider(host.Services);

            var options = host.Services.GetRequiredService<IOptions<MonitoringServiceOptions>>();
            // The delegate given to AddMonitoring runs again when options are resolved here, so it
            // must produce the same setup each time.
            options.Value.ConfigureForBuiltServices(host.Services);

            return host;
        }
    }

}
