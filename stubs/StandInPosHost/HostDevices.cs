// Stand-in for the POS host (not the real host): what the host does with plugins' devices, payments and hooks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Data.Cheques;
using Brarovo.Front.Api.Data.Device;
using Brarovo.Front.Api.Data.Device.Results;
using Brarovo.Front.Api.Data.Device.Settings;
using Brarovo.Front.Api.Data.Device.Tasks;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Payments;
using Brarovo.Front.Api.Data.Print;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Devices;
using Brarovo.Front.Api.RemotingHelpers;
using Brarovo.Front.Api.UI;

namespace StandInPosHost
{
    public sealed partial class StandInHost
    {
        internal readonly List<RemotableCashRegisterFactory> CashRegisterFactories = new List<RemotableCashRegisterFactory>();
        internal readonly List<IScaleFactory> ScaleFactories = new List<IScaleFactory>();
        internal readonly List<RemotablePaymentProcessor> PaymentSystems = new List<RemotablePaymentProcessor>();
        internal readonly List<RemotableChequeTaskProcessor> ChequeTaskProcessors = new List<RemotableChequeTaskProcessor>();
        internal readonly Dictionary<string, RemotableAction<(IViewManager, IReceiptPrinter)>> PluginsMenuButtons =
            new Dictionary<string, RemotableAction<(IViewManager, IReceiptPrinter)>>();
        internal readonly Dictionary<Guid, (string Caption, bool IsChecked, string IconGeometry,
            RemotableAction<(IOrder, IOperationService, IViewManager, (Guid, string, bool, string))> Callback)> PaymentScreenButtons =
            new Dictionary<Guid, (string, bool, string, RemotableAction<(IOrder, IOperationService, IViewManager, (Guid, string, bool, string))>)>();
        internal readonly List<RemotableFunc<IOrder, decimal>> RoundingHandlers = new List<RemotableFunc<IOrder, decimal>>();
        internal readonly List<RemotableFunc<(Guid, Document), Document>> BeforeFormatDocumentHandlers = new List<RemotableFunc<(Guid, Document), Document>>();

        private readonly Dictionary<Guid, RemotableCashRegister> cashRegisters = new Dictionary<Guid, RemotableCashRegister>();
        private readonly Dictionary<Guid, IScale> scales = new Dictionary<Guid, IScale>();
        private readonly List<ReceiptSlip> printedSlips = new List<ReceiptSlip>();

        internal readonly IViewManager ViewManager = ForwardingProxy<IViewManager>.Create(new object()).Proxy;

        /// <summary>The order open on the host's screen, which <c>TryEditCurrentOrder</c> edits.</summary>
        public IOrder CurrentOrder { get; set; }

        /// <summary>The payment sums that a plugin last set on the current order's payment screen.</summary>
        public IReadOnlyCollection<(Guid ItemId, decimal Sum)> PaymentScreenSums { get; internal set; }

        /// <summary>The slips that plugins printed on the host's receipt printer.</summary>
        public IReadOnlyList<ReceiptSlip> PrintedSlips => printedSlips;

        internal IReceiptPrinter ReceiptPrinter => new SlipPrinter(printedSlips);

        internal IUser Cashier => Users.FirstOrDefault().User;

        internal IOperationService Operations =>
            (IOperationService)(services ?? throw new InvalidOperationException("The host has not started the SDK.")).GetService(typeof(IOperationService));

        /// <summary>The device factories that plugins registered, as the host's device settings screen lists them.</summary>
        public IReadOnlyList<(string FactoryCode, string Description, DeviceSettings DefaultSettings)> GetDeviceFactories()
        {
            return CashRegisterFactories.Select(f => (f.FactoryCode, f.Description, f.DefaultDeviceSettings))
                .Concat(ScaleFactories.Select(f => (f.FactoryCode, f.Description, f.DefaultDeviceSettings)))
                .ToList();
        }

