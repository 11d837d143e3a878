/*
 * Holds the id and cashier values shared by every register task in this document. The correction,
 * bill and cheque tasks pass these four values up through their constructors to this one, which
 * stores them unchanged. The id is nullable, so a task can exist without one. The cashier id is a
 * plain Guid, so it always holds some value, which may be Guid.Empty.
 */
using System;

using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Payments;

namespace Brarovo.Front.Api.Data.Device.Tasks
{
  /// <since>API_V8</since>
  [Serializable]
  public class CashRegisterTask
  {
    /// <summary>
    /// Nullable so that a task can be built before any id is assigned; nothing here generates an id
    /// or enforces the length rule stated on the property.
    /// </summary>
    private Guid? id;

    private string cashierName;

    private Guid cashierId;

    private string cashierTaxpayerId;

    /// <summary>
    /// Id, сгенерированный для задания, используемый для создания уникального EntId для коррекции фискального документа, дополнительно необходимо проверить что его длина должна быть не больше 25 символов
    /// </summary>
    /// <since>API_V9</since>
    public Guid? Id
    {
      get { return id; }
      set { id = value; }
    }

    /// <summary>
    /// ФИО кассира. Параметры регистрации кассира. Реквизит Параметры регистрации кассира(тег – 1021) ОПЕРАЦИОННОГО реквизита 
    /// </summary>
    /// <since>API_V8</since>
    public string CashierName
    {
      get { return cashierName; }
      set { cashierName = value; }
    }

    /// <summary>
    /// Id кассира. ИНН кассира, продавца. Реквизит Параметры регистрации кассира (тег – 1203) ОПЕРАЦИОННОГО реквизита 
    /// </summary>
    /// <since>API_V8</since>
    public Guid CashierId
    {
      get { return cashierId; }
      set { cashierId = value; }
    }

    /// <summary>
    /// ИНН кассира, продавца. Параметры регистрации кассира (тег – 1203) ОПЕРАЦИОННОГО реквизита 
    /// </summary>
    /// <since>API_V8</since>
    public string CashierTaxpayerId
    {
      get { return cashierTaxpayerId; }
      set { cashierTaxpayerId = value; }
    }

    /// <since>API_V8</since>
    public CashRegisterTask(Guid? id, string cashierName, Guid cashierId, string cashierTaxpayerId)
    {
      this.id               = id;
      this.cashierName      = cashierName;
      this.cashierId        = cashierId;
      this.cashierTaxpayerId = cashierTaxpayerId;
    }
  }
}
