using Microsoft.Extensions.DependencyInjection;
using System;

namespace Jalvavik.Monitoring.Abstract
{
    /// <summary>This is the sink that persists monitoring events.</summary>
    public interface IMonitoringSink
    {
        /// <summary>This method registers the services of the sink.</summary>
        void ConfigureServices(IServiceCollection services);

        /// <summary>This method sets the sink going on the built services.</summary>
        void ConfigureBuiltServices(IServiceProvider services);
    }
}
