/*
 * Describes a correction document for the older fiscal format as a flat set of payment sums,
 * basis-document data, taxation and settlement details, and per-rate VAT entries. It extends the
 * shared task base, which receives the id and cashier values, while this constructor itself stores
 * only the two settlement strings. Every other field starts at its default: zero sums, null
 * strings, a null list, null taxation and the zero member of each enum. Those fields must be
 * filled through setters before the task is used. No value is computed or checked here; the object
 * only carries what the caller sets.
 */
using System;
using System.Collections.Generic;

using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Device.Results;

namespace Brarovo.Front.Api.Data.Device.Tasks
{
  /// <summary>
  /// Данные задания на фискализацию для формата ФФД 1.0
  /// </summary>
  /// <since>API_V8</since>
  [Serializable]
  public class Ffd10CorrectionTask : CashRegisterTask
  {
    /// <summary>
    /// Non-nullable enum fields, so an untouched task carries each enum's zero member rather than
    /// an explicit absence, and a consumer cannot tell "not chosen" from that member.
    /// </summary>
    private CorrectionDocumentType documentType;
    private CorrectionReason correctionReason;
    /// <summary>
    /// The five payment sums are independent stored values. Nothing derives one from another or
    /// totals them, so CashSum 300 and NonCashSum 200 stay as given, and any total of 500 must be
    /// computed by the consumer.
    /// </summary>
    private decimal cashSum;
    private decimal nonCashSum;
    private decimal prepaymentSum;
    private decimal creditSum;
    private decimal considerationSum;
    /// <summary>
    /// The basis document's date and number are plain strings, so no date format or range is parsed
    /// or enforced here; whatever text the caller sets is carried as is.
    /// </summary>
    private string documentDateTime;
    private string documentNumber;
    /// <summary>
    /// Nullable, so an unset taxation system stays null instead of falling back to the enum's zero
    /// member.
    /// </summary>
    private TaxationSystem? taxationSystem;
    private string settlementAddress;
    private string settlementPlace;
    /// <summary>
    /// Not created by the constructor, so it is null until a list is assigned; consumers iterating
    /// it must handle null as well as an empty list.
    /// </summary>
    private List<CashRegisterVatData> vatSum;

    /// <summary>
    /// Тип документа коррекции
    /// </summary>
    /// <since>API_V8</since>
    public CorrectionDocumentType DocumentType
    {
      get { return documentType; }
      set { documentType = value; }
    }

    /// <summary>
    /// Причина коррекции
    /// </summary>
    /// <since>API_V8</since>
    public CorrectionReason CorrectionReason
    {
      get { return correctionReason; }
      set { correctionReason = value; }
    }

    /// <summary>
    /// Сумма платежа (расчета) тегом 1031. 
    /// Сумма расчета наличными. 
    /// Реквизит Сумма по чеку наличными (тег – 1081) входит в состав реквизита Сумма расчета (тег – 1020)
    /// </summary>
    /// <since>API_V8</since>
    public decimal CashSum
    {
      get { return cashSum; }
      set { cashSum = value; }
    }

    /// <summary>
    /// Сумма платежа (расчета) тегом 1081.
    /// Сумма расчета электронными. 
    /// Реквизит Сумма по чеку электронными (тег – 1081) входит в состав реквизита Сумма расчета (тег – 1020)
    /// </summary>
    /// <since>API_V8</since>
    public decimal NonCashSum
    {
      get { return nonCashSum; }
      set { nonCashSum = value; }
    }

    /// <summary>
    /// Сумма платежа (расчета) тегом 1215
    /// Сумма расчета предоплатой (зачетом аванса и (или) предыдущих платежей). 
    /// Реквизит Сумма по чеку предоплатой (зачетом аванса и (или) предыдущих платежей) (тег – 1215) входит в состав реквизита Сумма расчета (тег – 1020)
    /// </summary>
    /// <since>API_V8</since>
    public decimal PrepaymentSum
    {
      get { return prepaymentSum; }
      set { prepaymentSum = value; }
    }

    /// <summary>
    /// Сумма платежа (расчета) тегом 1216
    /// Сумма расчета постоплатой (в кредит). 
    /// Реквизит Сумма по чеку постоплатой (кредит) (тег – 1216) входит в состав реквизита Сумма расчета (тег – 1020)
    /// </summary>
    /// <since>API_V8</since>
    public decimal CreditSum
    {
      get { return creditSum; }
      set { creditSum = value; }
    }

