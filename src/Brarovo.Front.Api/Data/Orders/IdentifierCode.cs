namespace Brarovo.Front.Api.Data.Orders
{
  using System;

  /// <summary>
  /// Информация о коде идентификации
  /// </summary>
  [Serializable]
  public class IdentifierCode
  {
    private string value;

    /// <summary>
    /// Значение кода идентификации
    /// </summary>
    public string Value {
      get { return value; }
      set { this.value = value; }
    }
  }
}
