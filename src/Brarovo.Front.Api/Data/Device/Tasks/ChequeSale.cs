/*
 * Describes one sold line of a receipt: name, codes, price, quantity, VAT, item discounts and
 * markups, the final sum, transfer type, supplier, marking and country data, unit of measure,
 * extra fiscal tags and links to order items. The constructor takes the twelve core values. All
 * other fields, including every nested object and list, stay null, false or default until set.
 * Nothing in the class computes or checks a value, so Price, Amount, DiscountSum, IncreaseSum and
 * Sum must be made consistent by whoever builds the object.
 */
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Attributes.JetBrains;

namespace Brarovo.Front.Api.Data.Device.Tasks
{
  /// <summary>
  /// Информация о проданной позиции для печати чека
  /// </summary>
  /// <since>API_V8</since>
  [Serializable]
  public class ChequeSale
  {

    /// <summary>
    /// Because the class is marked serializable, these private fields rather than the properties
    /// form its serialized state, so renaming or retyping a field changes that form.
    /// </summary>
    private string              name;
    private string              code;
    /// <summary>
    /// Price and Amount are nullable, so a line may carry no price or quantity at all, and null is
    /// kept distinct from 0.
    /// </summary>
    private decimal?            price;
    private decimal?            amount;
    private string              guestName;
    /// <summary>
    /// A plain int, so an unset section reads as 0.
    /// </summary>
    private int                 section;
    private decimal?            vat;
    /// <summary>
    /// Discount and Increase further down are separate fields from these sums. The constructor
    /// fills only these, and nothing relates the two pairs.
    /// </summary>
    private decimal?            discountSum;
    private decimal?            increaseSum;
    /// <summary>
    /// Sum is stored as given, never derived. With Price 100, Amount 2, DiscountSum 20 and
    /// IncreaseSum 5, Sum holds whatever the caller passed, whether 185 or anything else.
    /// </summary>
    private decimal?            sum;
    /// <summary>
    /// False until set; the constructor does not take this value.
    /// </summary>
    private bool                isTaxable;
    private string              comment;
    private string              taxId;
    /// <summary>
    /// CommodityCode and CommodityMark are separate strings, and an empty string still counts as
    /// non-null.
    /// </summary>
    private string              commodityCode;
    private string              commodityMark;
    private decimal?            discount;
    private decimal?            increase;
    /// <summary>
    /// Non-nullable and supplied by the constructor, so every line carries an explicit transfer
    /// type.
    /// </summary>
    private ChequeTransferType  transferType;
    private string              itemCategory;
    private Contractor          contractor;
    private string              gtinCode;
    private Guid                productId;
    private string              taricCode;
    /// <summary>
    /// The format- and country-specific blocks are independent nullable references; none is
    /// required, and more than one can be set on the same line.
    /// </summary>
    private Ffd12ChequeSaleData ffd12;
    private KzChequeSaleData          kzChequeSaleData;
    private UkraineChequeSaleData     ukraineChequeSaleData;
    private UzChequeSaleData uzChequeSaleData;
    /// <summary>
    /// IsCalculated and IsSplitVat are set only through their properties and default to false.
    /// </summary>
    private bool                isCalculated;
    private bool                isSplitVat;
    private MeasuringUnitInfo   measuringUnit;
    /// <summary>
    /// Список дополнительных тегов ФФД
    /// </summary>
    /// <since>API_V9</since>
    private List<FiscalTag>     fiscalTags;

    /// <summary>
    /// Код товара. Значение, используемое для передачи кода товара в формате, определяемом приказом Федеальной налоговой службы (Передается в выбитом чеке тегом 1162)
    /// </summary>
    /// <since>API_V8</since>
    private System.Collections.Generic.IReadOnlyList<System.Collections.Generic.IReadOnlyList<ChequeSaleIdentifierCode>> codes;

    /// <summary>
    /// Null until set; the nullability annotation on the property marks null as a legal value.
    /// </summary>
    private List<Guid>          orderItemIds;

    ///<summary>
    /// Наименование позиции (main item)
    ///</summary>
    ///<since>API_V8</since>
    public string Name
    {
      get { return name; }
      set { name = value; }
    }

    ///<summary>
    /// Код номенклатурной позиции (main item)
    ///</summary>
    ///<since>API_V8</since>
    public string Code
    {
      get { return code; }
      set { code = value; }
    }

    ///<summary>
    /// Цена за номенклатурную единицу с учетом всех скидок и наценок, если они есть (main item)
    ///</summary>
    ///<since>API_V8</since>
    public decimal?           Price
    {
      get { return price; }
      set { price = value; }
    }

    ///<summary>
    /// Количество/вес купленной номенклатурной позиции (main item)
    ///</summary>
    ///<since>API_V8</since>
    public decimal?           Amount
    {
      get { return amount; }
      set { amount = value; }
    }

