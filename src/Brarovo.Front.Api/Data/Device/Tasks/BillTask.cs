/*
 * Carries the data for fiscalising one receipt: refund and cancellation flags, sold items,
 * whole-receipt discount and markup, result and prepayment sums, order and table references, print
 * options, text documents printed before and after, and extra fiscal tags. The constructor takes
 * every field except the fiscal tags, passes the id and cashier values to the shared task base,
 * and stores the rest unchanged. The cheque task and its correction subclass both forward all of
 * these values positionally. Any change to this parameter list therefore ripples into both derived
 * constructors.
 */
using System;
using System.Collections.Generic;

using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Payments;
using Brarovo.Front.Api.Data.Print;

namespace Brarovo.Front.Api.Data.Device.Tasks
{
  /// <summary>
  /// Данные задания на фискализацию чека
  /// </summary>
  /// <since>API_V8</since>
  [Serializable]
  public class BillTask : CashRegisterTask
  {
    /// <summary>
    /// Чек возврата
    /// </summary>
    /// <since>API_V8</since>
    private bool isRefund;

    /// <summary>
    /// Тип чека аннулирования
    /// </summary>
    /// <since>API_V8</since>
    private bool isCancellation;


    /// <summary>
    /// Stored by reference as passed in. The task neither copies the list nor replaces null with an
    /// empty list, so a caller that later edits the list also changes this task's items.
    /// </summary>
    private List<ChequeSale> sales;

    /// <summary>
    /// № операции аннулируемого чека прихода
    /// </summary>
    /// <since>API_V8</since>
    private int cancellingSaleNumber;

    /// <summary>
    /// Процент скидки по всему чеку
    /// </summary>
    /// <since>API_V8</since>
    private decimal? discountPercent;

    /// <summary>
    /// Процент наценки по всему чеку
    /// </summary>
    /// <since>API_V8</since>
    private decimal? increasePercent;

    /// <summary>
    /// Сумма расчета
    /// </summary>
    /// <since>API_V8</since>
    private decimal resultSum;

    /// <summary>
    /// Сумма скидки на чек
    /// </summary>
    /// <since>API_V8</since>
    private decimal? discountSum;

    /// <summary>
    /// Сумма наценки на чек
    /// </summary>
    /// <since>API_V8</since>
    private decimal? increaseSum;

    /// <summary>
    /// Сумма предоплатой
    /// </summary>
    /// <since>API_V8</since>
    private decimal prepaymentSum;

    /// <summary>
    /// Номер локального стола соответствующего заказу
    /// </summary>
    /// <since>API_V8</since>
    private string tableNumberLocalized;

    /// <summary>
    /// Id заказа
    /// </summary>
    /// <since>API_V8</since>
    private Guid orderId;

    /// <summary>
    /// Номер заказа
    /// </summary>
    /// <since>API_V8</since>
    private int orderNumber;

    /// <summary>
    /// Реальный номер стола соответствующего заказу
    /// </summary>
    /// <since>API_V8</since>
    private int tableNumber;

    /// <summary>
    /// Печатать НДС
    /// </summary>
    /// <since>API_V8</since>
    private bool printVat;

    /// <summary>
    /// Печатать номер блюда
    /// </summary>
    /// <since>API_V8</since>
    private bool printArticle;

    /// <summary>
    /// Печатный документ с дополнительным текстом после чека
    /// </summary>
    /// <since>API_V8</since>
    private Document textAfterCheque;

    /// <summary>
    /// Печатный документ с дополнительным текстом перед чеком
    /// </summary>
    /// <since>API_V8</since>
    private Document textBeforeCheque;

    /// <summary>
    /// Список дополнительных фискальных тегов к чеку
    /// </summary>
    /// <since>API_V9</since>
    private List<FiscalTag> fiscalTags;

    /// <summary>
    /// Чек возврата
    /// </summary>
    /// <since>API_V8</since>
    public bool IsRefund
    {
      get { return isRefund; }
      set { isRefund = value; }
    }

    /// <summary>
    /// Тип чека аннулирования
    /// </summary>
    /// <since>API_V8</since>
    public bool IsCancellation
    {
      // The refund and cancellation flags are separate booleans, so nothing here stops both from
      // being true at once; which combinations are acceptable is decided by whoever consumes the
      // task.
      get { return isCancellation; }
      set { isCancellation = value; }
    }

    /// <summary>
    /// Информация о проданных позициях
    /// </summary>
    /// <since>API_V8</since>
    public List<ChequeSale> Sales
    {
      get { return sales; }
      set { sales = value; }
    }

    /// <summary>
    /// № операции аннулируемого чека прихода
    /// </summary>
    /// <since>API_V8</since>
    public int CancellingSaleNumber
    {
      // A plain int, so a receipt that cancels nothing still carries a number, usually 0. Unlike
      // the nullable discount fields, this field cannot signal absence.
      get { return cancellingSaleNumber; }
      set { cancellingSaleNumber = value; }
    }

    /// <summary>
    /// Процент скидки по всему чеку.
    /// null, если нет скидки
    /// </summary>
    /// <since>API_V8</since>
    public decimal? DiscountPercent
    {
      // The percent and sum forms of discount and markup are stored side by side with no link.
      // Setting DiscountPercent to 10 on a 500 receipt does not fill DiscountSum with 50, and
      // nothing checks that the two agree.
      get { return discountPercent; }
      set { discountPercent = value; }
    }

    /// <summary>
    /// Процент наценки по всему чеку.
    /// null, если нет наценки
    /// </summary>
    /// <since>API_V8</since>
    public decimal? IncreasePercent
    {
      get { return increasePercent; }
      set { increasePercent = value; }
    }

