namespace Brarovo.Front.Api.Data.Orders
{
  using System;
  using System.Collections.Generic;

  using Attributes.JetBrains;

  /// <summary>
  /// Обозначение кода идентификации позиции заказа
  /// </summary>
  [Serializable]
  public class OrderItemIdentifierCode
  {
    private Guid id;
    private IdentifierCode code;
    private MarkingVerificationResult verificationResult;
    private Dictionary<string, CodeVerificationResult> verificationResults;
    private IdentifierCodeFlags flags;

    /// <summary>
    /// Id
    /// </summary>
    public Guid Id
    {
      get { return id; } 
      set { id = value; }
    }

    /// <summary>
    /// Код идентификации
    /// </summary>
    [NotNull]
    public IdentifierCode Code
    {
      get { return code; }
      set { code = value; }
    }

    /// <summary>
    /// Результат проверки кода идентификации маркировочной системой
    /// </summary>
    [CanBeNull]
    public MarkingVerificationResult VerificationResult
    {
      get { return verificationResult; }
      set { verificationResult = value; }
    }

    /// <summary>
    /// Результат валидации.
    /// </summary>
    [CanBeNull]
    public Dictionary<string, CodeVerificationResult> VerificationResults
    {
      get { return verificationResults; }
      set { verificationResults = value; }
    }

    /// <summary>
    /// Флаги
    /// </summary>
    public IdentifierCodeFlags Flags
    {
      get { return flags; } 
      set { flags = value; }
    }
  }
}
