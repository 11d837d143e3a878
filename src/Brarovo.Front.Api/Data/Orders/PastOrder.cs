/*
 * Holds a snapshot of a past order from order history: identifiers, session and cash register
 * data, the people involved, items split by how they were removed, payments, card transactions and
 * nested group orders. Instances are filled through property setters. The protected constructor
 * and GetObjectData implement ISerializable by reading and writing every property under a fixed
 * string key. Setters of NotNull properties reject null with ArgumentNullException, and the
 * deserialization constructor goes through those same setters, so a stream holding null for such a
 * key fails to load. Any new field has to be added to both serialization methods under the same
 * key.
 */
namespace Brarovo.Front.Api.Data.Orders
{
  using System;
  using System.Collections.Generic;
  using System.Runtime.Serialization;
  using System.Security.Permissions;

  using Attributes.JetBrains;

  using Data.Device;
  using Data.Organization;
  using Data.Organization.Sections;
  using Data.Security;

  /// <summary>
  /// Информация о прошлом заказе (истории заказов)
  /// </summary>
  [Serializable]
  public class PastOrder : ISerializable
  {
    /// <summary>
    /// Backing fields for the properties below; each getter and setter reads or writes only its own
    /// field, with no derived values.
    /// </summary>
    private Guid orderId;
    private int number;
    /// <summary>
    /// Group and source order links are plain references and may stay null, as their setters do no
    /// check.
    /// </summary>
    private OrderIdAndNum groupOrderInfo;
    private OrderIdAndNum sourceOrderInfo;
    private bool storned;
    private bool deleted;
    private DateTime openTime;
    private DateTime closeTime;
    private IUser waiter;
    private IUser cashier;
    private ICashRegisterInfo cashRegister;
    private int cafeSessionNumber;
    private string externalNumber;
    private DateTime cafeSessionOpenTime;
    private Guid cafeSessionId;
    /// <summary>
    /// Kept as the caller supplied it; the getter hands out the same list, so changes made through
    /// it alter this order.
    /// </summary>
    private IList<int> fiscalChequeNumbers;
    private int tableNumber;
    private IRestaurantSection restaurantSection;
    private IOrderType orderType;
    /// <summary>
    /// Three separate lists: items still in the order, items removed without writeoff and items
    /// removed with writeoff; each setter rejects null but accepts an empty list.
    /// </summary>
    private IList<PastOrderItem> items;
    private IList<PastOrderItem> itemsDeletedWithoutWriteoff;
    private IList<PastOrderItem> itemsDeletedWithWriteoff;
    /// <summary>
    /// Payments, card transactions and group orders use read-only list interfaces, while the item
    /// lists use IList.
    /// </summary>
    private IReadOnlyList<PastOrderPayment> payments;
    private IReadOnlyList<PastOrderHrsTransaction> cardTransactions;
    /// <summary>
    /// Group orders are PastOrder instances themselves, so serializing this order also serializes
    /// each nested order through the same GetObjectData.
    /// </summary>
    private IReadOnlyList<PastOrder> groupPastOrders;
    private string writeoffReason;
    private IReadOnlyDictionary<string, string> publicExternalData;
    private string originName;

    /// <summary>
    /// Leaves every field at its default, so reference fields, including the NotNull lists and
    /// RestaurantSection, stay null until set. If such an object is serialized as is, GetObjectData
    /// writes the nulls and the deserialization constructor then throws from the RestaurantSection
    /// setter.
    /// </summary>
    public PastOrder()
    {}
    
    public Guid OrderId
    {
      get
      {
        return orderId;
      }
      set
      {
        orderId = value;
      }
    }

    public int Number
    {
      get
      {
        return number;
      }
      set
      {
        number = value;
      }
    }

    public OrderIdAndNum GroupOrderInfo
    {
      get
      {
        return groupOrderInfo;
      }
      set
      {
        groupOrderInfo = value;
      }
    }

    public OrderIdAndNum SourceOrderInfo
    {
      get
      {
        return sourceOrderInfo;
      }
      set
      {
        sourceOrderInfo = value;
      }
    }