    /// <summary>
    /// Итоговая сумма в рублях (расчета)
    /// </summary>
    /// <since>API_V8</since>
    public decimal ResultSum
    {
      // ResultSum is neither derived from Sales nor checked against it; a receipt with two items
      // at 100 and a ResultSum of 150 is stored exactly as given.
      get { return resultSum; }
      set { resultSum = value; }
    }

    /// <summary>
    /// Сумма скидки на чек.
    /// null, если не задана.
    /// </summary>
    /// <since>API_V8</since>
    public decimal? DiscountSum
    {
      get { return discountSum; }
      set { discountSum = value; }
    }

    /// <summary>
    /// Сумма наценки на чек.
    /// null, если не задана.
    /// </summary>
    /// <since>API_V8</since>
    public decimal? IncreaseSum
    {
      get { return increaseSum; }
      set { increaseSum = value; }
    }

    /// <summary>
    /// Сумма предоплатой (зачетом аванса и(или) предыдущих платежей)
    /// </summary>
    /// <since>API_V8</since>
    public decimal PrepaymentSum
    {
      get { return prepaymentSum; }
      set { prepaymentSum = value; }
    }

    /// <summary>
    /// Номер локального стола соответствующего заказу
    /// </summary>
    /// <since>API_V8</since>
    public string TableNumberLocalized
    {
      // The localized table label is a string while TableNumber is an int; they are set separately
      // and nothing keeps them consistent.
      get { return tableNumberLocalized; }
      set { tableNumberLocalized = value; }
    }

    /// <summary>
    /// Id заказа, соответствующего чеку
    /// </summary>
    /// <since>API_V8</since>
    public Guid OrderId
    {
      // Non-nullable, so a receipt without an order still carries Guid.Empty rather than null.
      get { return orderId; }
      set { orderId = value; }
    }

    /// <summary>
    /// Номер заказа, соответствующего чеку
    /// </summary>
    /// <since>API_V8</since>
    public int OrderNumber
    {
      get { return orderNumber; }
      set { orderNumber = value; }
    }

    /// <summary>
    /// Реальный номер стола соответствующего заказу
    /// </summary>
    /// <since>API_V8</since>
    public int TableNumber
    {
      get { return tableNumber; }
      set { tableNumber = value; }
    }

    /// <summary>
    /// Печатать НДС
    /// </summary>
    /// <since>API_V8</since>
    public bool PrintVat
    {
      get { return printVat; }
      set { printVat = value; }
    }

    /// <summary>
    /// Печатать номер блюда
    /// </summary>
    /// <since>API_V8</since>
    public bool PrintArticle
    {
      get { return printArticle; }
      set { printArticle = value; }
    }

    /// <summary>
    /// Печатный документ с дополнительным текстом после чека
    /// </summary>
    /// <since>API_V8</since>
    public Document TextAfterCheque
    {
      // Document references are held, not copied, and the constructor accepts null for either text
      // without any check.
      get { return textAfterCheque; }
      set { textAfterCheque = value; }
    }

    /// <summary>
    /// Печатный документ с дополнительным текстом перед чеком
    /// </summary>
    /// <since>API_V8</since>
    public Document TextBeforeCheque
    {
      get { return textBeforeCheque; }
      set { textBeforeCheque = value; }
    }

    /// <summary>
    /// Список дополнительных фискальных тегов к чеку
    /// </summary>
    /// <since>API_V9</since>
    [CanBeNull]
    public List<FiscalTag> FiscalTags
    {
      // Not a constructor parameter, so it stays null until set; the nullability annotation marks
      // null as a legal value that consumers must handle.
      get { return fiscalTags; }
      set { fiscalTags = value; }
    }

    /// <since>API_V8</since>
    public BillTask(
      bool isRefund,
      bool isCancellation,
      List<ChequeSale> sales,
      int cancellingSaleNumber,
      decimal? discountPercent,
      decimal? increasePercent,
      decimal resultSum,
      decimal? discountSum,
      decimal? increaseSum,
      decimal prepaymentSum,
      string tableNumberLocalized,
      Guid orderId,
      int orderNumber,
      int tableNumber,
      bool printVat,
      bool printArticle,
      Document textAfterCheque,
      Document textBeforeCheque,
      Guid? id,
      string cashierName,
      Guid cashierId,
      string cashierTaxpayerId
      )
      : base(id, cashierName, cashierId, cashierTaxpayerId)
    {
      // Each argument is stored in the field of the same name, in declaration order. Neighbouring
      // arguments of the same type, such as isRefund and isCancellation, discountSum and
      // increaseSum, printVat and printArticle, or the two Document texts, can be swapped by a
      // caller without a compile error.
      this.isRefund = isRefund;
      this.isCancellation = isCancellation;
      this.sales = sales;
      this.cancellingSaleNumber = cancellingSaleNumber;
      this.discountPercent = discountPercent;
      this.increasePercent = increasePercent;
      this.resultSum = resultSum;
      this.discountSum = discountSum;
      this.increaseSum = increaseSum;
      this.prepaymentSum = prepaymentSum;
      this.tableNumberLocalized = tableNumberLocalized;
      this.orderId = orderId;
      this.orderNumber = orderNumber;
      this.tableNumber = tableNumber;
      this.printVat = printVat;
      this.printArticle = printArticle;
      this.textAfterCheque = textAfterCheque;
      this.textBeforeCheque = textBeforeCheque;
    }
  }
}
