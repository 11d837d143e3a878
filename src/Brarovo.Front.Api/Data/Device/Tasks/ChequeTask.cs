/*
 * Extends the receipt data with how it was paid and issued: cash and card payment lists, separate
 * cash, card and consideration sums, rounding, the register-assigned number and times,
 * electronic-delivery contacts, taxation, settlement place and customer details. It also carries
 * prepayment ids and several format-specific flags. The constructor forwards all receipt values to
 * the base and itself sets only the cash sum, the two settlement strings and the customer details.
 * Everything else starts at its default (the prepayment ids at an empty list) and is filled through setters. The newer-format correction
 * task derives from this class and reuses this constructor unchanged.
 */
using System;
using System.Collections.Generic;

using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Payments;
using Brarovo.Front.Api.Data.Print;

namespace Brarovo.Front.Api.Data.Device.Tasks
{
  /// <summary>
  /// Параметры задания на печать чека
  /// </summary>
  /// <since>API_V8</since>
  [Serializable]
  public class ChequeTask : BillTask
  {
    /// <summary>
    /// Наличные чека. Сумма расчета наличными (тег – 1031)
    /// </summary>
    /// <since>API_V8</since>
    private decimal cashPayment;

    /// <summary>
    /// Расчет наличными (тег – 1031).
    /// </summary>
    /// <since>API_V8</since>
    private List<ChequePayment> cashPayments;

    /// <summary>
    /// Quasi-кешевые платежи терминалом.
    /// </summary>
    /// <since>API_V8</since>
    private List<ChequePayment> cardPayments;

    /// <summary>
    /// Банковские карты. Сумма расчета электронными средствами (тег – 1081)
    /// </summary>
    /// <since>API_V8</since>
    private decimal creditSum;

    /// <summary>
    /// TAG 1217
    /// </summary>
    /// <since>API_V8</since>
    private decimal considerationSum;

    /// <summary>
    /// Тэг 1098
    /// </summary>
    /// <since>API_V8</since>
    private decimal? roundSum;

    /// <summary>
    /// № заказа, он же № счета. Фискальный номер чека. Реквизит «Фискальный номер чека» (тег – 1042).
    /// Назначается ККТ. В Премоде выдается пользователю как RefNum.
    /// </summary>
    /// <since>API_V8</since>
    private int billNumber;

    /// <summary>
    /// Дата / время расчетной операции, определяемое ККТ. Реквизит «Дата и время» (тег – 1021)
    /// </summary>
    /// <since>API_V8</since>
    private DateTime operationTime;

    /// <summary>
    /// Дата открытия заказа (спец. реквизиты Прем). Для чеков не возвратов Дата заказа (тег – 1178)
    /// </summary>
    /// <since>API_V8</since>
    private DateTime openTime;

    /// <summary>
    /// Признак отправки только электронных экземпляров чеков. Тег (1054) равен 3
    /// </summary>
    /// <since>API_V8</since>
    private bool isOfdElectronicChequeOnly;

    /// <summary>
    /// Телефон покупателя.
    /// Должен быть введен при регистрации кассира или должен быть указан в данных организации покупателя/клиента.
    /// Ни один из этих реквизитов не является обязательным, но без них никакая электронная подпись и отправка электронных чеков работать не будут.
    /// </summary>
    /// <since>API_V8</since>
    private string ofdPhoneNumber;

    /// <summary>
    /// Email покупателя.
    /// Должен быть введен при регистрации кассира или должен быть указан в данных организации покупателя/клиента.
    /// Ни один из этих реквизитов не является обязательным, но без них никакая электронная подпись и отправка электронных чеков работать не будут.
    /// </summary>
    /// <since>API_V8</since>
    private string ofdEmail;

    /// <summary>
    /// Тэг налогообложения (TAG 1055)
    /// Если не указано, передается в настройках кассы
    /// </summary>
    /// <since>API_V8</since>
    private TaxationSystem? taxationSystem;

