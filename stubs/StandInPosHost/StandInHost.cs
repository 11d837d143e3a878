// Stand-in for the POS host (not the real host): it keeps its state in memory and plays the host's part for plugins.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Editors.Stubs;
using Brarovo.Front.Api.RemotingHelpers;

namespace StandInPosHost
{
    /// <summary>
    /// A stand-in for the point-of-sale program that loads plugins: it holds users, orders and one terminal in
    /// memory, starts the SDK the way the POS does (<see cref="Start"/>), and plays the host's side of what a plugin
    /// does.
    /// </summary>
    public sealed partial class StandInHost
    {
        internal readonly List<(IUser User, string Pin)> Users = new List<(IUser, string)>();
        internal readonly List<IOrder> Orders = new List<IOrder>();
        internal readonly Dictionary<Guid, Dictionary<string, (string Value, bool IsPublic)>> OrderExternalData =
            new Dictionary<Guid, Dictionary<string, (string, bool)>>();

        internal readonly Dictionary<(int PluginModuleId, string ServiceName, string OperationName),
            RemotableFunc<(byte[], string, int, Guid), byte[]>> ExternalOperations =
            new Dictionary<(int, string, string), RemotableFunc<(byte[], string, int, Guid), byte[]>>();

        private readonly List<string> logLines = new List<string>();
        private readonly HostOperations operations;
        private readonly ForwardingProxy<INotificationService> notifications;
        private IServiceProvider services;

        public StandInHost(int pluginModuleId = 1)
        {
            PluginModuleId = pluginModuleId;
            TerminalId = Guid.NewGuid();
            Terminal = Entity.Create<ITerminal>();
            operations = new HostOperations(this);
            notifications = ForwardingProxy<INotificationService>.Create(new object()).Streams;
        }

        /// <summary>The module id under which the host runs the plugin.</summary>
        public int PluginModuleId { get; }

        public Guid TerminalId { get; }

        public ITerminal Terminal { get; }

        /// <summary>What the plugin wrote to the host's log.</summary>
        public IReadOnlyList<string> LogLines => logLines;

        /// <summary>How often the plugin asked the host to shut down.</summary>
        public int ShutdownRequests { get; private set; }

        public IUser AddUser(string name, string pin, bool isSessionOpen = true)
        {
            var user = Entity.Create<IUser>((nameof(IUser.Name), name), (nameof(IUser.IsSessionOpen), isSessionOpen));
            Users.Add((user, pin));
            return user;
        }

        public IProduct AddProduct(string name, decimal price)
        {
            return Entity.Create<IProduct>((nameof(IProduct.Id), Guid.NewGuid()), (nameof(IProduct.Name), name), (nameof(IProduct.Price), price));
        }

        /// <summary>Opens an order with one guest and the given products on it.</summary>
        public IOrder AddOrder(int number, params (IProduct Product, decimal Amount)[] items)
        {
            var order = Entity.Create<IOrder>(
                ("Id", Guid.NewGuid()), (nameof(IOrder.Number), number), (nameof(IOrder.OpenTime), DateTime.Now),
                (nameof(IOrder.Guests), new List<IOrderGuestItem>()), (nameof(IOrder.Items), new List<IOrderRootItem>()));
            var guest = HostOperations.AddGuest(order, Guid.NewGuid(), null);
            foreach (var (product, amount) in items)
                HostOperations.AddProductItem(order, Guid.NewGuid(), product, amount, guest, null);
            Orders.Add(order);
            return order;
        }

        public void SetOrderExternalData(IOrder order, string key, string value, bool isPublic = true)
        {
            if (!OrderExternalData.TryGetValue(IdOf(order), out var data))
                OrderExternalData[IdOf(order)] = data = new Dictionary<string, (string, bool)>();
            data[key] = (value, isPublic);
        }

        /// <summary>Starts the SDK as the POS does: hands it the host's services, a shutdown signal and a log.</summary>
        public void Start()
        {
            services = new PluginServiceProvider(
                ForwardingProxy<IOperationServiceInternal>.Create(operations).Proxy,
                (INotificationService)notifications.GetTransparentProxy(),
                ForwardingProxy<IPluginIntegrationService>.Create(new object()).Proxy,
                ForwardingProxy<ILicensingService>.Create(new object()).Proxy);
            PluginContext.Initialize(services, () => ShutdownRequests++, new RecordingLog(logLines));
        }

        /// <summary>The id the host gave one of its entities.</summary>
        internal static Guid IdOf(object entity) => Entity.Get<Guid>(entity, "Id");

        /// <summary>The host's own order behind an order the plugin hands back.</summary>
        internal IOrder OrderOf(IOrderStub order) =>
            Orders.FirstOrDefault(o => ReferenceEquals(o, order)) ?? throw new InvalidOperationException("The order is not known to the host.");

        internal IUser UserOf(ICredentials credentials)
        {
            var user = (credentials as Credentials)?.User;
            if (user == null || Users.All(u => !ReferenceEquals(u.User, user)))
                throw new UnauthorizedAccessException("The credentials are not known to the host.");
            return user;
        }

        private sealed class RecordingLog : ILog
        {
            private readonly List<string> lines;

            public RecordingLog(List<string> lines)
            {
                this.lines = lines;
            }

            public void Info(string message)
            {
                lines.Add(message);
            }
        }
    }

    /// <summary>Credentials the host gave for one of its users.</summary>
    internal sealed class Credentials : ICredentials
    {
        public Credentials(IUser user)
        {
            User = user;
        }

        public IUser User { get; }
    }
}