    ///<summary>
    /// Имя гостя, приобретшего позицию
    ///</summary>
    ///<since>API_V8</since>
    public string GuestName
    {
      get { return guestName; }
      set { guestName = value; }
    }

    ///<summary>
    /// Секция, к которой привязана позиция
    ///</summary>
    ///<since>API_V8</since>
    public int Section
    {
      get { return section; }
      set { section = value; }
    }

    /// <summary>
    /// Ставка НДС (main item)
    /// </summary>
    /// <since>API_V8</since>
    public decimal? Vat
    {
      get { return vat; }
      set { vat = value; }
    }

    /// <summary>
    /// Индивидуальная скидка на данную позицию. Если нет скидки, то = null
    /// </summary>
    /// <since>API_V8</since>
    public decimal?           DiscountSum
    {
      get { return discountSum; }
      set { discountSum = value; }
    }

    /// <summary>
    /// Индивидуальная наценка на данную позицию. Если нет наценки, то = null
    /// </summary>
    /// <since>API_V8</since>
    public decimal?           IncreaseSum
    {
      get { return increaseSum; }
      set { increaseSum = value; }
    }

    /// <summary>
    /// Конечная сумма, равная: 'цена' х 'количество/К-т веса' – 'индивидуальная скидка' + 'наценка'
    /// </summary>
    /// <since>API_V8</since>
    public decimal?           Sum
    {
      get { return sum; }
      set { sum = value; }
    }

    /// <summary>
    /// Признак того, что цена на позицию учтена в чеке
    /// </summary>
    ///<since>API_V8</since>
    public bool IsTaxable
    {
      get { return isTaxable; }
      set { isTaxable = value; }
    }

    ///<summary>
    /// Комментарий о продаже
    ///<since>API_V8</since>
    /// </summary>
    public string Comment
    {
      get { return comment; }
      set { comment = value; }
    }

    /// <summary>
    /// Номер отдела (department), ассоциированного с позицией.
    /// Используется в ежедневных отчетах. Может иметь значение null,
    /// если не задан.
    /// </summary>
    ///<since>API_V8</since>
    public string TaxId
    {
      get { return taxId; }
      set { taxId = value; }
    }

    /// <summary>
    /// Код, введенный в позиции. Если <see cref="CommodityCode"/> != <see langword="null"/>, тогда выводится "коммерческая товарная информация".
    /// </summary>
    /// <since>API_V8</since>
    public string CommodityCode
    {
      get { return commodityCode; }
      set { commodityCode = value; }
    }

    /// <summary>
    /// Штриход, введенный в позиции.  Если <see cref="CommodityMark"/> != <see langword="null"/>, тогда выводится "коммерческая товарная информация".
    /// </summary>
    /// <since>API_V8</since>
    public string CommodityMark
    {
      get { return commodityMark; }
      set { commodityMark = value; }
    }

    /// <summary>
    /// Индивидуальная скидка. Если нет скидки, то = null
    /// </summary>
    /// <since>API_V8</since>
    public decimal? Discount
    {
      get { return discount; }
      // Discount has no link to DiscountSum; setting one leaves the other unchanged.
      set { discount = value; }
    }

    /// <summary>
    /// Индивидуальная наценка. Если нет наценки, то = null
    /// </summary>
    /// <since>API_V8</since>
    public decimal? Increase
    {
      get { return increase; }
      set { increase = value; }
    }

    /// <summary>
    /// Тип позиции (можем только продавать, или отдали и забрали сумму) и налогов (на продавце или на покупателе)
    /// </summary>
    /// <since>API_V8</since>
    public ChequeTransferType TransferType
    {
      get { return transferType; }
      set { transferType = value; }
    }

    /// <summary>
    /// Спец. реквизит позиции (Признак предмета расчета)
    /// </summary>
    /// <since>API_V8</since>
    public string ItemCategory
    {
      get { return itemCategory; }
      set { itemCategory = value; }
    }

    /// <summary>
    /// Спец. реквизиты поставщиков
    /// </summary>
    /// <since>API_V8</since>
    [CanBeNull]
    public Contractor Contractor
    {
      get { return contractor; }
      set { contractor = value; }
    }

    /// <summary>
    /// Штриход для маркированной продукции - GTIN
    /// <see cref="Code"/>
    /// <seealso cref="CommodityMark"/>
    /// </summary>
    /// <since>API_V8</since>
    public string GtinCode
    {
      get { return gtinCode; }
      set { gtinCode = value; }
    }

    /// <summary>
    /// Идентификатор продукта,по которому продавалась позиция
    /// </summary>
    ///<since>API_V8</since>
    public Guid ProductId
    {
      // A non-nullable Guid that the constructor does not set, so it reads Guid.Empty until
      // assigned.
      get { return productId; }
      set { productId = value; }
    }