    /// <summary>
    /// Местор расчетов (место проведения расчетов с покупателем (клиентом)). Реквизит Место расчетов (тег – 1187) составного реквизита Расширенный реквизит пользователя (тег – 1084) ОПЕРАЦИОННОГО реквизита чека
    /// </summary>
    /// <since>API_V8</since>
    private string settlementAddress;

    /// <summary>
    /// Адрес расчетов (адрес, по которому фактически производятся расчеты с покупателем (клиентом)). Реквизит Адрес расчетов (тег – 1009) ОПЕРАЦИОННОГО реквизита чека
    /// </summary>
    /// <since>API_V8</since>
    private string settlementPlace;

    /// <summary>
    /// ФИО или Название организации покупателя
    /// </summary>
    /// <since>API_V8</since>
    private OrganizationDetailsInfo customerDetailsInfo;

    /// <summary>
    /// ID предоплат, учтенных в заказе
    /// </summary>
    /// <since>API_V9</since>
    private List<Guid> prepaymentIds = new List<Guid>();

    /// <summary>
    /// Чек возврата позиции
    /// </summary>
    /// <since>API_V9</since>
    private bool isProductRefund;

    /// <summary>
    /// Дополнительный атрибут в чеке
    /// </summary>
    /// <since>API_V9</since>
    private string additionalChequeAttribute;

    /// <summary>
    /// Пользовательский платёж
    /// Типом платежа 1031/1081 будет задан в случае пробития "Только наличными"/"только картой(безнал)" соответствено, для другого типа платежей будет задан "Безналичный тип платежа"
    /// </summary>
    /// <since>API_V9</since>
    private bool isPaymentTypeFastReplacement;

    /// <summary>
    /// Тип эл. чека, для ФФД 1.05
    /// </summary>
    /// <since>API_V9</since>
    private EInvoiceType eInvoiceType;

    /// <summary>
    /// Флаг необходимости вывода сведений по табличной схеме на печать чека
    /// </summary>
    /// <since>API_V9</since>
    private bool fillAdditionalUserData;

    /// <summary>
    /// Код отдела
    /// </summary>
    /// <since>API_V9</since>
    private string departmentCode;

    /// <summary>
    /// Номер эл. чека, для ФФД 1.05
    /// </summary>
    /// <since>API_V24</since>
    private string eInvoiceNumber;

    /// <summary>
    /// Наличные чека. Сумма расчета наличными (тег – 1031)
    /// </summary>
    /// <since>API_V8</since>
    public decimal CashPayment
    {
      // CashPayment is a single total, while CashPayments lists individual cash entries. They are
      // separate fields and nothing sums the list into the total, so entries of 300 and 200 next
      // to a CashPayment of 400 are stored unchecked.
      get { return cashPayment; }
      set { cashPayment = value; }
    }

    /// <summary>
    /// Расчет наличными (тег – 1031).
    /// </summary>
    /// <since>API_V8</since>
    public List<ChequePayment> CashPayments
    {
      // Not set by the constructor, so it is null until assigned. The getter returns the stored
      // list itself, so edits made through it reach this task directly.
      get { return cashPayments; }
      set { cashPayments = value; }
    }

    /// <summary>
    /// Quasi-кешевые платежи терминалом.
    /// </summary>
    /// <since>API_V8</since>
    public List<ChequePayment> CardPayments
    {
      // Card payments follow the same rules: null until assigned, shared by reference, and not
      // totalled into any sum field.
      get { return cardPayments; }
      set { cardPayments = value; }
    }

    /// <summary>
    /// Банковские карты. Сумма расчета электронными средствами (тег – 1081)
    /// </summary>
    /// <since>API_V8</since>
    public decimal CreditSum
    {
      // A standalone stored amount; nothing ties it to the entries in CardPayments, and setting
      // either one leaves the other unchanged.
      get { return creditSum; }
      set { creditSum = value; }
    }

