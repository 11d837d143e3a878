using System;
using System.Reactive.Linq;
using System.Threading;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Extensions;

namespace Brarovo.Front.Api
{
  /// <summary>
  /// Provides access to modern plugin API.
  /// </summary>
  public sealed class PluginContext
  {
    [NotNull] private readonly IServiceProvider services;
    [NotNull] private readonly Action shutdownSignal;
    [NotNull] private readonly ILog log;

    private readonly IOperationService operations;
    private readonly Lazy<INotificationService> notifications;
    private readonly Lazy<IPluginIntegrationService> integration;
    private readonly Lazy<ILicensingService> licensing;

    [CanBeNull] private static PluginContext instance;

    private PluginContext(
      [NotNull] IServiceProvider services,
      [NotNull] Action shutdownSignal,
      [NotNull] ILog log)
    {
      if (services == null)
      {
        throw new ArgumentNullException("services");
      }

      if (shutdownSignal == null)
      {
        throw new ArgumentNullException("shutdownSignal");
      }

      if (log == null)
      {
        throw new ArgumentNullException("log");
      }

      this.services = services;
      this.shutdownSignal = shutdownSignal;
      this.log = log;

      operations = services.GetService<IOperationService>();

      notifications = CreateLazyFor<INotificationService>();
      integration = CreateLazyFor<IPluginIntegrationService>();
      licensing = CreateLazyFor<ILicensingService>();
    }

    /// <summary>
    /// Creates lazy value for service of specific system.
    /// </summary>
    [Pure]
    [NotNull]
    private Lazy<TService> CreateLazyFor<TService>()
      where TService : class
    {
      return new Lazy<TService>(() => services.GetService<TService>(), LazyThreadSafetyMode.ExecutionAndPublication);
    }

    /// <summary>
    /// Initializes this instance of the plugin context.
    /// </summary>
    public static void Initialize(
      [NotNull] IServiceProvider services,
      [NotNull] Action shutdownSignal,
      [NotNull] ILog log)
    {
      var context = new PluginContext(services, shutdownSignal, log);
      if (Interlocked.CompareExchange(ref instance, context, null) != null)
      {
        throw new InvalidOperationException("Plugin context has already been initialized.");
      }
    }

    /// <summary>
    /// Uninitializes this instance of the plugin context.
    /// </summary>
    [PublicAPI]
    public static void Uninitialize()
    {
      instance = null;
    }

    /// <summary>
    /// Provides access to the log.
    /// </summary>
    [PublicAPI]
    [NotNull]
    public static ILog Log
    {
      get { return Instance.log; }
    }

    /// <summary>
    /// Provides access to DI container.
    /// </summary>
    [PublicAPI]
    [NotNull]
    public static IServiceProvider Services
    {
      get { return Instance.services; }
    }

    /// <summary>
    /// Provides access to operation service.
    /// </summary>
    [PublicAPI]
    [NotNull]
    public static IOperationService Operations
    {
      get { return Instance.operations; }
    }

    /// <summary>
    /// Provides access to notification service.
    /// </summary>
    [PublicAPI]
    [NotNull]
    public static INotificationService Notifications
    {
      get { return Instance.notifications.Value; }
    }

    /// <summary>
    /// Provides access to plugin integration service.
    /// </summary>
    [PublicAPI]
    [NotNull]
    public static IPluginIntegrationService Integration
    {
      get { return Instance.integration.Value; }
    }

    /// <summary>
    /// Provides access to licensing service.
    /// </summary>
    [PublicAPI]
    [NotNull]
    public static ILicensingService Licensing
    {
      get { return Instance.licensing.Value; }
    }

    /// <summary>
    /// Requests up the front shutdown.
    /// </summary>
    /// <param name="reason">Shutdown reason</param>
    [PublicAPI]
    public static void Shutdown(string reason = null)
    {
      Log.Info("Plugin requested for shutdown" + (reason != null ? $" ({reason})" : string.Empty));

      Instance.shutdownSignal();
    }

    [NotNull]
    private static PluginContext Instance
    {
      get
      {
        return instance ?? throw new InvalidOperationException("Plugin context isn't initialized.");
      }
    }
  }
}
