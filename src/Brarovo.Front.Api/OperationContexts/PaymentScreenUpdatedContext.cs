/*
 * Immutable snapshot of the payment screen for one order after an update: its payments, the split
 * mode, the per-guest split entries and the selected guest id. The constructor rejects null
 * collections and an empty guest list, then keeps both collections by reference without copying
 * them.
 */
using System;
using System.Collections.Generic;

using Brarovo.Front.Api.Attributes.JetBrains;

using Brarovo.Front.Api.Data.Payments;

namespace Brarovo.Front.Api.OperationContexts
{
    [Serializable]
    internal sealed class PaymentScreenUpdatedContext : IPaymentScreenUpdatedContext
    {
        internal PaymentScreenUpdatedContext(
            Guid orderId, [NotNull] IReadOnlyCollection<IPaymentItem> payments, PaymentSplitMode paymentSplitMode,
            [NotNull] IReadOnlyCollection<PaymentScreenGuestInfo> paymentSplitGuestInfos, Guid? paymentSplitSelectedGuestId)
        {
            if (payments == null)
            {
                throw new ArgumentNullException(nameof(payments));
            }

            if (paymentSplitGuestInfos == null)
            {
                throw new ArgumentNullException(nameof(paymentSplitGuestInfos));
            }

            // An empty guest list is rejected, so readers of PaymentSplitGuestInfos can rely on at
            // least one entry; the selected guest id may still be null.
            if (paymentSplitGuestInfos.Count == 0)
            {
                throw new ArgumentException("paymentSplitGuestInfos cannot be empty.");
            }

            OrderId = orderId;
            Payments = payments;
            PaymentSplitMode = paymentSplitMode;
            PaymentSplitGuestInfos = paymentSplitGuestInfos;
            PaymentSplitSelectedGuestId = paymentSplitSelectedGuestId;
        }

        public Guid OrderId { get; }
        [NotNull]
        public IReadOnlyCollection<IPaymentItem> Payments { get; }
        public PaymentSplitMode PaymentSplitMode { get; }
        /// <summary>
        /// IReadOnlyCollection&lt;T&gt; is covariant, so the PaymentScreenGuestInfo collection
        /// taken by the constructor is assigned to this interface-typed property directly.
        /// </summary>
        [NotNull]
        public IReadOnlyCollection<IPaymentScreenGuestInfo> PaymentSplitGuestInfos { get; }
        public Guid? PaymentSplitSelectedGuestId { get; }
    }
}