        /// <summary>Creates a cash register with the registered factory's default settings; returns its device id.</summary>
        public Guid CreateCashRegister(string factoryCode)
        {
            var factory = CashRegisterFactories.FirstOrDefault(f => f.FactoryCode == factoryCode)
                ?? throw new InvalidOperationException($"No cash register factory {factoryCode} is registered.");
            var id = Guid.NewGuid();
            var settings = factory.DefaultDeviceSettings as CashRegisterSettings ?? new CashRegisterSettings { FactoryCode = factoryCode };
            cashRegisters.Add(id, factory.Create(id, settings));
            return id;
        }

        /// <summary>
        /// Prints the cheque of an order as the host does: builds the cheque task from the order's product items, asks
        /// every cheque task processor before, lets the register do the cheque, then tells the processors the result.
        /// </summary>
        public (CashRegisterResult Result, IReadOnlyList<BeforeDoChequeActionResult> Before) DoCheque(Guid cashRegisterId, IOrder order)
        {
            var sales = order.Items.OfType<IOrderProductItem>()
                .Select(i => new ChequeSale(i.Product.Name, null, i.Price, i.Amount, i.Guest?.Name, 0, null, null, null, i.ResultSum, null, default))
                .ToList();
            var task = new ChequeTask(order.ResultSum, null, null, null, false, false, sales, 0, null, null, order.ResultSum, null, null, 0, null,
                IdOf(OrderOf(order)), order.Number, 0, false, false, null, null, Guid.NewGuid(), Cashier?.Name, Guid.Empty, null);

            var register = CashRegisterOf(cashRegisterId);
            var device = Entity.Create<ICashRegisterInfo>(("Id", cashRegisterId));
            var extensions = new CashRegisterChequeExtensions(Enumerable.Empty<System.Xml.Linq.XElement>(),
                Enumerable.Empty<System.Xml.Linq.XElement>(), task.OrderId, task.OrderNumber);
            var before = ChequeTaskProcessors.Select(p => p.BeforeDoChequeAction(task, device, extensions, ViewManager)).ToList();
            var result = register.DoCheque(task, ViewManager, Entity.Create<IOperationDataContext>(), Operations);
            foreach (var processor in ChequeTaskProcessors)
                processor.AfterDoChequeAction(task, result, device, Operations, ViewManager);
            return (result, before);
        }

        public CashRegisterResult DoXReport(Guid cashRegisterId) => CashRegisterOf(cashRegisterId).DoXReport(new XReportTask(), Cashier, ViewManager);

        public void OpenDrawer(Guid cashRegisterId) => CashRegisterOf(cashRegisterId).OpenDrawer(Cashier, ViewManager);

        public bool IsDrawerOpened(Guid cashRegisterId) => CashRegisterOf(cashRegisterId).IsDrawerOpened();

        public CheckFfd12MarkingResult CheckFfd12Marking(Guid cashRegisterId, CheckFfd12MarkingTask task) =>
            CashRegisterOf(cashRegisterId).CheckFfd12Marking(task, Cashier);

        public AutosearchDeviceSettingsResult SearchSettings(Guid cashRegisterId, AutosearchDeviceSettingsTask task) =>
            CashRegisterOf(cashRegisterId).SearchSettings(task);

        /// <summary>Creates a scale with the registered factory's default settings; returns its device id.</summary>
        public Guid CreateScale(string factoryCode)
        {
            var factory = ScaleFactories.FirstOrDefault(f => f.FactoryCode == factoryCode)
                ?? throw new InvalidOperationException($"No scale factory {factoryCode} is registered.");
            var id = Guid.NewGuid();
            scales.Add(id, factory.Create(id, factory.DefaultDeviceSettings));
            return id;
        }

        public ScaleWeightResult MeasureWeight(Guid scaleId) =>
            (scales.TryGetValue(scaleId, out var scale) ? scale : throw new InvalidOperationException("No such scale.")).MeasureWeight();

