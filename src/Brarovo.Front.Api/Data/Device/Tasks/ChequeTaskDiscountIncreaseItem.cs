/*
 * Describes one discount or markup by name, percent, sum and card number, all set by the
 * constructor. The same shape serves both kinds, and no field says which of the two an instance
 * is.
 */
using System;

namespace Brarovo.Front.Api.Data.Device.Tasks
{
  /// <summary>
  /// Полная информация о скидке/наценке
  /// </summary>
  /// <since>API_V9</since>
  [Serializable]
  public class ChequeTaskDiscountIncreaseItem
  {
    /// <summary>
    /// Название скидки/наценки
    /// </summary>
    /// <since>API_V9</since>
    private string name;

    /// <summary>
    /// Процент скидки/наценки
    /// </summary>
    /// <since>API_V9</since>
    private decimal percent;

    /// <summary>
    /// Сумма скидки/наценки
    /// </summary>
    /// <since>API_V9</since>
    private decimal sum;

    /// <summary>
    /// Номер карты, по которой сделана скидка/наценка
    /// </summary>
    /// <since>API_V9</since>
    private string cardNumber;

    /// <summary>
    /// Название скидки/наценки
    /// </summary>
    /// <since>API_V9</since>
    public string Name
    {
      get { return name; }
      set { name = value; }
    }

    /// <summary>
    /// Процент скидки/наценки
    /// </summary>
    /// <since>API_V9</since>
    public decimal Percent
    {
      // Percent and Sum are independent: a 10 percent item on a 500 base does not get a Sum of 50
      // here; the caller must pass it.
      get { return percent; }
      set { percent = value; }
    }

    /// <summary>
    /// Сумма скидки/наценки
    /// </summary>
    /// <since>API_V9</since>
    public decimal Sum
    {
      get { return sum; }
      set { sum = value; }
    }

    /// <summary>
    /// Номер карты, по которой сделана скидка/наценка
    /// </summary>
    /// <since>API_V9</since>
    public string CardNumber
    {
      get { return cardNumber; }
      set { cardNumber = value; }
    }

    /// <since>API_V9</since>
    public ChequeTaskDiscountIncreaseItem(string name, decimal percent, decimal sum, string cardNumber)
    {
      // percent and sum are adjacent decimals, so swapping them compiles; the card number is
      // stored as given, null included.
      this.name = name;
      this.percent = percent;
      this.sum = sum;
      this.cardNumber = cardNumber;
    }
  }
}
