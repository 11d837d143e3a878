/*
 * Contracts between the host and device plugins. IDevice gives every device an id, a name, its
 * info and the Start, Stop, Setup and RemoveDevice calls, and IScale and ICashRegister add
 * weighing and fiscal operations. Devices come from factories: IDeviceFactory describes a kind of
 * device by code, description and default settings, while IScaleFactory and ICashRegisterFactory
 * build one for a given id. IFfdCashRegister and IAutosearchCashRegister add further register
 * abilities. IChequeTaskProcessor gets Before and After calls around a register's cheques,
 * reports, pay-ins, pay-outs, session opening and payment-order correction.
 */
using System;
using Brarovo.Front.Api.Data.Device;
using Brarovo.Front.Api.Data.Device.Results;
using Brarovo.Front.Api.Data.Device.Settings;
using Brarovo.Front.Api.Data.Device.Tasks;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.UI;

namespace Brarovo.Front.Api.Devices
{
    public interface IDevice
    {
        Guid DeviceId { get; }

        string DeviceName { get; }

        DeviceInfo GetDeviceInfo();

        void Start();

        void Stop();

        void Setup(DeviceSettings settings);

        void RemoveDevice();
    }

    /// <summary>
    /// The host code picks a factory by comparing FactoryCode with == (ordinal, case-sensitive) and
    /// takes the first match, so a repeated code leaves the later factory unreachable.
    /// </summary>
    public interface IDeviceFactory
    {
        string FactoryCode { get; }

        string Description { get; }

        DeviceSettings DefaultDeviceSettings { get; }
    }

    public interface IScale : IDevice
    {
        ScaleWeightResult MeasureWeight();
    }

    public interface IScaleFactory : IDeviceFactory
    {
        /// <summary>
        /// The caller chooses the device id; the host code passes the factory's own
        /// DefaultDeviceSettings unchanged.
        /// </summary>
        IScale Create(Guid deviceId, DeviceSettings settings);
    }

    public interface ICashRegister : IDevice
    {
        /// <summary>
        /// DoCheque takes an operation data context and the operation service, but no cashier,
        /// unlike the report, session, pay-in, pay-out and drawer calls.
        /// </summary>
        CashRegisterResult DoCheque(ChequeTask chequeTask, IViewManager viewManager, IOperationDataContext context, IOperationService operationService);

        CashRegisterResult GetCashRegisterData();

        CashRegisterResult DoZReport(ICafeSession cafeSession, ZReportTask task, IUser cashier, IViewManager viewManager);

        CashRegisterStatus GetCashRegisterStatus(GetCashRegisterStatusTask task);

        CashRegisterResult DoXReport(XReportTask task, IUser cashier, IViewManager viewManager);

        CashRegisterResult PrintText(PrintTextTask task, IUser cashier, IViewManager viewManager);

        CashRegisterResult DoOpenSession(OpenSessionTask task, IUser cashier, IViewManager viewManager);

        CashRegisterResult DoPayIn(PayInTask task, IUser cashier, IViewManager viewManager);

        CashRegisterResult DoPayOut(PayOutTask task, IUser cashier, IViewManager viewManager);

        void OpenDrawer(IUser cashier, IViewManager viewManager);

        bool IsDrawerOpened();

        QueryInfoResult GetQueryInfo();

        DirectIoResult DirectIo(DirectIoTask task, IUser cashier, IViewManager viewManager);

        CashRegisterResult DoBillCheque(BillTask billTask, IViewManager viewManager);

        void CustomerDisplayIdle(TimeSpan timeToIdle);

        void CustomerDisplayText(CustomerDisplayTextTask task);

        CashRegisterDriverParameters GetCashRegisterDriverParameters();
    }

    public interface ICashRegisterFactory : IDeviceFactory
    {
        /// <summary>
        /// Takes CashRegisterSettings, not DeviceSettings; when a factory's defaults are not
        /// CashRegisterSettings, the host code passes new settings with only FactoryCode set.
        /// </summary>
        ICashRegister Create(Guid deviceId, CashRegisterSettings settings);
    }

    /// <summary>
    /// Extends neither ICashRegister nor IDevice, so a register supplies these methods only by
    /// implementing this interface as well.
    /// </summary>
    public interface IFfdCashRegister
    {
        CheckFfd12MarkingResult CheckFfd12Marking(CheckFfd12MarkingTask task, IUser cashier);

        FiscalTagsResult GetDocumentFiscalTags(GetFiscalTagsTask task, IUser cashier);

        void DoFfd10Correction(Ffd10CorrectionTask task, IUser cashier, IViewManager viewManager);

        void DoFfd11Correction(Ffd11CorrectionTask task, IUser cashier, IViewManager viewManager);
    }

    /// <summary>
    /// Also separate from ICashRegister; both calls take just a task and return a result, with no
    /// cashier or view manager.
    /// </summary>
    public interface IAutosearchCashRegister
    {
        AutosearchDeviceSettingsResult SearchSettings(AutosearchDeviceSettingsTask task);

        ConfigureDeviceSettingsResult ConfigureSettings(ConfigureDeviceSettingsTask task);
    }

    /// <summary>
    /// Before methods receive an operation's inputs and After methods its PostResult. The host
    /// code's DoCheque calls BeforeDoChequeAction on every processor in registration order and
    /// collects the results, then runs the register's DoCheque, then calls AfterDoChequeAction on
    /// every processor with that result.
    /// </summary>
    public interface IChequeTaskProcessor
    {
        bool IsPrimary { get; }

        void BeforePayIn(ICashRegisterInfo device, decimal sumToPayIn, bool isCloseSession, IUser cashier, IViewManager viewManager);

        /// <summary>
        /// sumToPayOut is passed by ref, so a processor can change the sum the caller goes on to
        /// pay out; availableSum comes alongside it.
        /// </summary>
        void BeforePayOut(ICashRegisterInfo device, decimal availableSum, ref decimal sumToPayOut, bool isCloseSession, IUser cashier, IViewManager viewManager);

        BeforeDoChequeActionResult BeforeDoChequeAction(ChequeTask chequeTask, ICashRegisterInfo device, CashRegisterChequeExtensions chequeExtensions, IViewManager viewManager);

        void BeforeZReport(ICashRegisterInfo device, decimal cashRest, IUser authUser, IViewManager viewManager);

        void BeforeXReport(ICashRegisterInfo device, IUser authUser, IViewManager viewManager);

        void BeforeOpenSession(ICashRegisterInfo device, IUser authUser, IViewManager viewManager);

        BeforeDoChequeActionResult BeforeDoFfd11CorrectionOnPaymentOrderAction(Ffd11CorrectionTask correctionTask, ICashRegisterInfo device, IViewManager viewManager);

        void AfterDoChequeAction(ChequeTask chequeTask, PostResult result, ICashRegisterInfo device, IOperationService operationService, IViewManager viewManager);

        void AfterZReport(ICashRegisterInfo device, PostResult result, IUser authUser, IViewManager viewManager);

        void AfterXReport(ICashRegisterInfo device, PostResult result, IViewManager viewManager);

        void AfterPayIn(ICashRegisterInfo device, decimal sum, PostResult result, IViewManager viewManager);

        void AfterPayOut(ICashRegisterInfo device, decimal sum, PostResult result, IViewManager viewManager);

        void AfterOpenSession(ICashRegisterInfo device, PostResult result, IViewManager viewManager);

        void AfterDoFfd11CorrectionOnPaymentOrderAction(Ffd11CorrectionTask correctionTask, PostResult result, ICashRegisterInfo device, IViewManager viewManager);
    }

    public interface IOperationDataContext
    {
    }
}