    /// <summary>
    /// Сумма платежа (расчета) тегом 1217
    /// Сумма расчета встречным предоставлением. 
    /// Реквизит Сумма по чеку встречным предоставлением (тег – 1217) входит в состав реквизита Сумма расчета (тег – 1020)
    /// </summary>
    /// <since>API_V8</since>
    public decimal ConsiderationSum
    {
      get { return considerationSum; }
      set { considerationSum = value; }
    }

    /// <summary>
    /// Дата документа, основания для коррекции (если коррекция). 
    /// Дата совершения корректируемого расчета, указанная в предписании налогового органа. 
    /// Реквизит Дата документа (тег – 1178) ОПЕРАЦИОННОГО реквизита чека коррекции
    /// </summary>
    /// <since>API_V8</since>
    public string DocumentDateTime
    {
      get { return documentDateTime; }
      set { documentDateTime = value; }
    }

    /// <summary>
    /// №, дата документа, основания для коррекции (если коррекция). Номер документа основания для коррекции. Реквизит Номер документа, основания для коррекции (тег – 1179) ОПЕРАЦИОННОГО реквизита чека коррекции
    /// </summary>
    /// <since>API_V8</since>
    public string DocumentNumber
    {
      get { return documentNumber; }
      set { documentNumber = value; }
    }

    /// <summary>
    /// Тэг налогообложения (TAG 1055)
    /// Если не указано, передается в настройках кассы
    /// </summary>
    /// <since>API_V8</since>
    public TaxationSystem? TaxationSystem
    {
      get { return taxationSystem; }
      set { taxationSystem = value; }
    }

    /// <summary>
    /// Местор расчетов (место проведения расчетов с покупателем (клиентом)). 
    /// Заполняется в том случае, если не указана фискальная информация по ресторану (FfdFiscalInformation), 
    /// иначе данный реквизит не заполняется, т.к. берется из данных фискальной информации по ресторану. 
    /// Реквизит Место расчетов (тег – 1187) составного реквизита Расширенный реквизит пользователя (тег – 1084) ОПЕРАЦИОННОГО реквизита чека
    /// </summary>
    /// <since>API_V8</since>
    public string SettlementAddress
    {
      get { return settlementAddress; }
      set { settlementAddress = value; }
    }

    /// <summary>
    /// Адрес расчетов (адрес, по которому фактически производятся расчеты с покупателем (клиентом)). 
    /// Заполняется в том случае, если не указана фискальная информация по ресторану (FfdFiscalInformation), 
    /// иначе данный реквизит не заполняется, т.к. берется из данных фискальной информации по ресторану. 
    /// Реквизит Адрес расчетов (тег – 1009) ОПЕРАЦИОННОГО реквизита чека
    /// </summary>
    /// <since>API_V8</since>
    public string SettlementPlace
    {
      get { return settlementPlace; }
      set { settlementPlace = value; }
    }

    /// <summary>
    /// Ставки НДС. Сумма расчета по каждой ставке НДС. Реквизит Сумма расчета по ставке НДС (21 процент) (тег – тег 1102), 
    /// Реквизит сумма расчета по ставке НДС (20 процент) (тег – тег 1103), Реквизит Сумма расчета по ставке НДС (10 процент) 
    /// (тег – тег 1104), Реквизит Сумма расчета по ставке НДС (сумма по НДС чека по расч. ставке 0 процент) (тег – тег 1105), 
    /// Реквизит Сумма расчета по ставке НДС (сумма по НДС чека без НДС) (тег – тег 1106) ОПЕРАЦИОННОГО реквизита
    /// </summary>
    /// <since>API_V8</since>
    public List<CashRegisterVatData> VatSum
    {
      get { return vatSum; }
      set { vatSum = value; }
    }

    /// <since>API_V8</since>
    public Ffd10CorrectionTask(string settlementAddress, string settlementPlace, Guid? id, string cashierName, Guid cashierId, string cashierTaxpayerId)
       
      : base(id, cashierName, cashierId, cashierTaxpayerId)
    {
      // Only the settlement strings are assigned here. The base call has already stored the id and
      // cashier values, and all correction fields keep their defaults.
      this.settlementAddress = settlementAddress;
      this.settlementPlace   = settlementPlace;
    }
  }
}
