/*
 * Holds one fiscal code string for a sold line, set by the constructor and changeable through the
 * setter; no format check is done.
 */
using System;

namespace Brarovo.Front.Api.Data.Device.Tasks
{
  /// <summary>
  /// Дополнительные данные для проксиальной подсистемы для УЗБЕКИСТАН
  /// </summary>
  /// <since>API_V21</since>
  [Serializable]
  public class UzChequeSaleData
  {
    /// <summary>
    /// Фискальный код
    /// </summary>
    /// <since>API_V21</since>
    private string fiscalCode;

    /// <summary>
    /// Фискальный код. 
    /// Размещается в справочнике и не используется автоматически в чеках главного продукта.
    /// </summary>
    /// <remarks>
    /// Внимание: Привяязать ГлавныйПродукт автоматически можно через <see cref="ChequeSale.CommodityMark"/> или <see cref="ChequeSale.GtinCode"/>
    /// </remarks>
    /// <since>API_V21</since>
    public string FiscalCode
    {
      get { return fiscalCode; }
      set { fiscalCode = value; }
    }

    /// <since>API_V21</since>
    public UzChequeSaleData(string fiscalCode)
    {
      // Stored as given, null or empty included; nothing here links it to the line's mark or GTIN.
      this.fiscalCode = fiscalCode;
    }
  }
}