    /// <summary>
    /// Код для учета классификации грузов. 
    /// Значение поля - код в формате CL114CUТН ВЭД ЕАЭС
    /// или 7-значный код в соотвествии с ОКП (при ввозе тов. в РФ)
    /// </summary>
    /// <since>API_V8</since>
    public string TaricCode
    {
      get { return taricCode; }
      set { taricCode = value; }
    }

    /// <summary>
    /// Провайдер мониторинга оборота товара
    /// </summary>
    /// <since>API_V8</since>
    [CanBeNull]
    public Ffd12ChequeSaleData Ffd12
    {
      // The annotation marks null as legal, and the class never creates this object itself.
      get { return ffd12; }
      set { ffd12 = value; }
    }

    /// <summary>
    /// Код единицы измерения для Казахстана
    /// </summary>
    /// <since>API_V9</since>
    [CanBeNull]
    public KzChequeSaleData KzChequeSaleData
    {
      get { return kzChequeSaleData; }
      set { kzChequeSaleData = value; }
    }

    /// <summary>
    /// Дополнительные данные для Украины
    /// </summary>
    /// <since>API_V16</since>
    [CanBeNull]
    public UkraineChequeSaleData UkraineChequeSaleData
    {
      get { return ukraineChequeSaleData; }
      set { ukraineChequeSaleData = value; }
    }

    /// <summary>
    /// Дополнительные данные для Узбекистана
    /// </summary>
    /// <since>API_V21</since>
    [CanBeNull]
    public UzChequeSaleData UzChequeSaleData
    {
      get { return uzChequeSaleData; }
      set { uzChequeSaleData = value; }
    }

    /// <summary>
    /// Флаг, выставленный в случае, когда сумма по позиции была модифицирована вручную
    /// </summary>
    /// <since>API_V8</since>
    public bool IsCalculated
    {
      get { return isCalculated; }
      set { isCalculated = value; }
    }

    /// <summary>
    /// Флаг раздельного расчета ставки НДС.
    /// </summary>
    /// <since>API_V9</since>
    public bool IsSplitVat
    {
      get { return isSplitVat; }
      set { isSplitVat = value; }
    }

    /// <summary>
    /// Информация о единице измерения. Требуема в случае включенной в меню фискальной маркировки товара
    /// </summary>
    /// <see cref="MeasuringUnitInfo"/>
    /// <since>API_V17</since>
    [CanBeNull]
    public MeasuringUnitInfo MeasuringUnit
    {
      // Block-bodied accessors, but the property behaves like the other pass-through properties:
      // no validation and no default.
      get
      {
        return measuringUnit;
      }
      set
      {
        measuringUnit = value;
      }
    }

    /// <summary>
    /// Список дополнительных фискальных тегов для позиции
    /// </summary>
    /// <since>API_V9</since>
    public List<FiscalTag> FiscalTags
    {
      // Not a constructor parameter; it is null until a list is set, and the getter hands back
      // that same list.
      get { return fiscalTags; }
      set { fiscalTags = value; }
    }

    /// <since>API_V9</since>
    /// <remarks>Внимание! API может изменится. Методы помеченные данным аннотациям, не являются окончательными и сигнатура методов <b>МОЖЕТ быть</b> изменена</remarks>
    public IReadOnlyList<IReadOnlyList<ChequeSaleIdentifierCode>> Codes
    {
      get
      {
        // Codes are nested: inner lists of three and one entries give four codes in two groups.
        // The read-only interfaces expose no Add, but the collection is stored by reference, so
        // changes made by its owner still show here.
        return codes;
      }
      set
      {
        // Accepts any IReadOnlyList, including a plain List or an array, and makes no copy.
        codes = value;
      }
    }

    /// <since>API_V9</since>
    [CanBeNull]
    public List<Guid> OrderItemIds
    {
      get { return orderItemIds; }
      set { orderItemIds = value; }
    }

    /// <since>API_V8</since>
    public ChequeSale(string name, 
      string code, 
      decimal? price, 
      decimal? amount, 
      string guestName,
      int section,
      decimal? vat,
      decimal? discountSum, 
      decimal? increaseSum, 
      decimal? sum,
      string taxId,
      ChequeTransferType transferType
      )
    {
      // Assignments follow the parameter order. Several neighbours share a type (name and code;
      // price and amount; discountSum, increaseSum and sum), so a caller can swap them without a
      // compile error.
      this.name = name;
      this.code = code;
      this.price = price;
      this.amount = amount;
      this.guestName = guestName;
      this.section = section;
      this.vat = vat;
      this.discountSum = discountSum;
      this.increaseSum = increaseSum;
      this.sum = sum;
      // taxId comes after sum in the parameter list, away from the other strings, so positional
      // calls must follow that order.
      this.taxId = taxId;
      this.transferType = transferType;
    }
  }
}
