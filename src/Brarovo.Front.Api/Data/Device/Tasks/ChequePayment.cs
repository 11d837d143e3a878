/*
 * Records one payment line of a receipt: a name, an amount, a register zone id, a default-card
 * flag and a comment. All are set by the constructor and can be changed later through plain
 * setters. The cheque task holds lists of these for cash and card payments.
 */
using System;

namespace Brarovo.Front.Api.Data.Device.Tasks
{
  /// <summary>
  /// Данные о платеже в чеке
  /// </summary>
  /// <since>API_V9</since>
  [Serializable]
  public class ChequePayment
  {
    /// <since>API_V8</since>
    private string name;
    /// <since>API_V8</since>
    private decimal sum;
    /// <since>API_V9</since>
    private string paymentRegisterId;
    /// <since>API_V9</since>
    private bool isDefaultNonCash;
    /// <since>API_V9</since>
    private string comment;

    /// <summary>
    /// Название оплаты
    /// </summary>
    /// <since>API_V8</since>
    public string Name
    {
      get { return name; }
      set { name = value; }
    }

    /// <summary>
    /// Сумма оплаты
    /// </summary>
    /// <since>API_V8</since>
    public decimal Sum
    {
      // Sum is not checked for sign or scale, so zero or negative amounts are stored as given;
      // this class computes no totals.
      get { return sum; }
      set { sum = value; }
    }

    /// <summary>
    /// ID зоны регистрации для кассы Premier
    /// </summary>
    /// <since>API_V9</since>
    public string PaymentRegisterId
    {
      get { return paymentRegisterId; }
      set { paymentRegisterId = value; }
    }

    /// <summary>
    /// Тип платежа является типом по умолчанию для эквайринга по картам
    /// </summary>
    /// <since>API_V9</since>
    public bool IsDefaultNonCash
    {
        // Only a flag; nothing here ensures that at most one payment in a list has it set.
        get { return isDefaultNonCash; }
        set { isDefaultNonCash = value; }
    }

    /// <summary>
    /// Комментарий для платежа
    /// </summary>
    /// <since>API_V9</since>
    public string Comment
    {
        get { return comment; }
        set { comment = value; }
    }

    /// <since>API_V8</since>
    public ChequePayment(string name, decimal sum, string paymentRegisterId, bool isDefaultNonCash, string comment)
    {
      this.name = name;
      this.sum  = sum;
      this.paymentRegisterId = paymentRegisterId;
      this.isDefaultNonCash = isDefaultNonCash;
      this.comment = comment;
    }
  }
}
