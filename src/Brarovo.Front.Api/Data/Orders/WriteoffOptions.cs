namespace Brarovo.Front.Api.Data.Orders
{
  using System;

  using Exceptions;

  using Security;

  using Attributes.JetBrains;

  /// <summary>
  /// Уточняет, как именно выполнить списание позиций через службу <see cref="IOrderService.RemoveItem(IOrder,IOrderPaymentItem,WriteoffOptions)"/>. 
  /// Объекты этого класса невозможно создать напрямую через оператор <c>new</c>, но можно получить через фабричные методы класса.
  /// </summary>
  [Serializable]
  public sealed class WriteoffOptions
  {
    private readonly IRemovalType removalType;
    private readonly Type writeoffType;
    private readonly IUser user;
    

    private WriteoffOptions(IRemovalType removalType, Type writeoffType, [CanBeNull] IUser user)
    {
      this.removalType = removalType;
      this.writeoffType = writeoffType;
      this.user = user;
    }

    public IRemovalType RemovalType
    {
      get
      {
        return removalType;
      }
    }

    public WriteoffOptions.Type WriteoffType
    {
      get
      {
        return writeoffType;
      }
    }

    [CanBeNull]
    public IUser User
    {
      get
      {
        return user;
      }
    }

    /// <summary>
    /// Определяет тип алгоритма списания.
    /// </summary>
    public enum Type
    {
      /// <summary>
      /// Все товары будут списаны по алгоритму, указанному в <see cref="RemovalType"/>. В случае, если <see cref="RemovalType"/> = <see cref="Data.Orders.WriteoffType.User"/>, будет задействован пользователь, переданный в метод <see cref="Auto"/>.
      /// </summary>
      Auto,
      /// <summary>
      /// Все товары будут списаны без учета <see cref="RemovalType"/> - без цены.
      /// </summary>
      WithoutWriteoff,
      /// <summary>
      /// Все товары будут списаны на счет кафе согласно <see cref="RemovalType"/>, пользователь в транзакциях будет указан как кафе-закрытие текущей смены.
      /// </summary>
      WriteoffToCafe,
      /// <summary>
      /// Все товары будут списаны на счет официанта, назначенного блюду согласно <see cref="RemovalType"/>.
      /// </summary>
      WriteoffToWaiter,
      /// <summary>
      /// Все товары будут списаны на счет пользователя, переданного в метод <see cref="WriteoffToUser"/>, вне зависимости от <see cref="RemovalType"/>.
      /// </summary>
      WriteoffToUser
    }

    #region Фабричные методы

    /// <summary>
    /// Создает объект опций списания с типом алгоритма списания <see cref="Type.Auto"/>. В случае, если <see cref="RemovalType"/> = <see cref="Data.Orders.WriteoffType.User"/>, будет задействован переданный пользователь.
    /// </summary>
    /// <param name="removalType">Укажите тип удаления товара.</param>
    /// <param name="defaultWriteoffUser">Укажите пользователя, на чей счет будет списана стоимость позиции, если для <paramref name="removalType"/> = <see cref="Data.Orders.WriteoffType.User"/>, в остальных случаях этот параметр будет проигнорирован.</param>
    [PublicAPI]
    public static WriteoffOptions Auto([NotNull] IRemovalType removalType, IUser defaultWriteoffUser = null)
    {
      if (removalType == null)
        throw new ArgumentNullException(nameof(removalType));      
     
      if (removalType.WriteoffType.Equals(Orders.WriteoffType.User))
      {
        if (defaultWriteoffUser == null)
        {
          throw new ConstraintViolationException("Removal type “{0}” has only available write-off type “{1}”, " +
                                               "which has no required user.", removalType.Name, Orders.WriteoffType.User);
        }
        if (!defaultWriteoffUser.IsSessionOpen)
        {
          throw new ConstraintViolationException("Selected user “{0}” doesn't have open personal session.",
                                              defaultWriteoffUser.Name);
        }
      }
      return new WriteoffOptions(removalType, Type.Auto, defaultWriteoffUser);
    }

    /// <summary>
    /// Создает объект опций списания с типом алгоритма списания <see cref="Type.WithoutWriteoff"/>. В этом случае все товары будут списаны без учета <paramref name="removalType"/> - без цены. Метод требует, чтобы переданный тип списания позволял это сделать, в противном случае будет сгенерировано исключение.
    /// </summary>
    /// <param name="removalType">Укажите тип удаления товара.</param>
    [PublicAPI]
    public static WriteoffOptions WithoutWriteoff([NotNull] IRemovalType removalType)
    {
      if (removalType == null)
        throw new ArgumentNullException(nameof(removalType));
      if (!removalType.WriteoffType.Equals(Orders.WriteoffType.None))
        throw new ConstraintViolationException("Removal type “{0}” doesn't allow such write-off type “{1}”.", removalType.Name,
                                      Type.WithoutWriteoff);
      return new WriteoffOptions(removalType, Type.WithoutWriteoff, null);
    }

    /// <summary>
    /// Создает объект опций списания с типом алгоритма списания <see cref="Type.WriteoffToCafe"/>. В этом случае все товары будут списаны на счет кафе, смена кафе-закрытия будет указана как пользователь-списавший в соответствующих транзакциях. Метод требует, чтобы переданный тип списания позволял это сделать, в противном случае будет сгенерировано исключение.
    /// </summary>
    /// <param name="removalType">Укажите тип удаления товара.</param>
    [PublicAPI]
    public static WriteoffOptions WriteoffToCafe([NotNull] IRemovalType removalType)
    {
      if (removalType == null)
        throw new ArgumentNullException(nameof(removalType));
      if (!removalType.WriteoffType.HasFlag(Orders.WriteoffType.Cafe))
        throw new ConstraintViolationException("Removal type “{0}” doesn't allow such write-off type “{1}”.", removalType.Name,
                                      Type.WriteoffToCafe);
      return new WriteoffOptions(removalType, Type.WriteoffToCafe, null);
    }

    /// <summary>
    /// Создает объект опций списания с типом алгоритма списания <see cref="Type.WriteoffToWaiter"/>. В этом случае все товары будут списаны на счет официанта, которому назначено блюдо. Метод требует, чтобы переданный тип списания позволял это сделать, в противном случае будет сгенерировано исключение.
    /// </summary>
    ///<param name="removalType">Укажите тип удаления товара.</param>
    [PublicAPI]
    public static WriteoffOptions WriteoffToWaiter([NotNull] IRemovalType removalType)
    {
      if (removalType == null)
        throw new ArgumentNullException(nameof(removalType));
      if (!removalType.WriteoffType.HasFlag(Orders.WriteoffType.Waiter))
        throw new ConstraintViolationException("Removal type “{0}” doesn't allow such write-off type “{1}”.", removalType.Name,
                                      Type.WriteoffToWaiter);
      return new WriteoffOptions(removalType, Type.WriteoffToWaiter, null);
    }

    /// <summary>
    /// Создает объект опций списания с типом алгоритма списания <see cref="Type.WriteoffToUser"/>. В этом случае все товары будут списаны на счет, переданного пользователя, независимо от <paramref name="removalType"/>. Метод требует, чтобы переданный тип списания позволял это сделать, в противном случае будет сгенерировано исключение.
    /// </summary>
    /// <param name="removalType">Укажите тип удаления товара.</param>
    /// <param name="writeoffUser">Укажите пользователя, на чей счет будет списана стоимость позиций независимо от их способа списания, если ранее было указано, что такое возможно. Нельзя передавать null или не открытого пользователя.</param>
    [PublicAPI]
    public static WriteoffOptions WriteoffToUser([NotNull] IRemovalType removalType, [NotNull] IUser writeoffUser)
    {
      if (removalType == null)
        throw new ArgumentNullException(nameof(removalType));
      if (writeoffUser == null)
        throw new ArgumentNullException(nameof(writeoffUser));
      if (!writeoffUser.IsSessionOpen)
      {
        throw new ConstraintViolationException("Selected user “{0}” doesn't have open personal session.",
                                              writeoffUser.Name);
      }
      if (!removalType.WriteoffType.HasFlag(Orders.WriteoffType.User))
        throw new ConstraintViolationException("Removal type “{0}” doesn't allow such write-off type “{1}”.", removalType.Name,
                                      Type.WriteoffToUser);
      return new WriteoffOptions(removalType, Type.WriteoffToUser, writeoffUser);
    }

    #endregion
  }
}