    /// <summary>
    /// TAG 1217
    /// </summary>
    /// <since>API_V8</since>
    public decimal ConsiderationSum
    {
      // A separate field from the same-named property of the older-format correction task, which
      // is an unrelated class; a change to one does not reach the other.
      get { return considerationSum; }
      set { considerationSum = value; }
    }

    /// <summary>
    /// Сумма округления (Tag 1098). 
    /// null, если округления нет.
    /// </summary>
    /// <since>API_V8</since>
    public decimal? RoundSum
    {
      // Nullable, so "no rounding" is null rather than 0; a consumer that treats null and 0 alike
      // loses that distinction.
      get { return roundSum; }
      set { roundSum = value; }
    }

    /// <summary>
    /// № заказа, он же № счета. Фискальный номер чека. Реквизит «Фискальный номер чека» (тег – 1042).
    /// Назначается ККТ. В Премоде выдается пользователю как RefNum.
    /// </summary>
    /// <since>API_V8</since>
    public int BillNumber
    {
      // Nothing in this class assigns the number, so it reads 0 until some caller writes it
      // through the setter.
      get { return billNumber; }
      set { billNumber = value; }
    }

    /// <summary>
    /// Дата / время расчетной операции, определяемое ККТ. Реквизит «Дата и время» (тег – 1021)
    /// </summary>
    /// <since>API_V8</since>
    public DateTime OperationTime
    {
      // DateTime is a value type, so an unset time reads as DateTime.MinValue rather than null;
      // OpenTime behaves the same way.
      get { return operationTime; }
      set { operationTime = value; }
    }

    /// <summary>
    /// Дата открытия заказа (спец. реквизиты Прем). Для чеков не возвратов Дата заказа (тег – 1178)
    /// </summary>
    /// <since>API_V8</since>
    public DateTime OpenTime
    {
      get { return openTime; }
      // OpenTime and OperationTime are independent; nothing orders them or checks that one comes
      // before the other.
      set { openTime = value; }
    }

    /// <summary>
    /// Признак отправки только электронных экземпляров чеков. Тег (1054) равен 3
    /// </summary>
    /// <since>API_V8</since>
    public bool IsOfdElectronicChequeOnly
    {
      // Defaults to false. It is a separate switch from the phone and email fields, and nothing
      // checks it against them.
      get { return isOfdElectronicChequeOnly; }
      set { isOfdElectronicChequeOnly = value; }
    }

    /// <summary>
    /// Телефон покупателя.
    /// Должен быть введен при регистрации кассира или должен быть указан в данных организации покупателя/клиента.
    /// Ни один из этих реквизитов не является обязательным, но без них никакая электронная подпись и отправка электронных чеков работать не будут.
    /// </summary>
    /// <since>API_V8</since>
    public string OfdPhoneNumber
    {
      // Phone and email are free strings with no format check; either or both may be null.
      get { return ofdPhoneNumber; }
      set { ofdPhoneNumber = value; }
    }

    /// <summary>
    /// Email покупателя.
    /// Должен быть введен при регистрации кассира или должен быть указан в данных организации покупателя/клиента.
    /// Ни один из этих реквизитов не является обязательным, но без них никакая электронная подпись и отправка электронных чеков работать не будут.
    /// </summary>
    /// <since>API_V8</since>
    public string OfdEmail
    {
      get { return ofdEmail; }
      set { ofdEmail = value; }
    }

    /// <summary>
    /// Тэг налогообложения (TAG 1055)
    /// Если не указано, передается в настройках кассы
    /// </summary>
    /// <since>API_V8</since>
    public TaxationSystem? TaxationSystem
    {
      // Nullable, so an unset system stays null instead of the enum's zero member.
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
      // The constructor stores both settlement strings. Because both parameters are strings,
      // swapping the address and place arguments still compiles.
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
      // Neither string is trimmed or validated, so an empty string and null both pass through
      // unchanged.
      set { settlementPlace = value; }
    }

    /// <summary>
    /// ФИО или Название организации покупателя
    /// </summary>
    /// <since>API_V8</since>
    public OrganizationDetailsInfo CustomerDetailsInfo
    {
      // Held by reference and stored as the constructor received it, null included.
      get { return customerDetailsInfo; }
      set { customerDetailsInfo = value; }
    }

