/*
 * Carries one weighing reading as a nullable decimal, set by the constructor or the setter. Null
 * stays distinct from zero, so a reading of 0 and no reading remain distinguishable to the caller.
 */
using System;

using Brarovo.Front.Api.Attributes.JetBrains;

namespace Brarovo.Front.Api.Data.Device.Results
{
  /// <summary>
  /// Результат операции с устройством взвешивания
  /// </summary>
  /// <since>API_V8</since>
  [Serializable]
  public class ScaleWeightResult
  {
    private decimal? weight;

    /// <summary>
    /// Вес. Если вес последнее полученное значение нетабильно, то нет возможности его получить, в этом случае загоняется null
    /// </summary>
    /// <since>API_V8</since>
    public decimal? Weight
    {
      get { return weight; }
      set { weight = value; }
    }

    /// <since>API_V8</since>
    public ScaleWeightResult(decimal? weight)
    {
      this.weight = weight;
    }
  }
}
