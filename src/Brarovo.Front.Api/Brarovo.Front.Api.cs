using System;
using System.Collections.Generic;

namespace Brarovo.Front.Api
{
    public interface ILicensingService
    {
    }

    public interface ILog
    {
        void Info(string message);
    }

    /// <summary>
    /// The services that the host hands to <see cref="PluginContext.Initialize"/>: the host's own, with its operations
    /// wrapped in the <see cref="OperationServiceFacade"/> that plugins call.
    /// </summary>
    internal sealed class PluginServiceProvider : IServiceProvider
    {
        private readonly Dictionary<Type, object> services;

        public PluginServiceProvider(
            IOperationServiceInternal operations,
            INotificationService notifications,
            IPluginIntegrationService integration,
            ILicensingService licensing)
        {
            services = new Dictionary<Type, object>
            {
                { typeof(IOperationService), new OperationServiceFacade(operations) },
                { typeof(INotificationService), notifications },
                { typeof(IPluginIntegrationService), integration },
                { typeof(ILicensingService), licensing }
            };
        }

        public object GetService(Type serviceType)
        {
            return services.TryGetValue(serviceType, out var service) ? service : null;
        }
    }
}
