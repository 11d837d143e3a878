/*
 * Checks PluginContext's lifecycle. Host.Start initializes it with the host's service provider, a
 * shutdown callback and a log. After that its properties resolve the host's services, and Shutdown
 * reaches the host and writes a log line. Before initialization, after Uninitialize, and on a
 * second initialization, it throws InvalidOperationException. Initialize also refuses each null
 * argument.
 */
using System;
using System.Linq;
using Xunit;

namespace Brarovo.Front.Api.Tests
{
    public class PluginContextTests : StartedHost
    {
        [Fact]
        public void StartHandsThePluginTheHostServicesAndShutdownReachesTheHost()
        {
            Host.Start();

            // Operations is checked by its runtime type name rather than against the service
            // provider.
            Assert.Equal("OperationServiceFacade", PluginContext.Operations.GetType().Name);
            // Notifications, Integration and Licensing are the very instances the provider returns
            // for their interfaces.
            Assert.Same(PluginContext.Services.GetService(typeof(INotificationService)), PluginContext.Notifications);
            Assert.Same(PluginContext.Services.GetService(typeof(IPluginIntegrationService)), PluginContext.Integration);
            Assert.Same(PluginContext.Services.GetService(typeof(ILicensingService)), PluginContext.Licensing);
            Assert.NotNull(PluginContext.Notifications);

            PluginContext.Shutdown("update");

            Assert.Equal(1, Host.ShutdownRequests);
            // A given reason is appended to the log line in parentheses.
            Assert.Equal("Plugin requested for shutdown (update)", Host.LogLines.Last());
        }

        [Fact]
        public void ShutdownWithoutReasonLogsThePlainLine()
        {
            Host.Start();

            PluginContext.Shutdown();

            Assert.Equal("Plugin requested for shutdown", Host.LogLines.Single());
        }

        [Fact]
        public void ContextCanBeInitializedOnceAndUsedOnlyWhileInitialized()
        {
            Assert.Throws<InvalidOperationException>(() => PluginContext.Operations);

            Host.Start();
            // A second Start fails because the context is already initialized.
            Assert.Throws<InvalidOperationException>(() => Host.Start());

            PluginContext.Uninitialize();
            Assert.Throws<InvalidOperationException>(() => PluginContext.Log);
            Assert.Throws<InvalidOperationException>(() => PluginContext.Shutdown("late"));
            // Shutdown after Uninitialize throws before reaching the host, so the request count
            // stays 0.
            Assert.Equal(0, Host.ShutdownRequests);
        }

        [Fact]
        public void InitializeRefusesMissingArguments()
        {
            var services = new System.ComponentModel.Design.ServiceContainer();
            // Each of the three arguments is null-checked on its own, with the other two valid.
            Assert.Throws<ArgumentNullException>(() => PluginContext.Initialize(null, () => { }, new NullLog()));
            Assert.Throws<ArgumentNullException>(() => PluginContext.Initialize(services, null, new NullLog()));
            Assert.Throws<ArgumentNullException>(() => PluginContext.Initialize(services, () => { }, null));
        }

        /// <summary>
        /// A do-nothing log, so only the argument under test is null.
        /// </summary>
        private sealed class NullLog : ILog
        {
            public void Info(string message)
            {
            }
        }
    }
}
