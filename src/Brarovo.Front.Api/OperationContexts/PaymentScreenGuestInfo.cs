/*
 * Immutable per-guest entry for the payment screen: an optional guest id, the resulting sum and
 * two flags, all set once by the internal constructor and read through IPaymentScreenGuestInfo.
 */
using System;

namespace Brarovo.Front.Api.OperationContexts
{
    [Serializable]
    internal sealed class PaymentScreenGuestInfo : IPaymentScreenGuestInfo
    {
        /// <summary>
        /// No argument is checked, so a null guest id, a zero or negative sum and any flag
        /// combination are stored as given.
        /// </summary>
        internal PaymentScreenGuestInfo(Guid? guestId, decimal resultSum, bool isEInvoice, bool isProcessed)
        {
            GuestId = guestId;
            ResultSum = resultSum;
            IsEInvoice = isEInvoice;
            IsProcessed = isProcessed;
        }

        public Guid? GuestId { get; }
        public decimal ResultSum { get; }
        public bool IsEInvoice { get; }
        public bool IsProcessed { get; }
    }
}
