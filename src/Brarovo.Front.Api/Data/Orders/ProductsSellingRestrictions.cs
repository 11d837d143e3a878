namespace Brarovo.Front.Api.Data.Orders 
{
  using System;
  using System.Collections.Generic;

  using Attributes.JetBrains;

  using Assortment;
  
  /// <summary>
  /// Results of checking possibility to sell products. 
  /// Property <see cref="CheckResult"/> describes result, <see cref="ProductsExceedRemainingAmounts"/> lists products that cannot be sold in given 
  /// amounts because of remaining amounts.
  /// </summary>
  /// <seealso cref="IStoreService.CheckForProductsSellingRestrictions"/>
  [Serializable]
  public sealed class ProductsSellingRestrictions
  {
    private readonly ProductsSellingPossibility checkResult;
    private readonly Dictionary<ProductAndSize, decimal> productsExceedRemainingAmounts;

    /// <summary>
    /// Result of checking.
    /// </summary>
    [PublicAPI]
    public ProductsSellingPossibility CheckResult
    {
      get { return checkResult; }
    }

    /// <summary>
    /// List of products that exceed remaining.
    /// </summary>
    /// <remarks>
    /// Always empty when <see cref="CheckResult"/> is <see cref="ProductsSellingPossibility.NoRemainings"/>.
    /// Must be ignored when <see cref="CheckResult"/> is <see cref="ProductsSellingPossibility.BlockedByRemaining"/>.
    /// </remarks>
    [PublicAPI]
    public Dictionary<ProductAndSize, decimal> ProductsExceedRemainingAmounts
    {
      get { return productsExceedRemainingAmounts; }
    }

    /// <param name="checkResult">Result of checking.</param>
    /// <param name="productsExceedRemainingAmounts">List of products that exceed remaining.</param>
    public ProductsSellingRestrictions(ProductsSellingPossibility checkResult,
                                       Dictionary<ProductAndSize, decimal> productsExceedRemainingAmounts)
    {
      this.checkResult = checkResult;
      this.productsExceedRemainingAmounts = productsExceedRemainingAmounts;
    }

    /// <summary>
    /// Минимальное количество товара с учетом погрешности вычислений, но только до нескольких знаков после запятой
    /// </summary>
    [PublicAPI]
    public static readonly decimal MinimumItemAmount = 0.001m;

    /// <summary>
    /// Максимально возможное количество товара, которое можно оформить в одной позиции, состоящей из простых продуктов
    /// </summary>
    [PublicAPI]
    public static readonly decimal MaximumItemAmount = 999.999m;
  }
}