        /// <summary>
        /// Pays part of an order with a registered payment system; the payment is added to the order once the
        /// plugin has taken it. Returns what the plugin left in the payment's data context.
        /// </summary>
        public PaymentData Pay(string paymentSystemKey, IOrder order, decimal sum)
        {
            var system = PaymentSystems.FirstOrDefault(p => p.PaymentSystemKey == paymentSystemKey)
                ?? throw new InvalidOperationException($"No payment system {paymentSystemKey} is registered.");
            var item = Entity.Create<IPaymentItem>(("Id", Guid.NewGuid()), ("Sum", sum));
            var context = new PaymentData();
            system.Pay(sum, OrderOf(order), item, Guid.NewGuid(), Entity.Create<IPointOfSale>(), Cashier, Operations, ReceiptPrinter, ViewManager, context);
            var payments = Entity.Get<List<IPaymentItem>>(order, nameof(IOrder.Payments)) ?? new List<IPaymentItem>();
            payments.Add(item);
            Entity.Set(order, nameof(IOrder.Payments), payments);
            return context;
        }

        /// <summary>Presses a button that a plugin added to the plugins menu.</summary>
        public void PressPluginsMenuButton(string caption)
        {
            if (!PluginsMenuButtons.TryGetValue(caption, out var callback))
                throw new InvalidOperationException($"No plugins menu button '{caption}'.");
            callback.Invoke((ViewManager, ReceiptPrinter));
        }

        /// <summary>Presses a payment screen button for an order; the button's checked state flips.</summary>
        public void PressPaymentScreenButton(Guid buttonId, IOrder order)
        {
            if (!PaymentScreenButtons.TryGetValue(buttonId, out var button))
                throw new InvalidOperationException("No such payment screen button.");
            button.IsChecked = !button.IsChecked;
            PaymentScreenButtons[buttonId] = button;
            button.Callback.Invoke((order, Operations, ViewManager, (buttonId, button.Caption, button.IsChecked, button.IconGeometry)));
        }

        /// <summary>The sum that the plugin's rounding handler gives for the order (the order's own sum when none is registered).</summary>
        public decimal Round(IOrder order) => RoundingHandlers.Count == 0 ? order.ResultSum : RoundingHandlers.Last().Invoke(order);

        /// <summary>Formats a document: each plugin handler gets it before the host lays it out.</summary>
        public Document FormatDocument(Guid cashRegisterId, Document document) =>
            BeforeFormatDocumentHandlers.Aggregate(document, (current, handler) => handler.Invoke((cashRegisterId, current)));

        /// <summary>Raises a value on one of the host's notification streams (by the property's name).</summary>
        public void Raise<T>(string stream, T value)
        {
            switch (notifications.Stream(stream))
            {
                case ISubject<T> subject: subject.OnNext(value); break;
                case Notification<T> notification: notification.Raise(value); break;
                default: throw new ArgumentException($"{stream} does not carry {typeof(T).Name}.");
            }
        }

        /// <summary>Raises a value on a notification stream that asks, and returns each subscriber's answer.</summary>
        public IReadOnlyList<TResult> Ask<T, TResult>(string stream, T value) =>
            ((Notification<T, TResult>)notifications.Stream(stream)).Raise(value);

        private RemotableCashRegister CashRegisterOf(Guid id) =>
            cashRegisters.TryGetValue(id, out var register) ? register : throw new InvalidOperationException("No such cash register.");

        private sealed class SlipPrinter : IReceiptPrinter
        {
            private readonly List<ReceiptSlip> slips;

            public SlipPrinter(List<ReceiptSlip> slips)
            {
                this.slips = slips;
            }

            public void Print(ReceiptSlip slip) => slips.Add(slip);
        }
    }

    /// <summary>What a payment plugin left with the host for one payment.</summary>
    public sealed class PaymentData : IPaymentDataContext
    {
        public string CardNumber { get; private set; }
        public string CardType { get; private set; }
        public string RollbackData { get; private set; }
        public string CustomData { get; private set; }

        public void SetInfoForReports(string cardNumber, string cardType)
        {
            CardNumber = cardNumber;
            CardType = cardType;
        }

        public void SetRollbackData(string serializedData) => RollbackData = serializedData;

        public string GetRollbackData() => RollbackData;

        public void SetCustomData(string serializedData) => CustomData = serializedData;

        public string GetCustomData() => CustomData;
    }
}