    public bool Storned
    {
      get
      {
        return storned;
      }
      set
      {
        storned = value;
      }
    }

    public bool Deleted
    {
      get
      {
        return deleted;
      }
      set
      {
        deleted = value;
      }
    }

    public DateTime OpenTime
    {
      get
      {
        return openTime;
      }
      set
      {
        openTime = value;
      }
    }

    public DateTime CloseTime
    {
      get
      {
        return closeTime;
      }
      set
      {
        closeTime = value;
      }
    }

    /// <summary>
    /// Waiter and Cashier accept null, so code reading them must handle an order with no waiter or
    /// no cashier.
    /// </summary>
    [CanBeNull]
    public IUser Waiter
    {
      get
      {
        return waiter;
      }
      set
      {
        waiter = value;
      }
    }

    [CanBeNull]
    public IUser Cashier
    {
      get
      {
        return cashier;
      }
      set
      {
        cashier = value;
      }
    }

    /// <summary>
    /// ККМ, которая использовалась для закрытия этого заказа (если он закрыт и фиксировался в ККМ)
    /// </summary>
    [CanBeNull]
    public ICashRegisterInfo CashRegister
    {
      get
      {
        return cashRegister;
      }
      set
      {
        cashRegister = value;
      }
    }

    public int CafeSessionNumber
    {
      get
      {
        return cafeSessionNumber;
      }
      set
      {
        cafeSessionNumber = value;
      }
    }

    public string ExternalNumber
    {
      get
      {
        return externalNumber;
      }
      set
      {
        externalNumber = value;
      }
    }

    public DateTime CafeSessionOpenTime
    {
      get
      {
        return cafeSessionOpenTime;
      }
      set
      {
        cafeSessionOpenTime = value;
      }
    }

    public Guid CafeSessionId
    {
      get
      {
        return cafeSessionId;
      }
      set
      {
        cafeSessionId = value;
      }
    }

    /// <summary>
    /// Номера фискальных чеков, проработанных в связи с этим заказом
    /// </summary>
    public IList<int> FiscalChequeNumbers
    {
      get
      {
        return fiscalChequeNumbers;
      }
      set
      {
        fiscalChequeNumbers = value;
      }
    }

    /// <summary>
    /// Номер столика, за которым был обслужен заказ. 0 - официант не использовал планшет "Ресторан"
    /// </summary>
    public int TableNumber
    {
      get
      {
        return tableNumber;
      }
      set
      {
        tableNumber = value;
      }
    }

    /// <summary>
    /// Секция ресторана
    /// </summary>
    [NotNull]
    public IRestaurantSection RestaurantSection
    {
      get
      {
        return restaurantSection;
      }

      set
      {
        // The check also runs during deserialization, where a stored null stops the whole object
        // from loading.
        if (value == null)
          throw new ArgumentNullException("value");

        restaurantSection = value;
      }
    }

    [CanBeNull]
    public IOrderType OrderType
    {
      get
      {
        return orderType;
      }
      set
      {
        orderType = value;
      }
    }

    /// <summary>
    /// Информации о позиция в заказе
    /// </summary>
    [NotNull]
    public IList<PastOrderItem> Items
    {
      get
      {
        return items;
      }

      set
      {
        // Same guard as RestaurantSection; an order with no items takes an empty list, not null.
        if (value == null)
          throw new ArgumentNullException("value");

        items = value;
      }
    }

    /// <summary>
    /// Информация об удаленных без списания продуктов
    /// </summary>
    [NotNull]
    public IList<PastOrderItem> ItemsDeletedWithoutWriteoff
    {
      get
      {
        return itemsDeletedWithoutWriteoff;
      }

      set
      {
        if (value == null)
          throw new ArgumentNullException("value");

        itemsDeletedWithoutWriteoff = value;
      }
    }

