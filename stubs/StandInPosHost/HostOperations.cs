// Stand-in for the POS host (not the real host): the host's operations that the SDK's facade calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Authentication;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Payments;
using Brarovo.Front.Api.Data.Print;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Editors;
using Brarovo.Front.Api.Editors.Stubs;
using Brarovo.Front.Api.OperationContexts;
using Brarovo.Front.Api.RemotingHelpers;
using Brarovo.Front.Api.UI;

namespace StandInPosHost
{
    /// <summary>
    /// The members of the host's operation service that the example and the tests use, answered from the host's
    /// state; the SDK reaches them through a <see cref="ForwardingProxy{T}"/>.
    /// </summary>
    internal sealed class HostOperations
    {
        private readonly StandInHost host;

        public HostOperations(StandInHost host)
        {
            this.host = host;
        }

        public ICredentials AuthenticateByPin(string pin)
        {
            var match = host.Users.FirstOrDefault(u => u.Pin == pin);
            if (match.User == null)
                throw new AuthenticationException("No user has this PIN.");
            return new Credentials(match.User);
        }

        public IUser GetUser(ICredentials credentials) => host.UserOf(credentials);

        public IReadOnlyList<IUser> GetUsers(bool fromAllDepartments) => host.Users.Select(u => u.User).ToList();

        public IReadOnlyList<IOrder> GetOrders(bool includeDeleted, bool excludeDeliveryOrders) => host.Orders.ToList();

        public string TryGetOrderExternalDataByKey(IOrder order, string key)
        {
            return host.OrderExternalData.TryGetValue(StandInHost.IdOf(order), out var data) && data.TryGetValue(key, out var item) ? item.Value : null;
        }

        public IReadOnlyDictionary<string, string> GetOrderAllExternalData(IOrder order, bool publicDataOnly)
        {
            return host.OrderExternalData.TryGetValue(StandInHost.IdOf(order), out var data)
                ? data.Where(d => d.Value.IsPublic || !publicDataOnly).ToDictionary(d => d.Key, d => d.Value.Value)
                : new Dictionary<string, string>();
        }

        public IEditSession CreateEditSession() => ForwardingProxy<IEditSession>.Create(new StandInEditSession(host)).Proxy;

        public ISubmittedEntities SubmitChanges(IEditSession editSession, ICredentials credentials)
        {
            host.UserOf(credentials);
            return ((StandInEditSession)ForwardingProxy<IEditSession>.TargetOf(editSession)).Apply();
        }

        public IDisposable RegisterExternalOperation(string serviceName, string operationName,
            RemotableFunc<(byte[] request, string userName, int pluginModuleId, Guid clientId), byte[]> callback)
        {
            var key = (host.PluginModuleId, serviceName, operationName);
            if (host.ExternalOperations.ContainsKey(key))
                throw new InvalidOperationException($"{serviceName}.{operationName} is already registered.");
            host.ExternalOperations.Add(key, callback);
            return new Unsubscriber(() => host.ExternalOperations.Remove(key));
        }

        public byte[] CallExternalOperation(int pluginModuleId, string serviceName, string operationName, byte[] request, ITerminal terminal)
        {
            if (!host.ExternalOperations.TryGetValue((pluginModuleId, serviceName, operationName), out var callback))
                throw new InvalidOperationException($"Module {pluginModuleId} has no external operation {serviceName}.{operationName}.");
            if (terminal != null && !ReferenceEquals(terminal, host.Terminal))
                throw new InvalidOperationException("The terminal is not known to the host.");
            return callback.Invoke((request, host.Users.FirstOrDefault().User?.Name, pluginModuleId, host.TerminalId));
        }

        public IReadOnlyList<(int pluginModuleId, string serviceName, string operationName)> GetExternalOperations() =>
            host.ExternalOperations.Keys.ToList();

        public IDisposable RegisterCashRegisterFactory(RemotableCashRegisterFactory cashRegisterFactory) =>
            Register(host.CashRegisterFactories, cashRegisterFactory);

        public IDisposable RegisterScaleFactory(RemotableScaleFactory scaleFactory) => Register(host.ScaleFactories, scaleFactory);

        public IDisposable RegisterPaymentSystem(RemotablePaymentProcessor paymentProcessor, bool canProcessPaymentReturnWithoutOrder,
            FiscalPaymentTypeGroup fiscalPaymentTypeGroup) => Register(host.PaymentSystems, paymentProcessor);

