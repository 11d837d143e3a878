/*
 * Wraps one nullable integer unit code for a sold line, set by the constructor; null means no code
 * was given.
 */
using System;

namespace Brarovo.Front.Api.Data.Device.Tasks
{

  /// <since>API_V9</since>
  [Serializable]
  public class KzChequeSaleData
  {
    /// <summary>
    /// Code
    /// </summary>
    /// <since>API_V9</since>
    private int? unit;

    /// <summary>
    /// Код единицы измерения товаров.<br/>
    /// определены в «Общероссийском классификаторе единиц измерения» ОК 015-94 (МК(ИСО 3166)004-97). <br/>
    /// Например, «Килограмм»– 166, «Литр» – 112, «Метр» – 006 и т.д.
    /// </summary>
    /// <since>API_V9</since>
    public int? Unit
    {
      // Held as an int, so leading zeros in a code are not kept: 006 is stored as 6.
      get { return unit; }
      set { unit = value; }
    }

    public KzChequeSaleData(int? unit)
    {
      this.unit = unit;
    }
  }
}
