/*
 * Provides test doubles for the device and payment plugin interfaces the host drives: cash
 * register factories that build plain or FFD-capable registers, a scale factory that is also its
 * own scale, a cheque task processor and a card payment processor. The doubles note the calls the
 * tests inspect in Calls lists and return fixed values. Their other members throw
 * NotSupportedException or do nothing. A register factory keeps the register it made most recently
 * in Last, which lets a test reach the register the host created through the factory the test
 * registered.
 */
using System;
using System.Collections.Generic;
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
using Brarovo.Front.Api.UI;

namespace Brarovo.Front.Api.Tests
{
    /// <summary>A plugin's cash register: counts its documents and remembers what it was asked.</summary>
    internal class TestCashRegister : ICashRegister
    {
        /// <summary>
        /// The FFD subclass appends its own notes to this list, so one list shows, in order,
        /// everything asked of a register.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        /// <summary>
        /// Both DoCheque and DoXReport pre-increment this counter, so the first document is number
        /// 1 and the next is number 2.
        /// </summary>
        private int documents;
        /// <summary>
        /// Starts false and is set only by OpenDrawer. Nothing resets it.
        /// </summary>
        private bool drawerOpened;

        public TestCashRegister(Guid deviceId, CashRegisterSettings settings)
        {
            DeviceId = deviceId;
            Settings = settings;
        }

        public CashRegisterSettings Settings { get; }
        public Guid DeviceId { get; }
        /// <summary>
        /// The name is taken from the settings given at creation, so a register made with factory
        /// T1's default settings is named "Desk T1".
        /// </summary>
        public string DeviceName => Settings.FriendlyName;

        public CashRegisterResult DoCheque(ChequeTask chequeTask, IViewManager viewManager, IOperationDataContext context, IOperationService operationService)
        {
            // An order numbered 5 with no prepayments gives the note "cheque #5, 0 prepayment(s)".
            Calls.Add($"cheque #{chequeTask.OrderNumber}, {chequeTask.PrepaymentIds.Count} prepayment(s)");
            // The task's cash payment comes back as the result's CashSum (6 in the test), the
            // counter as DocumentNumber, and the sales count as SaleNumber. Success is set
            // separately in the initializer.
            return new CashRegisterResult(chequeTask.CashPayment, null, 1, "SN", ++documents, chequeTask.Sales.Count, null, null, null, null, false) { Success = true };
        }

        public CashRegisterResult DoXReport(XReportTask task, IUser cashier, IViewManager viewManager) =>
            new CashRegisterResult(null, null, 1, "SN", ++documents, null, null, null, null, null, false) { Success = true, Message = cashier.Name };

        /// <summary>
        /// OpenDrawer sets the flag and IsDrawerOpened reads it.
        /// </summary>
        public void OpenDrawer(IUser cashier, IViewManager viewManager) => drawerOpened = true;
        public bool IsDrawerOpened() => drawerOpened;
        /// <summary>
        /// The members below are outside what the tests drive: they either throw
        /// NotSupportedException or do nothing.
        /// </summary>
        public DeviceInfo GetDeviceInfo() => throw new NotSupportedException();
        public void Start() { }
        public void Stop() { }
        public void Setup(DeviceSettings settings) => throw new NotSupportedException();
        public void RemoveDevice() { }
        public CashRegisterResult GetCashRegisterData() => throw new NotSupportedException();
        public CashRegisterResult DoZReport(ICafeSession cafeSession, ZReportTask task, IUser cashier, IViewManager viewManager) => throw new NotSupportedException();
        public CashRegisterStatus GetCashRegisterStatus(GetCashRegisterStatusTask task) => throw new NotSupportedException();
        public CashRegisterResult PrintText(PrintTextTask task, IUser cashier, IViewManager viewManager) => throw new NotSupportedException();
        public CashRegisterResult DoOpenSession(OpenSessionTask task, IUser cashier, IViewManager viewManager) => throw new NotSupportedException();
        public CashRegisterResult DoPayIn(PayInTask task, IUser cashier, IViewManager viewManager) => throw new NotSupportedException();
        public CashRegisterResult DoPayOut(PayOutTask task, IUser cashier, IViewManager viewManager) => throw new NotSupportedException();
        public QueryInfoResult GetQueryInfo() => throw new NotSupportedException();
        public DirectIoResult DirectIo(DirectIoTask task, IUser cashier, IViewManager viewManager) => throw new NotSupportedException();
        public CashRegisterResult DoBillCheque(BillTask billTask, IViewManager viewManager) => throw new NotSupportedException();
        public void CustomerDisplayIdle(TimeSpan timeToIdle) { }
        public void CustomerDisplayText(CustomerDisplayTextTask task) { }
        public CashRegisterDriverParameters GetCashRegisterDriverParameters() => throw new NotSupportedException();
    }

