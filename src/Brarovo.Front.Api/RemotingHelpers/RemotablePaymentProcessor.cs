/*
 * Forwards each IPaymentProcessor call to the wrapped processor with the same arguments, returning
 * its result where there is one. Interactive methods receive an IViewManager: data collection,
 * paying, emergency cancellation, returns with and without a transaction, and the hooks for an
 * added, preliminarily edited or deleting payment. Silent counterparts for paying, cancelling and
 * returning take no view manager, and CanPaySilently is the query that sits beside them. The
 * wrapped reference is the only state, and no argument is checked here beyond the constructor's
 * null test. Argument checks and exceptions therefore come from the wrapped processor.
 */
using System;

using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Payments;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.UI;

namespace Brarovo.Front.Api.RemotingHelpers
{
    /// <summary>
    /// Remotable IPaymentProcessor.
    /// </summary>
    internal sealed class RemotablePaymentProcessor : DisconnectableMarshalByRefObject
    {
        private readonly IPaymentProcessor paymentProcessor;

        public RemotablePaymentProcessor([NotNull] IPaymentProcessor paymentProcessor)
        {
            if (paymentProcessor == null)
                throw new ArgumentNullException(nameof(paymentProcessor));

            this.paymentProcessor = paymentProcessor;
        }

        /// <summary>
        /// Both values are read from the wrapped processor on each access, not cached.
        /// </summary>
        public string PaymentSystemKey => paymentProcessor.PaymentSystemKey;
        public string PaymentSystemName => paymentProcessor.PaymentSystemName;

        /// <summary>
        /// Takes only the order and payment type ids, not the order object that Pay and the payment
        /// hooks receive.
        /// </summary>
        public void CollectData(Guid orderId, Guid paymentTypeId, IUser cashier, IReceiptPrinter printer,
            IViewManager viewManager, IPaymentDataContext context)
        {
            paymentProcessor.CollectData(orderId, paymentTypeId, cashier, printer, viewManager, context);
        }

        /// <summary>
        /// Pay receives the order object and the payment item, while the cancel and return methods
        /// take only a nullable order id and a payment type id.
        /// </summary>
        public void Pay(decimal sum, IOrder order, IPaymentItem paymentItem, Guid transactionId, IPointOfSale pointOfSale, 
            IUser cashier, IOperationService operationService, IReceiptPrinter printer, IViewManager viewManager, IPaymentDataContext context)
        {
            paymentProcessor.Pay(sum, order, paymentItem, transactionId, pointOfSale, cashier, operationService, printer, viewManager, context);
        }

        /// <summary>
        /// The order id is nullable here, so a null order id is passed through as is.
        /// </summary>
        public void EmergencyCancelPayment(decimal sum, Guid? orderId, Guid paymentTypeId, Guid transactionId, IPointOfSale pointOfSale,
            IUser cashier, IReceiptPrinter printer, IViewManager viewManager, IPaymentDataContext context)
        {
            paymentProcessor.EmergencyCancelPayment(sum, orderId, paymentTypeId, transactionId, pointOfSale, cashier, printer, viewManager, context);
        }

        public void ReturnPayment(decimal sum, Guid? orderId, Guid paymentTypeId, Guid transactionId, IPointOfSale pointOfSale, IUser cashier,
            IReceiptPrinter printer, IViewManager viewManager, IPaymentDataContext context)
        {
            paymentProcessor.ReturnPayment(sum, orderId, paymentTypeId, transactionId, pointOfSale, cashier, printer, viewManager, context);
        }

        public void OnPaymentAdded(IOrder order, IPaymentItem paymentItem, IUser cashier, 
            IOperationService operationService, IReceiptPrinter printer, IViewManager viewManager, IPaymentDataContext context)
        {
            paymentProcessor.OnPaymentAdded(order, paymentItem, cashier, operationService, printer, viewManager, context);
        }

        /// <summary>
        /// The bool from the wrapped processor is returned unchanged; this class does not act on
        /// it.
        /// </summary>
        public bool OnPreliminaryPaymentEditing(IOrder order, IPaymentItem paymentItem, IUser cashier,
            IOperationService operationService, IReceiptPrinter printer, IViewManager viewManager, IPaymentDataContext context)
        {
            return paymentProcessor.OnPreliminaryPaymentEditing(order, paymentItem, cashier, operationService, printer, viewManager, context);
        }

        /// <summary>
        /// Unlike ReturnPayment, this method takes neither a transaction id nor a payment data
        /// context.
        /// </summary>
        public void ReturnPaymentWithoutOrder(decimal sum, Guid? orderId, Guid paymentTypeId, IPointOfSale pointOfSale, IUser cashier,
            IReceiptPrinter printer, IViewManager viewManager)
        {
            paymentProcessor.ReturnPaymentWithoutOrder(sum, orderId, paymentTypeId, pointOfSale, cashier, printer, viewManager);
        }

        /// <summary>
        /// Silent counterpart of Pay: the same arguments minus the operation service and the view
        /// manager.
        /// </summary>
        public void PaySilently(decimal sum, IOrder order, IPaymentItem paymentItem, Guid transactionId, 
            IPointOfSale pointOfSale, IUser cashier, IReceiptPrinter printer, IPaymentDataContext context)
        {
            paymentProcessor.PaySilently(sum, order, paymentItem, transactionId, pointOfSale, cashier, printer, context);
        }

        public void EmergencyCancelPaymentSilently(decimal sum, Guid? orderId, Guid paymentTypeId, Guid transactionId, IPointOfSale pointOfSale,
            IUser cashier, IReceiptPrinter printer, IPaymentDataContext context)
        {
            paymentProcessor.EmergencyCancelPaymentSilently(sum, orderId, paymentTypeId, transactionId, pointOfSale, cashier, printer, context);
        }

        public void ReturnPaymentSilently(decimal sum, Guid? orderId, Guid paymentTypeId, Guid transactionId, IPointOfSale pointOfSale,
            IUser cashier, IReceiptPrinter printer, IPaymentDataContext context)
        {
            paymentProcessor.ReturnPaymentSilently(sum, orderId, paymentTypeId, transactionId, pointOfSale, cashier, printer, context);
        }

        /// <summary>
        /// Returns the wrapped processor's answer unchanged. The silent methods here do not call it
        /// themselves, so checking it before a silent call is up to the caller.
        /// </summary>
        public bool CanPaySilently(decimal sum, Guid? orderId, Guid paymentTypeId, IPaymentDataContext context)
        {
            return paymentProcessor.CanPaySilently(sum, orderId, paymentTypeId, context);
        }

        /// <summary>
        /// Has the same parameter list as OnPaymentAdded and is forwarded the same way, but returns
        /// nothing.
        /// </summary>
        public void OnPaymentDeleting(IOrder order, IPaymentItem paymentItem, IUser cashier, 
            IOperationService operationService, IReceiptPrinter printer, IViewManager viewManager, IPaymentDataContext context)
        {
            paymentProcessor.OnPaymentDeleting(order, paymentItem, cashier, operationService, printer, viewManager, context);
        }
    }
}