        public IDisposable RegisterChequeTaskProcessor(RemotableChequeTaskProcessor chequeTaskProcessor) =>
            Register(host.ChequeTaskProcessors, chequeTaskProcessor);

        public IDisposable AddButtonToPluginsMenu(string caption, RemotableAction<(IViewManager viewManager, IReceiptPrinter printer)> callback)
        {
            host.PluginsMenuButtons.Add(caption, callback);
            return new Unsubscriber(() => host.PluginsMenuButtons.Remove(caption));
        }

        public (Guid buttonId, IDisposable disposable) AddButtonToPaymentScreen(string caption, bool isChecked, bool isEnabled,
            RemotableAction<(IOrder order, IOperationService context, IViewManager viewManager, (Guid paymentId, string caption, bool isChecked, string iconGeometry) toggleButton)> callback,
            string iconGeometry)
        {
            var id = Guid.NewGuid();
            host.PaymentScreenButtons.Add(id, (caption, isChecked, iconGeometry, callback));
            return (id, new Unsubscriber(() => host.PaymentScreenButtons.Remove(id)));
        }

        public void TryEditCurrentOrder(RemotableAction<(IOrder order, IOperationService context, IViewManager viewManager)> callback)
        {
            if (host.CurrentOrder != null)
                callback.Invoke((host.CurrentOrder, host.Operations, host.ViewManager));
        }

        /// <summary>
        /// Shows the current order's payment screen to the plugin: its payments and one split entry per guest (the
        /// sum of the guest's items); what the plugin hands back is kept as the screen's new payment sums.
        /// </summary>
        public void TryEditCurrentPaymentScreen(
            RemotableFunc<(IOrder order, IPaymentScreenUpdatedContext context, IOperationService operationService, IViewManager viewManager),
                IReadOnlyCollection<(Guid itemId, decimal sum)>> callback)
        {
            var order = host.CurrentOrder;
            if (order == null)
                return;
            var guests = order.Guests.Select(g => new PaymentScreenGuestInfo(StandInHost.IdOf(g),
                order.Items.OfType<IOrderProductItem>().Where(i => ReferenceEquals(i.Guest, g)).Sum(i => i.ResultSum), false, false)).ToList();
            var context = new PaymentScreenUpdatedContext(StandInHost.IdOf(order), order.Payments, default, guests, null);
            host.PaymentScreenSums = callback.Invoke((order, context, host.Operations, host.ViewManager));
        }

        public void ExecuteContinuousOperation(RemotableAction<IOperationService> continuousOperation) => continuousOperation.Invoke(host.Operations);

        public IDisposable RegisterCustomRoundingHandler(RemotableFunc<IOrder, decimal> callback) => Register(host.RoundingHandlers, callback);

        public IDisposable RegisterBeforeFormatDocumentHandler(RemotableFunc<(Guid cashRegisterId, Document document), Document> callback) =>
            Register(host.BeforeFormatDocumentHandlers, callback);

        private static IDisposable Register<T>(List<T> registered, T item)
        {
            registered.Add(item);
            return new Unsubscriber(() => registered.Remove(item));
        }

        internal static IOrderGuestItem AddGuest(IOrder order, Guid id, string name)
        {
            var guests = (List<IOrderGuestItem>)order.Guests;
            var guest = Entity.Create<IOrderGuestItem>(("Id", id), (nameof(IOrderGuestItem.Name), name), (nameof(IOrderGuestItem.Rank), guests.Count + 1));
            guests.Add(guest);
            return guest;
        }

        internal static IOrderProductItem AddProductItem(IOrder order, Guid id, IProduct product, decimal amount, IOrderGuestItemStub guest, decimal? price)
        {
            var itemPrice = price ?? product.Price;
            var item = Entity.Create<IOrderProductItem>(
                ("Id", id), (nameof(IOrderProductItem.Product), product), ("Amount", amount), (nameof(IOrderProductItem.Price), itemPrice),
                (nameof(IOrderProductItem.ResultSum), itemPrice * amount), (nameof(IOrderProductItem.Guest), guest));
            ((List<IOrderRootItem>)order.Items).Add(item);
            Entity.Set(order, nameof(IOrder.FullSum), order.FullSum + itemPrice * amount);
            Entity.Set(order, nameof(IOrder.ResultSum), order.ResultSum + itemPrice * amount);
            return item;
        }
    }
}
