/*
 * Describes one payment on a past order (its payment type, sum and whether it is a prepayment or a
 * donation) and round-trips these four values through ISerializable under fixed key names.
 */
using System;
using System.Runtime.Serialization;
using Brarovo.Front.Api.Data.Payments;

namespace Brarovo.Front.Api.Data.Orders
{
	/// <summary>
	/// Оплата заказа.
	/// </summary>
	[System.Serializable]
	public class PastOrderPayment: ISerializable
	{
		public PastOrderPayment()
		{
		}
		
		/// <summary>
		/// Тип платежа.
		/// </summary>
		public IPaymentType PaymentType
		{
			get { return paymentType; }
			set { paymentType = value; }
		}
		
		/// <summary>
		/// Сумма оплаты.
		/// </summary>
		public decimal Sum
		{
			get { return sum; }
			set { sum = value; }
		}
		
		/// <summary>
		/// Является ли оплата предоплатой (депозитом).
		/// </summary>
		public bool IsPrepay
		{
			get { return isPrepay; }
			set { isPrepay = value; }
		}

        /// <summary>
        /// Является ли оплата пожертвованием.
        /// </summary>
        public bool IsDonation
        {
            get { return isDonation; }
            set { isDonation = value; }
        }
        
		/// <summary>
		/// All four keys have to be present in the stream, because GetValue throws
		/// SerializationException for a name it cannot find; any stream lacking "IsDonation" cannot
		/// be read here.
		/// </summary>
		protected PastOrderPayment(SerializationInfo info, StreamingContext context)
		{
			if (info == null)
				throw new ArgumentNullException("info");
			PaymentType = (IPaymentType)info.GetValue("PaymentType", typeof(IPaymentType));
			Sum = (decimal)info.GetValue("Sum", typeof(decimal));
			IsPrepay = (bool)info.GetValue("IsPrepay", typeof(bool));
			IsDonation = (bool)info.GetValue("IsDonation", typeof(bool));
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// PaymentType is stored as an object under its interface type, so its concrete class
			// must be serializable as well; these key names must stay identical to those read in
			// the constructor.
			info.AddValue("PaymentType", PaymentType);
			info.AddValue("Sum", Sum);
			info.AddValue("IsPrepay", IsPrepay);
			info.AddValue("IsDonation", IsDonation);
		}
		
		private IPaymentType paymentType;
		private decimal sum;
		private bool isPrepay;
		private bool isDonation;
	}
}