    /// <summary>A register that also has the FFD and autosearch interfaces.</summary>
    internal sealed class TestFfdCashRegister : TestCashRegister, IFfdCashRegister, IAutosearchCashRegister
    {
        public TestFfdCashRegister(Guid deviceId, CashRegisterSettings settings) : base(deviceId, settings)
        {
        }

        /// <summary>
        /// Notes the cashier's name, for example "ffd12 by Anna", and returns an empty result.
        /// </summary>
        public CheckFfd12MarkingResult CheckFfd12Marking(CheckFfd12MarkingTask task, IUser cashier)
        {
            Calls.Add("ffd12 by " + cashier.Name);
            return new CheckFfd12MarkingResult();
        }

        /// <summary>
        /// Returns an empty settings list, so a search finds nothing.
        /// </summary>
        public AutosearchDeviceSettingsResult SearchSettings(AutosearchDeviceSettingsTask task) =>
            new AutosearchDeviceSettingsResult(new List<DeviceSetting>());

        /// <summary>
        /// The remaining FFD and autosearch members throw NotSupportedException.
        /// </summary>
        public FiscalTagsResult GetDocumentFiscalTags(GetFiscalTagsTask task, IUser cashier) => throw new NotSupportedException();
        public void DoFfd10Correction(Ffd10CorrectionTask task, IUser cashier, IViewManager viewManager) => throw new NotSupportedException();
        public void DoFfd11Correction(Ffd11CorrectionTask task, IUser cashier, IViewManager viewManager) => throw new NotSupportedException();
        public ConfigureDeviceSettingsResult ConfigureSettings(ConfigureDeviceSettingsTask task) => throw new NotSupportedException();
    }

    internal sealed class TestCashRegisterFactory : ICashRegisterFactory
    {
        /// <summary>
        /// Chooses whether Create builds the FFD subclass or the plain register.
        /// </summary>
        private readonly bool withFfd;
        /// <summary>
        /// Null until the first Create, then overwritten by each later Create.
        /// </summary>
        public TestCashRegister Last;

        public TestCashRegisterFactory(string code, bool withFfd = false)
        {
            FactoryCode = code;
            this.withFfd = withFfd;
        }

        public string FactoryCode { get; }
        /// <summary>
        /// Code "T1" gives the description "Test register T1" and the friendly name "Desk T1".
        /// </summary>
        public string Description => "Test register " + FactoryCode;
        /// <summary>
        /// Each read builds a new settings object, so changing one copy does not affect later
        /// reads.
        /// </summary>
        public DeviceSettings DefaultDeviceSettings => new CashRegisterSettings { FactoryCode = FactoryCode, FriendlyName = "Desk " + FactoryCode };

        /// <summary>
        /// The assignment stores the register in Last and also returns it to the host.
        /// </summary>
        public ICashRegister Create(Guid deviceId, CashRegisterSettings settings) =>
            Last = withFfd ? new TestFfdCashRegister(deviceId, settings) : new TestCashRegister(deviceId, settings);
    }

