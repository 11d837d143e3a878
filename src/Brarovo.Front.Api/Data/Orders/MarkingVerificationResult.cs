namespace Brarovo.Front.Api.Data.Orders
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Результат проверки кода идентификации маркировочной системой
  /// </summary>
  [Serializable]
  public class MarkingVerificationResult
  {
    private bool success;
    private Dictionary<string, string> parameters;
    private string infoMessage;
    private string warningMessage;
    private string errorMessage;

    /// <summary>
    /// Успешно ли была проведена проверка маркировочнной системой
    /// </summary>
    public bool Success
    {
      get { return success; }
      set { success = value; }
    }

    /// <summary>
    /// Данные, полученные от маркировочной системы
    /// </summary>
    public Dictionary<string, string> Parameters
    {
      get { return parameters; }
      set { parameters = value; }
    }

    /// <summary>
    /// Информационное сообщение
    /// </summary>
    public string InfoMessage
    {
      get { return infoMessage; }
      set { infoMessage = value; }
    }

    /// <summary>
    /// Предупреджающее сообщение
    /// </summary>
    public string WarningMessage
    {
      get { return warningMessage; }
      set { warningMessage = value; }
    }    

      public string ErrorMessage
      {
          get { return errorMessage; }
          set { errorMessage = value; }
      }
  }
}
