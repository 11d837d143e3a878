/*
 * Holds a snapshot of an order from history. It covers identifiers and numbers, open and close
 * times, staff and cash register, session data, section and table, and the lines, split into kept
 * items and items deleted with or without write-off. It also holds payments, bonus-card
 * transactions and nested group orders. ISerializable support writes every property under its own
 * name in GetObjectData and reads the same names back in the protected constructor, so the two
 * lists must stay in step. The section and the collections reject null on assignment; the other
 * properties accept anything.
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
    /// Представляет информацию о заказе из истории.
    /// </summary>
    [Serializable]
    public class PastOrder : ISerializable
    {
        /// <summary>
        /// Backing fields exist only for the properties whose setters reject null. The public
        /// parameterless constructor leaves all of them null, so on such an instance their getters
        /// return null until each property is assigned.
        /// </summary>
        private IRestaurantSection restaurantSection;
        /// <summary>
        /// The three item lists separate lines still in the order from lines removed without and
        /// with a write-off; one PastOrderItem type serves all three.
        /// </summary>
        private IList<PastOrderItem> items;
        private IList<PastOrderItem> itemsDeletedWithoutWriteoff;
        private IList<PastOrderItem> itemsDeletedWithWriteoff;
        /// <summary>
        /// Payments, card transactions and group orders are exposed as read-only lists, unlike the
        /// item lists, which callers can change through IList.
        /// </summary>
        private IReadOnlyList<PastOrderPayment> payments;
        private IReadOnlyList<PastOrderHrsTransaction> cardTransactions;
        /// <summary>
        /// Typed as PastOrder, so group orders nest as deep as the data goes.
        /// </summary>
        private IReadOnlyList<PastOrder> groupPastOrders;

        ///<summary>
        ///Initializes a new instance of  <see cref="PastOrder"/> .
        ///</summary>
        public PastOrder() { }

        /// <summary>
        /// Gets or sets идентификатор события создания заказа.
        /// </summary>
        public Guid OrderId { get; set; }

        /// <summary>
        /// Gets or sets номер заказа.
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// Gets or sets информация о "стоп-счете" - подзаказе над групповым заказом.
        /// </summary>
        public OrderIdAndNum GroupOrderInfo { get; set; }

        /// <summary>
        /// Gets or sets информация о первоначалном заказе, если заказ был разрезан или перенесен на другой стол.
        /// </summary>
        public OrderIdAndNum SourceOrderInfo { get; set; }

        /// <summary>
        /// Gets or sets значение, указывающее, был ли заказ сторнирован.
        /// </summary>
        public bool Storned { get; set; }

        /// <summary>
        /// Gets or sets значение, указывающее, был ли заказ удален.
        /// </summary>
        public bool Deleted { get; set; }

        /// <summary>
        /// Gets or sets дата открытия заказа.
        /// </summary>
        public DateTime OpenTime { get; set; }

        /// <summary>
        /// Gets or sets дата закрытия заказа.
        /// </summary>
        public DateTime CloseTime { get; set; }

        /// <summary>
        /// Gets or sets сотрудник, являющийся владельцем этого заказа, т.е. "вешающий" этот заказ на себя.
        /// </summary>
        [CanBeNull]
        public IUser Waiter { get; set; }

        /// <summary>
        /// Gets or sets сотрудник, который проводил заказ.
        /// </summary>
        [CanBeNull]
        public IUser Cashier { get; set; }

        /// <summary>
        /// Gets or sets касса, чей кассир проводил заказ.
        /// </summary>
        [CanBeNull]
        public ICashRegisterInfo CashRegister { get; set; }

        /// <summary>
        /// Gets or sets номер кассовой сессии, в рамках которой был проведен заказ.
        /// </summary>
        public int CafeSessionNumber { get; set; }

        /// <summary>
        /// Gets or sets внешний номер заказа.
        /// </summary>
        public string ExternalNumber { get; set; }

        /// <summary>
        /// Gets or sets дата открытия кассовой сессии, в рамках которой был проведен заказ.
        /// </summary>
        public DateTime CafeSessionOpenTime { get; set; }

        /// <summary>
        /// Gets or sets идентификатор кассовой сессии, в рамках которой был проведен заказ.
        /// </summary>
        public Guid CafeSessionId { get; set; }

        /// <summary>
        /// Gets or sets номера фискалных чеков по заказу. В коллекции не приведены номера корректирующих чеков, выбитых по этому заказу.
        /// </summary>
        public IList<int> FiscalChequeNumbers { get; set; }

        /// <summary>
        /// Gets or sets номер стола по заказу.
        /// </summary>
        public int TableNumber { get; set; }

        /// <summary>
        /// Gets or sets зал по заказу.
        /// </summary>
        [NotNull]
        public IRestaurantSection RestaurantSection
        {
            get => restaurantSection;

            // This null check also applies during deserialization, because the serialization
            // constructor assigns through this setter.
            set => restaurantSection = value ?? throw new ArgumentNullException(nameof(value));
        }

        /// <summary>
        /// Gets or sets тип заказа.
        /// </summary>
        [CanBeNull]
        public IOrderType OrderType { get; set; }

        /// <summary>
        /// Gets or sets блюда по заказу.
        /// </summary>
        [NotNull]
        public IList<PastOrderItem> Items
        {
            get => items;

            // A null list throws ArgumentNullException; an empty list passes.
            set => items = value ?? throw new ArgumentNullException(nameof(value));
        }

        /// <summary>
        /// Gets or sets блюда, удаленные без списания.
        /// </summary>
        [NotNull]
        public IList<PastOrderItem> ItemsDeletedWithoutWriteoff
        {
            get => itemsDeletedWithoutWriteoff;

            // Same null guard as Items. The list is kept by reference, so it is shared with
            // whoever assigned it.
            set => itemsDeletedWithoutWriteoff =
                value ?? throw new ArgumentNullException(nameof(value));
        }

        /// <summary>
        /// Gets or sets блюда, удаленные со списанием.
        /// </summary>
        [NotNull]
        public IList<PastOrderItem> ItemsDeletedWithWriteoff
        {
            get => itemsDeletedWithWriteoff;

            // Holds lines removed with a write-off and is guarded like the other item lists.
            set => itemsDeletedWithWriteoff =
                value ?? throw new ArgumentNullException(nameof(value));
        }

        /// <summary>
        /// Gets or sets платежи по заказу.
        /// </summary>
        [NotNull]
        public IReadOnlyList<PastOrderPayment> Payments
        {
            get => payments;

            // A null stored for Payments makes deserialization fail here with
            // ArgumentNullException instead of leaving the property empty.
            set => payments = value ?? throw new ArgumentNullException(nameof(value));
        }

        /// <summary>
        /// Gets or sets колллекция транзакций по бонусной карте, привязанной к заказу.
        /// </summary>
        [NotNull]
        public IReadOnlyList<PastOrderHrsTransaction> CardTransactions
        {
            get => cardTransactions;
        
            // Guarded the same way, so an order without card transactions needs an empty list, not
            // null.
            set => cardTransactions = value ?? throw new ArgumentNullException(nameof(value));
        }

        /// <summary>
        /// Gets or sets подзаказы группового заказа.
        /// </summary>
        [NotNull]
        public IReadOnlyList<PastOrder> GroupPastOrders
        {
            get => groupPastOrders;

            // An order with no sub-orders must still get an empty list here, because null is
            // rejected.
            set => groupPastOrders = value ?? throw new ArgumentNullException(nameof(value));
        }

        /// <summary>
        /// Gets or sets причина списания.
        /// </summary>
        public string WriteoffReason { get; set; }

        /// <summary>
        /// Gets или sets дополнительная информация о заказе.
        /// </summary>
        public IReadOnlyDictionary<string, string> PublicExternalData { get; set; }

        /// <summary>
        /// Gets or sets источник заказа.
        /// </summary>
        public string OriginName { get; set; }

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="PastOrder"/> с данными сериализации.
		/// </summary>
		/// <param name="info">Информация о сериализации.</param>
		/// <param name="context">Структура, описывающая поток сериализации.</param>
		protected PastOrder([NotNull] SerializationInfo info, StreamingContext context)
        {
            // Fails fast on a null info before any value is read.
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            // Each value is fetched by the property's name, as written in GetObjectData.
            // SerializationInfo.GetValue throws SerializationException when a name is absent, so
            // data lacking any of these entries cannot be read back. Renaming a property changes
            // its key through nameof.
            OrderId = (Guid)info.GetValue(nameof(OrderId), typeof(Guid));
            Number = (int)info.GetValue(nameof(Number), typeof(int));
            GroupOrderInfo = (OrderIdAndNum)info.GetValue(nameof(GroupOrderInfo), typeof(OrderIdAndNum));
            SourceOrderInfo = (OrderIdAndNum)info.GetValue(nameof(SourceOrderInfo), typeof(OrderIdAndNum));
            Storned = (bool)info.GetValue(nameof(Storned), typeof(bool));
            Deleted = (bool)info.GetValue(nameof(Deleted), typeof(bool));
            OpenTime = (DateTime)info.GetValue(nameof(OpenTime), typeof(DateTime));
            CloseTime = (DateTime)info.GetValue(nameof(CloseTime), typeof(DateTime));
            // Interface-typed values such as the waiter, cashier and register come back as
            // whatever serialized object was stored, and may be null.
            Waiter = (IUser)info.GetValue(nameof(Waiter), typeof(IUser));
            Cashier = (IUser)info.GetValue(nameof(Cashier), typeof(IUser));
            CashRegister = (ICashRegisterInfo)info.GetValue(nameof(CashRegister), typeof(ICashRegisterInfo));
            CafeSessionNumber = (int)info.GetValue(nameof(CafeSessionNumber), typeof(int));
            ExternalNumber = (string)info.GetValue(nameof(ExternalNumber), typeof(string));
            CafeSessionOpenTime = (DateTime)info.GetValue(nameof(CafeSessionOpenTime), typeof(DateTime));
            CafeSessionId = (Guid)info.GetValue(nameof(CafeSessionId), typeof(Guid));
            // The fiscal cheque list has no null guard, so a stored null is kept.
            FiscalChequeNumbers = (IList<int>)info.GetValue(nameof(FiscalChequeNumbers), typeof(IList<int>));
            TableNumber = (int)info.GetValue(nameof(TableNumber), typeof(int));
            // From here on, assignments go through guarded setters. A null stored for the section,
            // any item list, payments, card transactions or group orders aborts the whole
            // deserialization with ArgumentNullException.
            RestaurantSection = (IRestaurantSection)info.GetValue(nameof(RestaurantSection), typeof(IRestaurantSection));
            OrderType = (IOrderType)info.GetValue(nameof(OrderType), typeof(IOrderType));
            Items = (IList<PastOrderItem>)info.GetValue(nameof(Items), typeof(IList<PastOrderItem>));
            ItemsDeletedWithoutWriteoff = (IList<PastOrderItem>)info.GetValue(nameof(ItemsDeletedWithoutWriteoff), typeof(IList<PastOrderItem>));
            ItemsDeletedWithWriteoff = (IList<PastOrderItem>)info.GetValue(nameof(ItemsDeletedWithWriteoff), typeof(IList<PastOrderItem>));
            Payments = (IReadOnlyList<PastOrderPayment>)info.GetValue(nameof(Payments), typeof(IReadOnlyList<PastOrderPayment>));
            CardTransactions = (IReadOnlyList<PastOrderHrsTransaction>)info.GetValue(nameof(CardTransactions), typeof(IReadOnlyList<PastOrderHrsTransaction>));
            // The formatter rebuilds nested group orders through this same constructor.
            GroupPastOrders = (IReadOnlyList<PastOrder>)info.GetValue(nameof(GroupPastOrders), typeof(IReadOnlyList<PastOrder>));
            WriteoffReason = (string)info.GetValue(nameof(WriteoffReason), typeof(string));
            // The external data dictionary and the origin name are read without checks and may be
            // null.
            PublicExternalData = (IReadOnlyDictionary<string,string>)info.GetValue(nameof(PublicExternalData), typeof(IReadOnlyDictionary<string, string>));
            OriginName = (string)info.GetValue(nameof(OriginName), typeof(string));
        }

        /// <summary>
        /// Заполняет объект <see cref="SerializationInfo"/> данными, необходимыми для сериализации экземпляра класса <see cref="PastOrder"/>.
        /// </summary>
        /// <param name="info">Информация о сериализации.</param>
        /// <param name="context">Структура, описывающая поток сериализации.</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // The written keys must match the names read in the constructor. Order does not matter
            // because values are looked up by name, but a key on only one side is either lost or
            // breaks reading. The method is virtual so a derived type can add values; an override
            // must call it to keep these keys.
            info.AddValue(nameof(OrderId), OrderId);
            info.AddValue(nameof(Number), Number);
            info.AddValue(nameof(GroupOrderInfo), GroupOrderInfo);
            info.AddValue(nameof(SourceOrderInfo), SourceOrderInfo);
            info.AddValue(nameof(Storned), Storned);
            info.AddValue(nameof(Deleted), Deleted);
            info.AddValue(nameof(OpenTime), OpenTime);
            info.AddValue(nameof(CloseTime), CloseTime);
            info.AddValue(nameof(Waiter), Waiter);
            info.AddValue(nameof(Cashier), Cashier);
            info.AddValue(nameof(CashRegister), CashRegister);
            info.AddValue(nameof(CafeSessionNumber), CafeSessionNumber);
            info.AddValue(nameof(ExternalNumber), ExternalNumber);
            info.AddValue(nameof(CafeSessionOpenTime), CafeSessionOpenTime);
            info.AddValue(nameof(CafeSessionId), CafeSessionId);
            info.AddValue(nameof(FiscalChequeNumbers), FiscalChequeNumbers);
            info.AddValue(nameof(TableNumber), TableNumber);
            // Values are written as they are. If a guarded property was never set on a
            // parameterless-constructed instance, null is written here and the constructor will
            // reject it on reading.
            info.AddValue(nameof(RestaurantSection), RestaurantSection);
            info.AddValue(nameof(OrderType), OrderType);
            info.AddValue(nameof(Items), Items);
            info.AddValue(nameof(ItemsDeletedWithoutWriteoff), ItemsDeletedWithoutWriteoff);
            info.AddValue(nameof(ItemsDeletedWithWriteoff), ItemsDeletedWithWriteoff);
            info.AddValue(nameof(Payments), Payments);
            info.AddValue(nameof(CardTransactions), CardTransactions);
            // Nested orders are written as part of the object graph, each by its own
            // GetObjectData.
            info.AddValue(nameof(GroupPastOrders), GroupPastOrders);
            info.AddValue(nameof(WriteoffReason), WriteoffReason);
            info.AddValue(nameof(PublicExternalData), PublicExternalData);
            // OriginName is the last key. A new property needs both an AddValue here and a
            // GetValue in the constructor.
            info.AddValue(nameof(OriginName), OriginName);
        }
    }
}
