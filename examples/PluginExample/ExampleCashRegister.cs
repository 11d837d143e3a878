/*
 * Supplies a cash register device through a factory whose default settings copy its own
 * FactoryCode and Description, and whose Create builds a register from an id and settings. Each
 * register keeps a document counter, a cash total and a drawer flag in its fields. DoCheque and
 * DoXReport both advance the counter, and DoCheque adds the cheque's cash payment to the total
 * that both results report. OpenDrawer only sets the flag that IsDrawerOpened reads back. The
 * remaining device operations either return without effect or throw NotSupportedException.
 */
using System;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Data.Device;
using Brarovo.Front.Api.Data.Device.Results;
using Brarovo.Front.Api.Data.Device.Settings;
using Brarovo.Front.Api.Data.Device.Tasks;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Devices;
using Brarovo.Front.Api.UI;

namespace PluginExample
{
    /// <summary>The example plugin's cash register factory, as the host lists and uses it.</summary>
    internal sealed class ExampleCashRegisterFactory : ICashRegisterFactory
    {
        public string FactoryCode => "ExampleFiscal";

        public string Description => "Example fiscal register";

        /// <summary>
        /// Builds a new settings object on every read, so a change to one copy does not reach the
        /// next; FriendlyName is what a register built from these settings reports as DeviceName.
        /// </summary>
        public DeviceSettings DefaultDeviceSettings =>
            new CashRegisterSettings { FactoryCode = FactoryCode, Description = Description, FriendlyName = "Front desk" };

        /// <summary>
        /// Each call yields a separate register with its own counter, total and drawer flag.
        /// </summary>
        public ICashRegister Create(Guid deviceId, CashRegisterSettings settings) => new ExampleCashRegister(deviceId, settings);
    }

    /// <summary>A cash register that "prints" by counting documents and summing the cash it took.</summary>
    internal sealed class ExampleCashRegister : ICashRegister
    {
        private readonly CashRegisterSettings settings;
        /// <summary>
        /// DoCheque and DoXReport share this counter and pre-increment it, so documents of either
        /// kind are numbered 1, 2, 3 in call order.
        /// </summary>
        private int documentNumber;
        /// <summary>
        /// A running cash total since creation; nothing in this class resets it.
        /// </summary>
        private decimal cashSum;
        /// <summary>
        /// False until OpenDrawer runs; nothing here sets it back.
        /// </summary>
        private bool drawerOpened;

        public ExampleCashRegister(Guid deviceId, CashRegisterSettings settings)
        {
            DeviceId = deviceId;
            this.settings = settings;
        }

        public Guid DeviceId { get; }

        public string DeviceName => settings.FriendlyName;

        public CashRegisterResult DoCheque(ChequeTask chequeTask, IViewManager viewManager, IOperationDataContext context, IOperationService operationService)
        {
            // The cash is added before the result is built, so the reported total already includes
            // it: 10 in cash after 15 earlier gives 25. Sales must not be null, because its Count
            // is read.
            cashSum += chequeTask.CashPayment;
            return new CashRegisterResult(cashSum, null, 1, "EX-1", ++documentNumber, chequeTask.Sales.Count, null, null, null, null, false)
            {
                Success = true,
                Message = $"{DeviceName}: cheque for order #{chequeTask.OrderNumber}, total {chequeTask.ResultSum}"
            };
        }

        /// <summary>
        /// Reports the cash total without changing it. A cheque, this report and another cheque get
        /// numbers 1, 2 and 3. A null cashier leaves the name in the message empty.
        /// </summary>
        public CashRegisterResult DoXReport(XReportTask task, IUser cashier, IViewManager viewManager) =>
            new CashRegisterResult(cashSum, null, 1, "EX-1", ++documentNumber, null, null, null, null, null, false)
            {
                Success = true,
                Message = $"X report by {cashier?.Name}"
            };

        /// <summary>
        /// The cashier and view manager are ignored; the flag is set unconditionally.
        /// </summary>
        public void OpenDrawer(IUser cashier, IViewManager viewManager) => drawerOpened = true;

        public bool IsDrawerOpened() => drawerOpened;

        /// <summary>
        /// The members below that return results throw NotSupportedException, and the void ones
        /// return without effect.
        /// </summary>
        public DeviceInfo GetDeviceInfo() => throw new NotSupportedException();
        public void Start() { }
        public void Stop() { }
        /// <summary>
        /// The settings given at creation cannot be replaced, so DeviceName keeps reading the
        /// original settings object.
        /// </summary>
        public void Setup(DeviceSettings newSettings) => throw new NotSupportedException();
        public void RemoveDevice() { }
        public CashRegisterResult GetCashRegisterData() => throw new NotSupportedException();
        /// <summary>
        /// Because the Z report throws, the cash total and counter are never cleared through this
        /// register.
        /// </summary>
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
}