    /// <summary>
    /// One object serves as both factory and scale, so the test's instance is the scale the host
    /// measures.
    /// </summary>
    internal sealed class TestScaleFactory : IScaleFactory, IScale
    {
        public string FactoryCode => "TestScale";
        public string Description => "Test scale";
        public DeviceSettings DefaultDeviceSettings => new DeviceSettings { FactoryCode = FactoryCode };
        /// <summary>
        /// The field is read on each MeasureWeight, so a value set after registration is still the
        /// one reported.
        /// </summary>
        public decimal Weight;
        /// <summary>
        /// Ignores the id and settings and returns this, so every scale created by the factory
        /// shares one Weight.
        /// </summary>
        public IScale Create(Guid deviceId, DeviceSettings settings) => this;
        public ScaleWeightResult MeasureWeight() => new ScaleWeightResult(Weight);
        /// <summary>
        /// Every created scale reports Guid.Empty as its id.
        /// </summary>
        public Guid DeviceId => Guid.Empty;
        public string DeviceName => "scale";
        public DeviceInfo GetDeviceInfo() => throw new NotSupportedException();
        public void Start() { }
        public void Stop() { }
        public void Setup(DeviceSettings settings) { }
        public void RemoveDevice() { }
    }

    /// <summary>A cheque task processor that puts a header before each cheque and notes each result.</summary>
    internal sealed class TestChequeTaskProcessor : IChequeTaskProcessor
    {
        public readonly List<string> Calls = new List<string>();
        /// <summary>
        /// The processor reports itself as primary through this property.
        /// </summary>
        public bool IsPrimary => true;

        /// <summary>
        /// Notes the past order number, for example "before #5". It returns a header result with
        /// cashier name "Processor" and a single empty Document before the cheque.
        /// </summary>
        public BeforeDoChequeActionResult BeforeDoChequeAction(ChequeTask chequeTask, ICashRegisterInfo device, CashRegisterChequeExtensions chequeExtensions, IViewManager viewManager)
        {
            Calls.Add($"before #{chequeExtensions.PastOrderNumber}");
            return new BeforeDoChequeActionResult { CashierName = "Processor", BeforeCheque = new List<Document> { new Document() } };
        }

        /// <summary>
        /// Notes whether the cheque succeeded, for example "after success=True".
        /// </summary>
        public void AfterDoChequeAction(ChequeTask chequeTask, PostResult result, ICashRegisterInfo device, IOperationService operationService, IViewManager viewManager) =>
            Calls.Add($"after success={result.Success}");

        /// <summary>
        /// The other hooks do nothing. The FFD 1.1 correction hook returns null.
        /// </summary>
        public void BeforePayIn(ICashRegisterInfo device, decimal sumToPayIn, bool isCloseSession, IUser cashier, IViewManager viewManager) { }
        public void BeforePayOut(ICashRegisterInfo device, decimal availableSum, ref decimal sumToPayOut, bool isCloseSession, IUser cashier, IViewManager viewManager) { }
        public void BeforeZReport(ICashRegisterInfo device, decimal cashRest, IUser authUser, IViewManager viewManager) { }
        public void BeforeXReport(ICashRegisterInfo device, IUser authUser, IViewManager viewManager) { }
        public void BeforeOpenSession(ICashRegisterInfo device, IUser authUser, IViewManager viewManager) { }
        public BeforeDoChequeActionResult BeforeDoFfd11CorrectionOnPaymentOrderAction(Ffd11CorrectionTask correctionTask, ICashRegisterInfo device, IViewManager viewManager) => null;
        public void AfterZReport(ICashRegisterInfo device, PostResult result, IUser authUser, IViewManager viewManager) { }
        public void AfterXReport(ICashRegisterInfo device, PostResult result, IViewManager viewManager) { }
        public void AfterPayIn(ICashRegisterInfo device, decimal sum, PostResult result, IViewManager viewManager) { }
        public void AfterPayOut(ICashRegisterInfo device, decimal sum, PostResult result, IViewManager viewManager) { }
        public void AfterOpenSession(ICashRegisterInfo device, PostResult result, IViewManager viewManager) { }
        public void AfterDoFfd11CorrectionOnPaymentOrderAction(Ffd11CorrectionTask correctionTask, PostResult result, ICashRegisterInfo device, IViewManager viewManager) { }
    }

