using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Security;

namespace Brarovo.Front.Api
{
  /// <summary>
  /// Provides additional extension methods for arguments of common CRUD-like operations.
  /// </summary>
  public static class OperationArgumentExtensions
  {
    /// <summary>
    /// Returns the address of the terminal, if any.
    /// </summary>
    [CanBeNull]
    public static string TryGetTerminalAddress(
      [NotNull] this ITerminal terminal)
    {
      return PluginContext.Operations.TryGetTerminalAddress(terminal);
    }

    /// <summary>
    /// Returns order external data by the key.<br/>
    /// null if the value doesn't exist.
    /// </summary>
    [CanBeNull]
    public static string TryGetOrderExternalDataByKey(
      [NotNull] this IOrder order,
      [NotNull] string key)
    {
      return PluginContext.Operations.TryGetOrderExternalDataByKey(order, key);
    }

    /// <summary>
    /// Returns all order external data entries.
    /// </summary>
    [NotNull]
    public static IReadOnlyDictionary<string, string> GetOrderAllExternalData(
      [NotNull] this IOrder order,
      bool publicDataOnly)
    {
      return PluginContext.Operations.GetOrderAllExternalData(order, publicDataOnly);
    }

    /// <summary>
    /// Returns all simple modifiers that could be applied to the product, linked with the price category,
    /// if needed.
    /// If a given price category has links with some modifiers - only they are returned.
    /// </summary>
    [NotNull]
    public static IReadOnlyList<ISimpleModifier> GetSimpleModifiers(
      [NotNull] this IProduct product,
      [CanBeNull] IPriceCategory priceCategory)
    {
      return PluginContext.Operations.GetSimpleModifiers(product, priceCategory);
    }

    /// <summary>
    /// Returns all group modifiers that could be applied to the product, linked with the price category, if needed.
    /// If a given price category has links with some modifiers - only they are returned.
    /// </summary>
    [NotNull]
    public static IReadOnlyList<IGroupModifier> GetGroupModifiers(
      [NotNull] this IProduct product,
      [CanBeNull] IPriceCategory priceCategory)
    {
      return PluginContext.Operations.GetGroupModifiers(product, priceCategory);
    }

    /// <summary>
    /// Returns all simple modifiers that could be applied to every item.
    /// </summary>
    [NotNull]
    public static IReadOnlyList<ISimpleModifier> GetCommonSimpleModifiers(
      [NotNull] this ICompoundItemTemplate compoundItemTemplate,
      [CanBeNull] IPriceCategory priceCategory)
    {
      return PluginContext.Operations.GetCommonSimpleModifiers(compoundItemTemplate, priceCategory);
    }

    /// <summary>
    /// Returns all group modifiers that could be applied to every item.
    /// </summary>
    [NotNull]
    public static IReadOnlyList<IGroupModifier> GetCommonGroupModifiers(
      [NotNull] this ICompoundItemTemplate compoundItemTemplate,
      [CanBeNull] IPriceCategory priceCategory)
    {
      return PluginContext.Operations.GetCommonGroupModifiers(compoundItemTemplate, priceCategory);
    }

    /// <summary>
    /// Returns all simple modifiers that could be applied to some items.
    /// </summary>
    [NotNull]
    public static IReadOnlyList<ISimpleModifier> GetSplittableSimpleModifiers(
      [NotNull] this ICompoundItemTemplate compoundItemTemplate,
      [CanBeNull] IPriceCategory priceCategory)
    {
      return PluginContext.Operations.GetSplittableSimpleModifiers(compoundItemTemplate, priceCategory);
    }

    /// <summary>
    /// Returns all group modifiers that could be applied to some items.
    /// </summary>
    [NotNull]
    public static IReadOnlyList<IGroupModifier> GetSplittableGroupModifiers(
      [NotNull] this ICompoundItemTemplate compoundItemTemplate,
      [CanBeNull] IPriceCategory priceCategory)
    {
      return PluginContext.Operations.GetSplittableGroupModifiers(compoundItemTemplate, priceCategory);
    }

    /// <summary>
    /// Returns the menu image bytes of the product for the current terminal.<br/>
    /// null if the image doesn't exist or hasn't been initialized yet.
    /// </summary>
    [CanBeNull]
    public static byte[] TryGetProductMenuImage(
      [NotNull] this IProduct product)
    {
      return PluginContext.Operations.TryGetProductMenuImage(product);
    }

    /// <summary>
    /// Returns the menu image bytes of the product group for the current terminal.<br/>
    /// null if the image doesn't exist or hasn't been initialized yet.
    /// </summary>
    [CanBeNull]
    public static byte[] TryGetProductGroupMenuImage(
      [NotNull] this IProductGroup productGroup)
    {
      return PluginContext.Operations.TryGetProductGroupMenuImage(productGroup);
    }

    /// <summary>
    /// Returns the collection of non-machine roles of the user.
    /// </summary>
    public static IReadOnlyList<IRole> GetUserRoles(
      [NotNull] this IUser user)
    {
      return PluginContext.Operations.GetUserRoles(user);
    }

    /// <summary>
    /// Returns all external data items of the order auxiliary dishes.
    /// </summary>
    [NotNull]
    public static IReadOnlyDictionary<string, string> GetKitchenOrderItemAllExternalData(
      [NotNull] this IKitchenOrder order,
      Guid baseOrderItemId,
      bool publicDataOnly)
    {
      return PluginContext.Operations.GetKitchenOrderItemAllExternalData(order, baseOrderItemId, publicDataOnly);
    }

    /// <summary>
    /// Returns all order external data entries.
    /// </summary>
    [NotNull]
    public static IReadOnlyDictionary<string, string> GetKitchenOrderAllExternalData(
      [NotNull] this IKitchenOrder order,
      bool publicDataOnly)
    {
      return PluginContext.Operations.GetKitchenOrderAllExternalData(order, publicDataOnly);
    }
  }
}
