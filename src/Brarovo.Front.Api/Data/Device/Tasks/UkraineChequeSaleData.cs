/*
 * Carries marking codes and a group-package barcode for a sold line, both set by the constructor
 * and replaceable through setters.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.Front.Api.Data.Device.Tasks
{
  /// <summary>
  /// Дополнительные данные для проксиальной подсистемы для УКРАИНЫ
  /// </summary>
  /// <since>API_V16</since>
  [Serializable]
  public class UkraineChequeSaleData
  {
    /// <summary>
    /// Список кодов маркировки
    /// </summary>
    /// <since>API_V16</since>
    private List<string> markingCodes;
    /// <summary>
    /// Штрихкод групповой упаковки
    /// </summary>
    /// <since>API_V16</since>
    private string containerBarcode;

    /// <summary>
    /// Список кодов маркировки
    /// </summary>
    /// <since>API_V16</since>
    public List<string> MarkingCodes
    {
      // The list is stored by reference as passed, so null, empty or duplicate codes all go
      // through unchanged, and later edits to the caller's list show up here.
      get { return markingCodes; }
      set { markingCodes = value; }
    }

    /// <summary>
    /// Штрихкод групповой упаковки
    /// </summary>
    /// <since>API_V16</since>
    public string ContainerBarcode
    {
      // A plain string; null is accepted.
      get { return containerBarcode; }
      set { containerBarcode = value; }
    }

    /// <since>API_V16</since>
    public UkraineChequeSaleData(List<string> markingCodes, string containerBarcode)
    {
      this.markingCodes = markingCodes;
      this.containerBarcode = containerBarcode;
    }
  }
}
