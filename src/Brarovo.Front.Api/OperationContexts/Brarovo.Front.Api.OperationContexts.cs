/*
 * Declares the payment screen contexts: a screen update carries the order id, its payments, the
 * split mode and per-guest split details.
 */
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Payments;

namespace Brarovo.Front.Api.OperationContexts
{
    public interface INavigatingToPaymentScreenOperationContext
    {
    }

    public interface IPaymentScreenGuestInfo
    {
        /// <summary>
        /// Nullable, so guest split details can come without a guest id.
        /// </summary>
        Guid? GuestId { get; }

        decimal ResultSum { get; }

        bool IsEInvoice { get; }

        bool IsProcessed { get; }
    }

    public interface IPaymentScreenUpdatedContext
    {
        Guid OrderId { get; }

        IReadOnlyCollection<IPaymentItem> Payments { get; }

        PaymentSplitMode PaymentSplitMode { get; }

        IReadOnlyCollection<IPaymentScreenGuestInfo> PaymentSplitGuestInfos { get; }

        /// <summary>
        /// Nullable, so an update can carry no selected guest.
        /// </summary>
        Guid? PaymentSplitSelectedGuestId { get; }
    }
}
