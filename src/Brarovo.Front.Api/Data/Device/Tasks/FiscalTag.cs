/*
 * Models an extra fiscal tag as an integer code and a string value, with an optional list of child
 * tags of the same type, so tags can nest to any depth. The implicit parameterless constructor
 * leaves the code at 0 and the rest null.
 */
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Attributes.JetBrains;

namespace Brarovo.Front.Api.Data.Device.Tasks
{
  /// <summary>
  /// Дополнительные фискальные теги чека/позиции
  /// </summary>
  /// <remarks><b>Внимание: Не стоит пользоваться данными апи без ознакомления с регламентом ККМ</b></remarks>
  /// <since>API_V9</since>
  [Serializable]
  public class FiscalTag
  {
    private int code;
    private string value;
    private List<FiscalTag> childTags;
    
    /// <summary>
    /// Код фискального тега
    /// </summary>
    /// <remarks>Описание в регламенте ККМ</remarks>
    /// <since>API_V9</since>
    public int Code
    {
      get { return code; }
      set { code = value; }
    }

    /// <summary>
    /// Значение фискального тега
    /// </summary>
    /// <remarks>Описание в регламенте ККМ</remarks>
    /// <since>API_V9</since>
    public string Value
    {
      get { return value; }
      // The field shares its name with the setter's implicit value parameter, so the this. prefix
      // is what writes the field; in the getter, which has no such parameter, value means the
      // field.
      set { this.value = value; }
    }

    /// <summary>
    /// Подчиненные теги для передачи. “Дочерние теги” (тег 1271) ФФД
    /// </summary>
    /// <since>API_V9</since>
    public List<FiscalTag> ChildTags
    {
      get { return childTags; }
      set { childTags = value; }
    }
  }
}
