/*
 * Forwards each IChequeTaskProcessor hook to the wrapped instance, passing the arguments unchanged
 * and returning the wrapped result where there is one. The hooks are grouped into regions of
 * before and after events around pay-in, pay-out, cheques, X and Z reports, session opening and
 * FFD 1.1 correction on a payment order. The wrapped reference is the only state; nothing is
 * cached or checked here beyond the constructor's null test.
 */
using System;

using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Device;
using Brarovo.Front.Api.Data.Device.Results;
using Brarovo.Front.Api.Data.Device.Tasks;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Devices;
using Brarovo.Front.Api.UI;

namespace Brarovo.Front.Api.RemotingHelpers
{
    /// <summary>
    /// Remotable IChequeTaskProcessor.
    /// </summary>
    internal sealed class RemotableChequeTaskProcessor : DisconnectableMarshalByRefObject
    {
        /// <summary>
        /// The only state of this class. It is readonly and set once, after the null check in the
        /// constructor.
        /// </summary>
        private readonly IChequeTaskProcessor chequeTaskProcessor;

        public RemotableChequeTaskProcessor([NotNull] IChequeTaskProcessor chequeTaskProcessor)
        {
            if (chequeTaskProcessor == null)
                throw new ArgumentNullException(nameof(chequeTaskProcessor));
            this.chequeTaskProcessor = chequeTaskProcessor;
        }

        /// <summary>
        /// Read from the wrapped processor on every access, not captured at construction.
        /// </summary>
        public bool IsPrimary => chequeTaskProcessor.IsPrimary;

        #region Before event

        /// <summary>
        /// The pay-in sum and the close-session flag are inputs only; unlike BeforePayOut, nothing
        /// flows back to the caller through the parameters.
        /// </summary>
        public void BeforePayIn(ICashRegisterInfo device, decimal sumToPayIn, bool isCloseSession, IUser cashier, IViewManager viewManager) =>
            chequeTaskProcessor.BeforePayIn(device, sumToPayIn, isCloseSession, cashier, viewManager);

        /// <summary>
        /// sumToPayOut is passed by ref, so any value the wrapped processor assigns is written back
        /// into the caller's variable. availableSum is only an input.
        /// </summary>
        public void BeforePayOut(ICashRegisterInfo device, decimal availableSum, ref decimal sumToPayOut, bool isCloseSession, IUser cashier, IViewManager viewManager) =>
            chequeTaskProcessor.BeforePayOut(device, availableSum, ref sumToPayOut, isCloseSession, cashier, viewManager);

        /// <summary>
        /// The BeforeDoChequeActionResult from the wrapped processor is returned as is; this class
        /// does not inspect it.
        /// </summary>
        public BeforeDoChequeActionResult BeforeDoChequeAction(ChequeTask chequeTask, ICashRegisterInfo device, CashRegisterChequeExtensions chequeExtensions, IViewManager viewManager) =>
            chequeTaskProcessor.BeforeDoChequeAction(chequeTask, device, chequeExtensions, viewManager);

        public void BeforeZReport(ICashRegisterInfo device, decimal cashRest, IUser authUser, IViewManager viewManager) =>
            chequeTaskProcessor.BeforeZReport(device, cashRest, authUser, viewManager);

        public void BeforeXReport(ICashRegisterInfo device, IUser authUser, IViewManager viewManager) => chequeTaskProcessor.BeforeXReport(device, authUser, viewManager);

        public void BeforeOpenSession(ICashRegisterInfo device, IUser authUser, IViewManager viewManager) => chequeTaskProcessor.BeforeOpenSession(device, authUser, viewManager);

        /// <summary>
        /// Returns the same result type as BeforeDoChequeAction, handed back unchanged from the
        /// wrapped processor.
        /// </summary>
        public BeforeDoChequeActionResult BeforeDoFfd11CorrectionOnPaymentOrderAction(Ffd11CorrectionTask correctionTask, ICashRegisterInfo device, IViewManager viewManager) =>
            chequeTaskProcessor.BeforeDoFfd11CorrectionOnPaymentOrderAction(correctionTask, device, viewManager);

        #endregion

        #region After event

        /// <summary>
        /// Unlike the other after-hooks, the cheque hook also receives the operation service, which
        /// is passed straight through.
        /// </summary>
        public void AfterDoChequeAction(ChequeTask chequeTask, PostResult result, ICashRegisterInfo device, IOperationService operationService, IViewManager viewManager) =>
            chequeTaskProcessor.AfterDoChequeAction(chequeTask, result, device, operationService, viewManager);

        public void AfterZReport(ICashRegisterInfo device, PostResult result, IUser authUser, IViewManager viewManager) => chequeTaskProcessor.AfterZReport(device, result, authUser, viewManager);

        /// <summary>
        /// Unlike AfterZReport, the X-report hook receives no user.
        /// </summary>
        public void AfterXReport(ICashRegisterInfo device, PostResult result, IViewManager viewManager) => chequeTaskProcessor.AfterXReport(device, result, viewManager);

        public void AfterPayIn(ICashRegisterInfo device, decimal sum, PostResult result, IViewManager viewManager) =>
            chequeTaskProcessor.AfterPayIn(device, sum, result, viewManager);

        public void AfterPayOut(ICashRegisterInfo device, decimal sum, PostResult result, IViewManager viewManager) =>
            chequeTaskProcessor.AfterPayOut(device, sum, result, viewManager);

        public void AfterOpenSession(ICashRegisterInfo device, PostResult result, IViewManager viewManager) =>
            chequeTaskProcessor.AfterOpenSession(device, result, viewManager);

        /// <summary>
        /// Argument order differs from the before-hook: the PostResult comes between the correction
        /// task and the device.
        /// </summary>
        public void AfterDoFfd11CorrectionOnPaymentOrderAction(Ffd11CorrectionTask correctionTask, PostResult result, ICashRegisterInfo device, IViewManager viewManager) =>
            chequeTaskProcessor.AfterDoFfd11CorrectionOnPaymentOrderAction(correctionTask, result, device, viewManager);

        #endregion
    }
}
