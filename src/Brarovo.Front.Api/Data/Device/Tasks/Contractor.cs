/*
 * Holds supplier data for a sold line: name, taxpayer id, phone and agent type, all given to the
 * constructor and stored unchanged. A sold line keeps one of these, or null.
 */
using System;
using Brarovo.Front.Api.Attributes.JetBrains;

namespace Brarovo.Front.Api.Data.Device.Tasks
{

  /// <summary>
  /// Данные о поставщике (для товаров)
  /// </summary>
  /// <since>API_V8</since>
  [Serializable]
  public class Contractor
  {
    /// <since>API_V8</since>
    private string name;

    /// <since>API_V8</since>
    private string taxpayerId;

    /// <since>API_V8</since>
    private string phoneNumber;

    /// <since>API_V8</since>
    private FfdAgentType agentType;

    /// <summary>
    /// Наименование поставщика (тег - 1225)
    /// </summary>
    /// <since>API_V8</since>
    public string Name
    {
      get { return name; }
      set { name = value; }
    }
    
    /// <summary>
    /// ИНН пставщика (тег - 1226)
    /// </summary>
    /// <since>API_V8</since>
    public string TaxpayerId
    {
      get { return taxpayerId; }
      set { taxpayerId = value; }
    }

    /// <summary>
    /// Телефон поставщика (тег - 1171)
    /// </summary>
    /// <since>API_V8</since>
    public string PhoneNumber
    {
      get { return phoneNumber; }
      set { phoneNumber = value; }
    }

    /// <since>API_V8</since>
    public FfdAgentType AgentType
    {
      // Non-nullable enum, so every contractor carries an agent type, which the constructor sets.
      get { return agentType; }
      set { agentType = value; }
    }

    /// <since>API_V8</since>
    public Contractor(string name, string taxpayerId, string phoneNumber, FfdAgentType agentType)
    {
      // The first three parameters are all strings, so swapping name, taxpayer id and phone still
      // compiles; the values are stored without format checks.
      this.name          = name;
      this.taxpayerId    = taxpayerId;
      this.phoneNumber   = phoneNumber;
      this.agentType     = agentType;
    }
  }
}
