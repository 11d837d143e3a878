using System;
using StandInPosHost;
using Xunit;

// PluginContext is one per process, as in a plugin: tests that start a host run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Brarovo.Front.Api.Tests
{
    /// <summary>Base of tests that run through the SDK as the stand-in host starts it.</summary>
    public abstract class StartedHost : IDisposable
    {
        protected readonly StandInHost Host = new StandInHost();

        protected StartedHost()
        {
            PluginContext.Uninitialize();
        }

        public void Dispose()
        {
            PluginContext.Uninitialize();
        }
    }
}
