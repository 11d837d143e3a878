/*
 * Pairs a code string with a Guid. With no declared constructor, a new instance has Guid.Empty and
 * a null code until its properties are set. Sold lines hold these in nested read-only lists.
 */
using System;

namespace Brarovo.Front.Api.Data.Device.Tasks
{
  /// <summary>
  /// Код связанный с проданной позицией
  /// </summary>
  /// <remarks><b>Внимание:</b> Поведение работы с данным апи может измениться</remarks>
  /// <since>API_V9 </since>
  [Serializable]
  public class ChequeSaleIdentifierCode
  {
    private Guid id;
    private string code;

    /// <summary>
    /// Уникальный идентификатор кода
    /// </summary>
    /// <since>API_V9 </since>
    public Guid Id
    {
      get { return id; }
      set { id = value; }
    }

    /// <summary>
    /// Полный код
    /// </summary>
    /// <since>API_V9 </since>
    public string Code
    {
      get { return code; }
      set { code = value; }
    }
  }
}