    /// <summary>A card payment system: takes the payment, prints a slip and leaves the card for reports.</summary>
    internal sealed class TestPaymentProcessor : IPaymentProcessor
    {
        /// <summary>
        /// "TestCard" is the key the host's Pay looks the processor up by.
        /// </summary>
        public string PaymentSystemKey => "TestCard";
        public string PaymentSystemName => "Test card";

        public void Pay(decimal sum, IOrder order, IPaymentItem paymentItem, Guid transactionId, IPointOfSale pointOfSale, IUser cashier,
            IOperationService operationService, IReceiptPrinter printer, IViewManager viewManager, IPaymentDataContext context)
        {
            // The check runs before printing and before setting card info, so a refused payment
            // prints no slip and leaves no card data.
            if (sum > order.ResultSum)
                throw new InvalidOperationException("More than the order's sum.");
            // Prints exactly one slip per accepted payment.
            printer.Print(new ReceiptSlip());
            // Leaves a masked card number and a card type for the host to report.
            context.SetInfoForReports("**** 4242", "VISA");
        }

        /// <summary>
        /// The remaining members do nothing or return fixed answers: true for
        /// OnPreliminaryPaymentEditing and false for CanPaySilently.
        /// </summary>
        public void CollectData(Guid orderId, Guid paymentTypeId, IUser cashier, IReceiptPrinter printer, IViewManager viewManager, IPaymentDataContext context) { }
        public void EmergencyCancelPayment(decimal sum, Guid? orderId, Guid paymentTypeId, Guid transactionId, IPointOfSale pointOfSale, IUser cashier, IReceiptPrinter printer, IViewManager viewManager, IPaymentDataContext context) { }
        public void ReturnPayment(decimal sum, Guid? orderId, Guid paymentTypeId, Guid transactionId, IPointOfSale pointOfSale, IUser cashier, IReceiptPrinter printer, IViewManager viewManager, IPaymentDataContext context) { }
        public void OnPaymentAdded(IOrder order, IPaymentItem paymentItem, IUser cashier, IOperationService operationService, IReceiptPrinter printer, IViewManager viewManager, IPaymentDataContext context) { }
        public bool OnPreliminaryPaymentEditing(IOrder order, IPaymentItem paymentItem, IUser cashier, IOperationService operationService, IReceiptPrinter printer, IViewManager viewManager, IPaymentDataContext context) => true;
        public void ReturnPaymentWithoutOrder(decimal sum, Guid? orderId, Guid paymentTypeId, IPointOfSale pointOfSale, IUser cashier, IReceiptPrinter printer, IViewManager viewManager) { }
        public void PaySilently(decimal sum, IOrder order, IPaymentItem paymentItem, Guid transactionId, IPointOfSale pointOfSale, IUser cashier, IReceiptPrinter printer, IPaymentDataContext context) { }
        public void EmergencyCancelPaymentSilently(decimal sum, Guid? orderId, Guid paymentTypeId, Guid transactionId, IPointOfSale pointOfSale, IUser cashier, IReceiptPrinter printer, IPaymentDataContext context) { }
        public void ReturnPaymentSilently(decimal sum, Guid? orderId, Guid paymentTypeId, Guid transactionId, IPointOfSale pointOfSale, IUser cashier, IReceiptPrinter printer, IPaymentDataContext context) { }
        public bool CanPaySilently(decimal sum, Guid? orderId, Guid paymentTypeId, IPaymentDataContext context) => false;
        public void OnPaymentDeleting(IOrder order, IPaymentItem paymentItem, IUser cashier, IOperationService operationService, IReceiptPrinter printer, IViewManager viewManager, IPaymentDataContext context) { }
    }
}
