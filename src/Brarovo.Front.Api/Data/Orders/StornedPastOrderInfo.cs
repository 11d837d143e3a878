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
  /// Информация о сторнированном заказе заказе. Связана с <see cref="PastOrder"/>
  ///  при сторнировании истории инофрмация об <see cref="PastOrder"/> доступна в этом классе.
  /// </summary>
  [Serializable]
  public class StornedPastOrderInfo : ISerializable
  {
    private OrderIdAndNum pastOrderInfo;
    private OrderIdAndNum stornoOrderInfo;
    private IUser cashier;
    private ICashRegisterInfo cashRegister;
    private IRestaurantSection restaurantSection;
    private IOrderType orderType;
    private IList<PastOrderItem> items;
    private PastOrderPayment payment;

    public StornedPastOrderInfo()
    {}

    /// <summary>
    /// Информация о сторнируемом заказе. Если заказ был сторнирован по истории, то будет не пуст.
    /// </summary>
    [CanBeNull]
    public OrderIdAndNum PastOrderInfo
    {
      get
      {
        return pastOrderInfo;
      }
      set
      {
        pastOrderInfo = value;
      }
    }

    /// <summary>
    /// Информация о сторнирующемся заказе.
    /// </summary>
    [NotNull]
    public OrderIdAndNum StornoOrderInfo
    {
      get
      {
        return stornoOrderInfo;
      }

      set
      {
        if (value == null)
          throw new ArgumentNullException("value");

        stornoOrderInfo = value;
      }
    }

    #region Информация из заказа-сторно

    /// <summary>
    /// Заказ был сторнирован из истории - это касира, который сторнировал заказ
    /// </summary>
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
    /// Это ККМ, которая использовалась при сторнировании заказа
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
    /// Информации о позициях в заказе, списанных в процессе сторнирования заказа из истории.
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
        if (value == null)
          throw new ArgumentNullException("value");

        items = value;
      }
    }

    /// <summary>
    /// Сторнирующий платеж
    /// </summary>
    [NotNull]
    public PastOrderPayment Payment
    {
      get
      {
        return payment;
      }

      set
      {
        if (value == null)
          throw new ArgumentNullException("value");

        payment = value;
      }
    }
    #endregion

    #region ISerializable members

    /// <summary>
    /// Конструктор для десериализации
    /// </summary>
    protected StornedPastOrderInfo(SerializationInfo info, StreamingContext context)
    {
      if (info == null)
        throw new ArgumentNullException("info");

      PastOrderInfo = (OrderIdAndNum)info.GetValue("PastOrderInfo", typeof(OrderIdAndNum));
      StornoOrderInfo = (OrderIdAndNum)info.GetValue("StornoOrderInfo", typeof(OrderIdAndNum));
      Cashier = (IUser)info.GetValue("Cashier", typeof(IUser));
      CashRegister = (ICashRegisterInfo)info.GetValue("CashRegister", typeof(ICashRegisterInfo));
      RestaurantSection = (IRestaurantSection)info.GetValue("RestaurantSection", typeof(IRestaurantSection));
      OrderType = (IOrderType)info.GetValue("OrderType", typeof(IOrderType));
      Items = (IList<PastOrderItem>)info.GetValue("Items", typeof(IList<PastOrderItem>));
      Payment = (PastOrderPayment)info.GetValue("Payment", typeof(PastOrderPayment));
    }

    /// <summary>
    /// Добавляет в контейнер переданной SerializationInfo данные формируемого объекта
    /// </summary>
    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("PastOrderInfo", PastOrderInfo);
      info.AddValue("StornoOrderInfo", StornoOrderInfo);
      info.AddValue("Cashier", Cashier);
      info.AddValue("CashRegister", CashRegister);
      info.AddValue("RestaurantSection", RestaurantSection);
      info.AddValue("OrderType", OrderType);
      info.AddValue("Items", Items);
      info.AddValue("Payment", Payment);
    }

    #endregion
  }
}
