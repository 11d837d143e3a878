using System;

namespace Brarovo.Front.Api.Extensions
{
    public static class ServiceProviderExtensions
    {
        /// <summary>
        /// Gets the service of type <typeparamref name="TService"/>, or <c>null</c> when the provider has none.
        /// </summary>
        public static TService GetService<TService>(this IServiceProvider services)
            where TService : class
        {
            return services.GetService(typeof(TService)) as TService;
        }
    }
}
