/*
 * Records one payment as it stood when the order was processed: payment type, sum, and whether it
 * was a prepayment or a donation. It has no null guards. Its ISerializable support writes the four
 * properties by name in GetObjectData and reads them back by the same names in the protected
 * constructor.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml.Serialization;
using Brarovo.Front.Api.Data.Payments;

namespace Brarovo.Front.Api.Data.Orders
{
    /// <summary>
    /// Представляет информацию об оплате по заказу на момент проведения.
    /// </summary>
    [Serializable]
    public class PastOrderPayment : ISerializable
    {
        ///<summary>
        ///Initializes a new instance of  <see cref="PastOrderPayment"/> .
        ///</summary>
        public PastOrderPayment() { }

        /// <summary>
        /// Gets or sets тип оплаты.
        /// </summary>
        public IPaymentType PaymentType { get; set; }

        /// <summary>
        /// Gets or sets сумму оплаты.
        /// </summary>
        public decimal Sum { get; set; }

        /// <summary>
        /// Gets or sets значение, показывающее, является ли оплата предоплатой.
        /// </summary>
        public bool IsPrepay { get; set; }

        /// <summary>
        /// Gets or sets значение, показывающее, является ли оплата донорством.
        /// </summary>
        public bool IsDonation { get; set; }

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="PastOrderPayment"/> с данными сериализации.
		/// </summary>
		/// <param name="info">Информация о сериализации.</param>
		/// <param name="context">Структура, описывающая поток сериализации.</param>
		protected PastOrderPayment(SerializationInfo info, StreamingContext context)
        {
            // A null info is rejected before any value is read.
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            // PaymentType has no guard, so a stored null comes back as null.
            PaymentType = (IPaymentType)info.GetValue(nameof(PaymentType), typeof(IPaymentType));
            // The sum is restored as stored with no sign or range check, and GetValue throws
            // SerializationException if a key is absent.
            Sum = (decimal)info.GetValue(nameof(Sum), typeof(decimal));
            // IsPrepay and IsDonation are independent flags; nothing here stops both from being
            // true.
            IsPrepay = (bool)info.GetValue(nameof(IsPrepay), typeof(bool));
            IsDonation = (bool)info.GetValue(nameof(IsDonation), typeof(bool));
        }

        /// <summary>
        /// Заполняет объект <see cref="SerializationInfo"/> данными, необходимыми для сериализации экземпляра класса <see cref="PastOrderPayment"/>.
        /// </summary>
        /// <param name="info">Информация о сериализации.</param>
        /// <param name="context">Структура, описывающая поток сериализации.</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Keys must match the four names read in the constructor, and an override of this
            // virtual method must call it to keep them.
            info.AddValue(nameof(PaymentType), PaymentType);
            info.AddValue(nameof(Sum), Sum);
            info.AddValue(nameof(IsPrepay), IsPrepay);
            info.AddValue(nameof(IsDonation), IsDonation);
        }
    }
}