    /// <summary>
    /// ID предоплат, учтенных в заказе
    /// </summary>
    /// <since>API_V9</since>
    [NotNull]
    public List<Guid> PrepaymentIds
    {
      get { return prepaymentIds; }
      set { prepaymentIds = value; }
    }

    /// <summary>
    /// Чек возврата позиции
    /// </summary>
    /// <since>API_V9</since>
    [NotNull]
    public bool IsProductRefund
    {
      get { return isProductRefund; }
      set { isProductRefund = value; }
    }

    /// <summary>
    /// Дополнительный атрибут в чеке
    /// </summary>
    /// <since>API_V9</since>
    public string AdditionalChequeAttribute
    {
      // A free string with no length or format check; whatever is set is carried as is.
      get { return additionalChequeAttribute; }
      set { additionalChequeAttribute = value; }
    }

    /// <summary>
    /// Пользовательский платёж
    /// Типом платежа 1031/1081 будет задан в случае пробития "Только наличными"/"только картой(безнал)" соответствено, для другого типа платежей будет задан "Безналичный тип платежа"
    /// </summary>
    /// <since>API_V9</since>
    public bool IsPaymentTypeFastReplacement
    {
      // Only a flag: it changes nothing inside this class, and the choice of payment type it
      // refers to is made by the consumer.
      get { return isPaymentTypeFastReplacement; }
      set { isPaymentTypeFastReplacement = value; }
    }

    /// <summary>
    /// Тип эл. чека, для ФФД 1.05
    /// </summary>
    /// <since>API_V9</since>
    public EInvoiceType EInvoiceType
    {
      // Non-nullable enum, so an unset task carries the enum's zero member.
      get { return eInvoiceType; }
      set { eInvoiceType = value; }
    }

    /// <summary>
    /// Флаг необходимости вывода сведений по табличной схеме на печать чека
    /// </summary>
    /// <since>API_V9</since>
    public bool FillAdditionalUserData
    {
      get { return fillAdditionalUserData; }
      // Defaults to false; the flag is only carried, and nothing in this class reads it.
      set { fillAdditionalUserData = value; }
    }

    /// <summary>
    /// Код отдела
    /// </summary>
    /// <since>API_V9</since>
    public string DepartmentCode
    {
      // A string that is null until set; it is not linked to the Section or TaxId of the sold
      // items.
      get { return departmentCode; }
      set { departmentCode = value; }
    }

    /// <summary>
    /// Номер эл. чека, для ФФД 1.05
    /// </summary>
    /// <since>API_V24</since>
    public string EInvoiceNumber
    {
      // A plain string that is null until set; nothing here ties it to EInvoiceType.
      get { return eInvoiceNumber;}
      set { eInvoiceNumber = value;}
    }

    /// <since>API_V8</since>
    public ChequeTask(decimal cashPayment, 
      string settlementAddress, 
      string settlementPlace, 
      OrganizationDetailsInfo customerDetailsInfo,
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
      : base(isRefund, isCancellation, sales, cancellingSaleNumber, discountPercent, increasePercent, resultSum, discountSum, increaseSum, prepaymentSum, tableNumberLocalized, orderId, orderNumber, tableNumber, printVat, printArticle, textAfterCheque, textBeforeCheque, id, cashierName, cashierId, cashierTaxpayerId)
    {
      // Only these four values are set here, after the base constructor has stored all receipt and
      // cashier values. The remaining payment, time, contact and flag fields keep their defaults.
      this.cashPayment = cashPayment;
      // The parameter list puts these four values first, then repeats the base parameters in the
      // base's own order, from isRefund to cashierTaxpayerId, so each is forwarded positionally
      // without reordering.
      this.settlementAddress = settlementAddress;
      this.settlementPlace   = settlementPlace;

      this.customerDetailsInfo = customerDetailsInfo;
    }
  }
}
