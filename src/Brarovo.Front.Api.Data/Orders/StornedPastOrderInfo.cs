/*
 * Records a reversal of a past order: the reversed order, the reversing order, the cashier and
 * register, the section and order type, the reversed lines and a single payment. Like PastOrder,
 * it serializes through ISerializable, writing each property under its own name and reading the
 * same names back in a protected constructor. The reversing-order info, section, items and payment
 * reject null on assignment.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml.Serialization;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Device;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Security;

namespace Brarovo.Front.Api.Data.Orders
{
    /// <summary>
    /// Содержит информацию о сторнированном из истории заказе. 
    /// </summary>
    [Serializable]
    public class StornedPastOrderInfo : ISerializable
    {
        /// <summary>
        /// Fields back only the null-guarded properties. After the parameterless constructor they
        /// stay null until assigned.
        /// </summary>
        private OrderIdAndNum stornoOrderInfo;
        private IRestaurantSection restaurantSection;
        private IList<PastOrderItem> items;
        /// <summary>
        /// A single payment, not a list as in PastOrder.
        /// </summary>
        private PastOrderPayment payment;

        ///<summary>
        ///Initializes a new instance of  <see cref="StornedPastOrderInfo"/> .
        ///</summary>
        public StornedPastOrderInfo() { }

        /// <summary>
        /// Gets or sets сторнируемый заказ.
        /// </summary>
        [CanBeNull]
        public OrderIdAndNum PastOrderInfo { get; set; }

        /// <summary>
        /// Gets or sets сторнирующий заказ.
        /// </summary>
        [NotNull]
        public OrderIdAndNum StornoOrderInfo
        {
            get => stornoOrderInfo;

            // The reversing order is required, while PastOrderInfo for the reversed order may be
            // null.
            set => stornoOrderInfo = value ?? throw new ArgumentNullException(nameof(value));
        }
        
        /// <summary>
        /// Gets or sets кассир, выполнивший операцию.
        /// </summary>
        [CanBeNull]
        public IUser Cashier { get; set; }

        /// <summary>
        /// Gets or sets касса заказа.
        /// </summary>
        [CanBeNull]
        public ICashRegisterInfo CashRegister { get; set; }

        /// <summary>
        /// Gets or sets зал заказа.
        /// </summary>
        [NotNull]
        public IRestaurantSection RestaurantSection
        {
            get => restaurantSection;

            set => restaurantSection = value ?? throw new ArgumentNullException(nameof(value));
        }

        /// <summary>
        /// Gets or sets тип заказа.
        /// </summary>
        [CanBeNull]
        public IOrderType OrderType { get; set; }

        /// <summary>
        /// Gets or sets список сторнируемых блюд.
        /// </summary>
        [NotNull]
        public IList<PastOrderItem> Items
        {
            get => items;

            // Holds the reversed lines. Null is rejected, but an empty list is not.
            set => items = value ?? throw new ArgumentNullException(nameof(value));
        }

        /// <summary>
        /// Gets or sets параметры платежа.
        /// </summary>
        [NotNull]
        public PastOrderPayment Payment
        {
            get => payment;
        
            // One payment object is required; its own fields are not checked here.
            set => payment = value ?? throw new ArgumentNullException(nameof(value));
        }

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="StornedPastOrderInfo"/> с данными сериализации.
		/// </summary>
		/// <param name="info">Информация о сериализации.</param>
		/// <param name="context">Структура, описывающая поток сериализации.</param>
		protected StornedPastOrderInfo([NotNull] SerializationInfo info, StreamingContext context)
        {
            // Checked before any read, so a null info fails with ArgumentNullException.
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            // PastOrderInfo goes through an unguarded auto-property, so a stored null is kept,
            // whereas StornoOrderInfo on the next line throws for null.
            PastOrderInfo = (OrderIdAndNum)info.GetValue(nameof(PastOrderInfo), typeof(OrderIdAndNum));
            StornoOrderInfo = (OrderIdAndNum)info.GetValue(nameof(StornoOrderInfo), typeof(OrderIdAndNum));
            Cashier = (IUser)info.GetValue(nameof(Cashier), typeof(IUser));
            CashRegister = (ICashRegisterInfo)info.GetValue(nameof(CashRegister), typeof(ICashRegisterInfo));
            // Section, items and payment also pass through guarded setters, so a null stored for
            // any of them stops deserialization with ArgumentNullException. An absent key raises
            // SerializationException from GetValue.
            RestaurantSection = (IRestaurantSection)info.GetValue(nameof(RestaurantSection), typeof(IRestaurantSection));
            OrderType = (IOrderType)info.GetValue(nameof(OrderType), typeof(IOrderType));
            Items = (IList<PastOrderItem>)info.GetValue(nameof(Items), typeof(IList<PastOrderItem>));
            Payment = (PastOrderPayment)info.GetValue(nameof(Payment), typeof(PastOrderPayment));
        }

        /// <summary>
        /// Заполняет объект <see cref="SerializationInfo"/> данными, необходимыми для сериализации экземпляра класса <see cref="StornedPastOrderInfo"/>.
        /// </summary>
        /// <param name="info">Информация о сериализации.</param>
        /// <param name="context">Структура, описывающая поток сериализации.</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // Keys mirror those read in the constructor. Values are written as they are, so a
            // guarded property that was never assigned goes out as null and cannot be read back.
            info.AddValue(nameof(PastOrderInfo), PastOrderInfo);
            info.AddValue(nameof(StornoOrderInfo), StornoOrderInfo);
            info.AddValue(nameof(Cashier), Cashier);
            info.AddValue(nameof(CashRegister), CashRegister);
            info.AddValue(nameof(RestaurantSection), RestaurantSection);
            info.AddValue(nameof(OrderType), OrderType);
            info.AddValue(nameof(Items), Items);
            // A property added to the class needs a matching entry here and in the serialization
            // constructor.
            info.AddValue(nameof(Payment), Payment);
        }
    }
}
