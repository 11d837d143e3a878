/*
 * Describes a unit of measure by full name, short name and code, all strings set together by the
 * constructor and stored without checks. A sold line holds one of these, or null.
 */
using System;

namespace Brarovo.Front.Api.Data.Device.Tasks
{
  /// <summary>
  /// Данные о единице измерения
  /// </summary>
  /// <since>API_V17</since>
  [Serializable]
  public class MeasuringUnitInfo
  {
    /// <summary>
    /// Полное наименование единицы измерения
    /// </summary>
    /// <remarks>
    /// Внимание: Данное апи еще в разработке. В рамках данной версии, требуется для заполнения только данное поле и код единицы измерения из <see cref="MeasuringUnitInfo.Code"/>
    /// </remarks>
    /// <since>API_V17</since>
    private string fullName;
  
    /// <summary>
    /// Краткое наименование единицы измерения
    /// <remarks>
    /// Внимание: Данное апи еще в разработке. Поле пока не используется и при кассовым работах может не использоваться
    /// </remarks>
    /// </summary>
    /// <since>API_V17</since>
    private string name;
    
    /// <summary>
    /// Код единицы измерения
    /// <remarks>
    /// Внимание: Данное апи еще в разработке. В рамках данной версии, требуется для заполнения только данное поле и полное наименование единицы измерения из <see cref="MeasuringUnitInfo.FullName "/>
    /// </remarks>
    /// </summary>
    /// <since>API_V17</since>
    private string code;

    /// <summary>
    /// Полное наименование единицы измерения
    /// </summary>
    /// <remarks>
    /// Внимание: Данное апи еще в разработке. В рамках данной версии, требуется для заполнения только данное поле и код единицы измерения из <see cref="MeasuringUnitInfo.Code"/>
    /// </remarks>
    /// <since>API_V17</since>
    public string FullName
    {
      // Nothing here enforces that FullName and Code are both filled.
      get { return fullName; }
      set { fullName = value; }
    }

    /// <summary>
    /// Краткое наименование единицы измерения
    /// <remarks>
    /// Внимание: Данное апи еще в разработке. Поле пока не используется и при кассовым работах может не использоваться
    /// </remarks>
    /// </summary>
    /// <since>API_V17</since>
    public string Name
    {
      // Stored like the other two even though it is not required; null is accepted.
      get { return name; }
      set { name = value; }
    }

    /// <summary>
    /// Код единицы измерения
    /// <remarks>
    /// Внимание: Данное апи еще в разработке. В рамках данной версии, требуется для заполнения только данное поле и полное наименование единицы измерения из <see cref="MeasuringUnitInfo.FullName"/>
    /// </remarks>
    /// </summary>
    /// <since>API_V17</since>
    public string Code
    {
      // The code is a string, not a number, so leading zeros survive: 006 stays 006, unlike the
      // integer Unit of KzChequeSaleData.
      get { return code; }
      set { code = value; }
    }

    /// <since>API_V17</since>
    public MeasuringUnitInfo(string fullName, string name, string code)
    {
      // All three parameters are strings in the order full name, short name, code, so a positional
      // call that swaps them compiles and silently stores the wrong values.
      this.fullName = fullName;
      this.name = name;
      this.code = code;
    }
  }
}
