using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Brarovo.Front.Api.Attributes.JetBrains;

namespace Brarovo.Front.Api.UI
{
  /// <summary>
  /// Информация о блюде, используемом в бланке строгой отчетности.
  /// </summary>
  [Serializable]
  public class VatInvoiceOrderItem : ISerializable
  {
    /// <summary>
    /// Создает пустую позицию.
    /// </summary>
    public VatInvoiceOrderItem()
    {
    }

    /// <summary>
    /// Восстанавливает позицию из сериализованных данных.
    /// </summary>
    protected VatInvoiceOrderItem(SerializationInfo info, StreamingContext context)
    {
      if (info == null)
      {
        throw new ArgumentNullException("info");
      }

      Name = (string)info.GetValue(nameof(Name), typeof(string));
      GuestId = (Guid)info.GetValue(nameof(GuestId), typeof(Guid));
      Number = (string)info.GetValue(nameof(Number), typeof(string));
      Amount = (decimal)info.GetValue(nameof(Amount), typeof(decimal));
      MeasuringUnitName = (string)info.GetValue(nameof(MeasuringUnitName), typeof(string));
      PriceWithoutVat = (decimal)info.GetValue(nameof(PriceWithoutVat), typeof(decimal));
      PriceWithVat = (decimal)info.GetValue(nameof(PriceWithVat), typeof(decimal));
      DiscountSum = (decimal)info.GetValue(nameof(DiscountSum), typeof(decimal));
      IncreaseSum = (decimal)info.GetValue(nameof(IncreaseSum), typeof(decimal));
      SumWithoutVat = (decimal)info.GetValue(nameof(SumWithoutVat), typeof(decimal));
      SumWithVat = (decimal)info.GetValue(nameof(SumWithVat), typeof(decimal));
      FullSumWithVat = (decimal)info.GetValue(nameof(FullSumWithVat), typeof(decimal));
      TaxCategoryId = (Guid?)info.GetValue(nameof(TaxCategoryId), typeof(Guid?));
    }

    /// <summary>
    /// Возвращает или задает наименование товара
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Возвращает или задает идентификатор гостя
    /// </summary>
    public Guid GuestId { get; set; }

    /// <summary>
    /// Возвращает или задает код товара. Также известен как ключ товара или номенклатурный номер.
    /// </summary>
    [CanBeNull]
    public string Number { get; set; }

    /// <summary>
    /// Возвращает или задает количество продаж
    /// </summary>
    public decimal Amount { get; set; }

    /// <summary>
    /// Возвращает или задает единицу измерения
    /// </summary>
    public string MeasuringUnitName { get; set; }

    /// <summary>
    /// Возвращает или задает цену товара без скидок и наценок
    /// </summary>
    public decimal PriceWithoutVat { get; set; }

    /// <summary>
    /// Возвращает или задает цену товара без скидок и наценок с включенным налогом
    /// </summary>
    public decimal PriceWithVat { get; set; }

    /// <summary>
    /// Возвращает или задает сумму скидки на товар
    /// </summary>
    public decimal DiscountSum { get; set; }

    /// <summary>
    /// Возвращает или задает сумму наценки на товар
    /// </summary>
    public decimal IncreaseSum { get; set; }

    /// <summary>
    /// Возвращает или задает сумму без учета налога
    /// </summary>
    public decimal SumWithoutVat { get; set; }

    /// <summary>
    /// Возвращает или задает сумму с учетом налога
    /// </summary>
    public decimal SumWithVat { get; set; }

    /// <summary>
    /// Возвращает или задает полную сумму с учетом налога
    /// </summary>
    public decimal FullSumWithVat { get; set; }

    /// <summary>
    /// Возвращает или задает идентификатор налоговой группы позиции
    /// </summary>
    public Guid? TaxCategoryId { get; set; }

    /// <inheritdoc/>
    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue(nameof(Name), Name);
      info.AddValue(nameof(GuestId), GuestId);
      info.AddValue(nameof(Number), Number);
      info.AddValue(nameof(Amount), Amount);
      info.AddValue(nameof(MeasuringUnitName), MeasuringUnitName);
      info.AddValue(nameof(PriceWithoutVat), PriceWithoutVat);
      info.AddValue(nameof(PriceWithVat), PriceWithVat);
      info.AddValue(nameof(DiscountSum), DiscountSum);
      info.AddValue(nameof(IncreaseSum), IncreaseSum);
      info.AddValue(nameof(SumWithoutVat), SumWithoutVat);
      info.AddValue(nameof(SumWithVat), SumWithVat);
      info.AddValue(nameof(FullSumWithVat), FullSumWithVat);
      info.AddValue(nameof(TaxCategoryId), TaxCategoryId);
    }
  }
}