    /// <summary>
    /// Информации об удаленных со списанием продуктов
    /// </summary>
    [NotNull]
    public IList<PastOrderItem> ItemsDeletedWithWriteoff
    {
      get
      {
        return itemsDeletedWithWriteoff;
      }

      set
      {
        if (value == null)
          throw new ArgumentNullException("value");

        itemsDeletedWithWriteoff = value;
      }
    }

    /// <summary>
    /// Информация о платежах заказа
    /// </summary>
    [NotNull]
    public IReadOnlyList<PastOrderPayment> Payments
    {
      get
      {
        return payments;
      }
      set
      {
        if (value == null)
          throw new ArgumentNullException("value");

        payments = value;
      }
    }

    /// <summary>
    /// CardTransactions and GroupPastOrders also reject null, so orders without them hold empty
    /// lists.
    /// </summary>
    [NotNull]
    public IReadOnlyList<PastOrderHrsTransaction> CardTransactions
    {
      get
      {
        return cardTransactions;
      }

      set
      {
        if (value == null)
          throw new ArgumentNullException("value");

        cardTransactions = value;
      }
    }

    [NotNull]
    public IReadOnlyList<PastOrder> GroupPastOrders
    {
      get
      {
        return groupPastOrders;
      }

      set
      {
        if (value == null)
          throw new ArgumentNullException("value");

        groupPastOrders = value;
      }
    }

    /// <summary>
    /// Причины списания
    /// </summary>
    public string WriteoffReason
    {
      get
      {
        return writeoffReason;
      }
      set
      {
        writeoffReason = value;
      }
    }

    /// <summary>
    /// Внешние данные
    /// </summary>
    public IReadOnlyDictionary<string, string> PublicExternalData
    {
      get
      {
        return publicExternalData;
      }
      set
      {
        publicExternalData = value;
      }
    }

    /// <summary>
    /// Имя заведения, в котором был создан заказ
    /// </summary>
    public string OriginName
    {
        get
        {
            return originName;
        }
        set
        {
            originName = value;
        }
    }

    #region ISerializable members

    /// <summary>
    /// Конструктор для десериализации
    /// </summary>
    protected PastOrder(SerializationInfo info, StreamingContext context)
    {
      // GetValue throws SerializationException when a key is absent, so data written without any
      // of the keys below, OriginName included, cannot be read by this constructor.
      if (info == null)
        throw new ArgumentNullException("info");

      // Lookup is by name, so the order of these reads does not matter, but each key string must
      // match the one in GetObjectData exactly.
      OrderId = (Guid)info.GetValue("OrderId", typeof(Guid));
      Number = (int)info.GetValue("Number", typeof(int));
      GroupOrderInfo = (OrderIdAndNum)info.GetValue("GroupOrderInfo", typeof(OrderIdAndNum));
      SourceOrderInfo = (OrderIdAndNum)info.GetValue("SourceOrderInfo", typeof(OrderIdAndNum));
      Storned = (bool)info.GetValue("Storned", typeof(bool));
      Deleted = (bool)info.GetValue("Deleted", typeof(bool));
      OpenTime = (DateTime)info.GetValue("OpenTime", typeof(DateTime));
      CloseTime = (DateTime)info.GetValue("CloseTime", typeof(DateTime));
      // Waiter, Cashier, CashRegister and OrderType may come back null; GetValue returns null for
      // a key stored as null and the casts pass it through.
      Waiter = (IUser)info.GetValue("Waiter", typeof(IUser));
      Cashier = (IUser)info.GetValue("Cashier", typeof(IUser));
      CashRegister = (ICashRegisterInfo)info.GetValue("CashRegister", typeof(ICashRegisterInfo));
      CafeSessionNumber = (int)info.GetValue("CafeSessionNumber", typeof(int));
      ExternalNumber = (string)info.GetValue("ExternalNumber", typeof(string));
      CafeSessionOpenTime = (DateTime)info.GetValue("CafeSessionOpenTime", typeof(DateTime));
      CafeSessionId = (Guid)info.GetValue("CafeSessionId", typeof(Guid));
      FiscalChequeNumbers = (IList<int>)info.GetValue("FiscalChequeNumbers", typeof(IList<int>));
      TableNumber = (int)info.GetValue("TableNumber", typeof(int));
      // First setter in this sequence that rejects null, so a stored null section stops loading
      // here with ArgumentNullException.
      RestaurantSection = (IRestaurantSection)info.GetValue("RestaurantSection", typeof(IRestaurantSection));
      OrderType = (IOrderType)info.GetValue("OrderType", typeof(IOrderType));
      Items = (IList<PastOrderItem>)info.GetValue("Items", typeof(IList<PastOrderItem>));
      ItemsDeletedWithoutWriteoff = (IList<PastOrderItem>)info.GetValue("ItemsDeletedWithoutWriteoff", typeof(IList<PastOrderItem>));
      ItemsDeletedWithWriteoff = (IList<PastOrderItem>)info.GetValue("ItemsDeletedWithWriteoff", typeof(IList<PastOrderItem>));
      // The this qualifier changes nothing; the value goes through the same null-checking setter
      // as the other lists.
      this.Payments = (IReadOnlyList<PastOrderPayment>)info.GetValue("Payments", typeof(IReadOnlyList<PastOrderPayment>));
      CardTransactions = (IReadOnlyList<PastOrderHrsTransaction>)info.GetValue("CardTransactions", typeof(IReadOnlyList<PastOrderHrsTransaction>));
      // Nested group orders are rebuilt through this same constructor.
      GroupPastOrders = (IReadOnlyList<PastOrder>)info.GetValue("GroupPastOrders", typeof(IReadOnlyList<PastOrder>));
      WriteoffReason = (string)info.GetValue("WriteoffReason", typeof(string));
      PublicExternalData = (IReadOnlyDictionary<string, string>)info.GetValue("PublicExternalData", typeof(IReadOnlyDictionary<string, string>));
      OriginName = (string)info.GetValue("OriginName", typeof(string));
    }

