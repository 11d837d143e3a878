namespace Brarovo.Front.Api.Data.Orders
{
  using System;

  using Attributes.JetBrains;

  /// <summary>
  /// Параметры для печати VAT инвойса
  /// </summary>
  [Serializable]
  [PublicAPI]
  public class VatInvoiceParamaters
  {
    /// <summary>
    /// Номер инвойса, null для автоопределения
    /// </summary>
    [CanBeNull]
    public string Number { get; set; }
  }
}