    /// <summary>
    /// Добавляет в контейнер переданной SerializationInfo данные формируемого объекта
    /// </summary>
    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // Writes each property through its getter, so the stored values are the objects currently
      // held, with no copies made here. Keys here and in the deserialization constructor form one
      // contract: renaming a key on one side only makes reads fail.
      info.AddValue("OrderId", OrderId);
      info.AddValue("Number", Number);
      info.AddValue("GroupOrderInfo", GroupOrderInfo);
      info.AddValue("SourceOrderInfo", SourceOrderInfo);
      info.AddValue("Storned", Storned);
      info.AddValue("Deleted", Deleted);
      info.AddValue("OpenTime", OpenTime);
      info.AddValue("CloseTime", CloseTime);
      info.AddValue("Waiter", Waiter);
      info.AddValue("Cashier", Cashier);
      info.AddValue("CashRegister", CashRegister);
      info.AddValue("CafeSessionNumber", CafeSessionNumber);
      info.AddValue("ExternalNumber", ExternalNumber);
      info.AddValue("CafeSessionOpenTime", CafeSessionOpenTime);
      info.AddValue("CafeSessionId", CafeSessionId);
      // FiscalChequeNumbers has no null check, so a null list round-trips as null.
      info.AddValue("FiscalChequeNumbers", FiscalChequeNumbers);
      info.AddValue("TableNumber", TableNumber);
      info.AddValue("RestaurantSection", RestaurantSection);
      info.AddValue("OrderType", OrderType);
      info.AddValue("Items", Items);
      info.AddValue("ItemsDeletedWithoutWriteoff", ItemsDeletedWithoutWriteoff);
      info.AddValue("ItemsDeletedWithWriteoff", ItemsDeletedWithWriteoff);
      info.AddValue("Payments", Payments);
      info.AddValue("CardTransactions", CardTransactions);
      info.AddValue("GroupPastOrders", GroupPastOrders);
      info.AddValue("WriteoffReason", WriteoffReason);
      info.AddValue("PublicExternalData", PublicExternalData);
      // OriginName is the last key written and read; a new property goes into both methods with a
      // matching key.
      info.AddValue("OriginName", OriginName);
    }

    #endregion
  }
}
