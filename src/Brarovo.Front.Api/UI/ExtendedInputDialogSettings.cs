using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Brarovo.Front.Api.UI
{
  /// <summary>
  /// Extended ExecuteInputStringDialogCommand settings
  /// </summary>
  [Serializable]
  public class ExtendedInputDialogSettings : ISerializable
  {
    /// <summary>Enable phone number tab</summary>
    private bool enablePhone = false;

    /// <summary>Type of input numeric string</summary>
    private NumericInputMode numericInputMode = NumericInputMode.None;

    /// <summary>Min decimal value for NumericInputMode.Decimal</summary>
    private decimal minDecimalValue;

    /// <summary>Max decimal value for NumericInputMode.Decimal</summary>
    private decimal maxDecimalValue = decimal.MaxValue;

    /// <summary>Default decimal value for NumericInputMode.Decimal</summary>
    private decimal defaultDecimalValue = 0.0M;

    /// <summary>Enable barcode tab</summary>
    private bool enableBarcode = false;

    /// <summary>Enable cardSlider</summary>
    private bool enableCardSlider = false;

    /// <summary>Tab title for phone number</summary>
    private string tabTitlePhone = null;

    /// <summary>Tab title for numeric string</summary>
    private string tabTitleNumericString = null;

    /// <summary>Tab title for barcode</summary>
    private string tabTitleBarcode = null;

    /// <summary>
    /// Creates settings with default values.
    /// </summary>
    public ExtendedInputDialogSettings()
    {
    }

    /// <summary>
    /// Restores settings from serialized data.
    /// </summary>
    protected ExtendedInputDialogSettings(SerializationInfo info, StreamingContext context)
    {
      if (info == null)
      {
        throw new ArgumentNullException("info");
      }

      this.EnablePhone = (bool)info.GetValue(nameof(EnablePhone), typeof(bool));
      this.NumericInputMode = (NumericInputMode)info.GetValue(nameof(NumericInputMode), typeof(NumericInputMode));
      this.MaxDecimalValue = (decimal)info.GetValue(nameof(MaxDecimalValue), typeof(decimal));
      this.MinDecimalValue = (decimal)info.GetValue(nameof(MinDecimalValue), typeof(decimal));
      this.DefaultDecimalValue = (decimal)info.GetValue(nameof(DefaultDecimalValue), typeof(decimal));
      this.EnableBarcode = (bool)info.GetValue(nameof(EnableBarcode), typeof(bool));
      this.EnableCardSlider = (bool)info.GetValue(nameof(EnableCardSlider), typeof(bool));
      this.TabTitlePhone = (string)info.GetValue(nameof(TabTitlePhone), typeof(string));
      this.TabTitleNumericString = (string)info.GetValue(nameof(TabTitleNumericString), typeof(string));
      this.TabTitleBarcode = (string)info.GetValue(nameof(TabTitleBarcode), typeof(string));
    }

    /// <summary>
    /// Enable phone number tab
    /// </summary>
    public bool EnablePhone
    {
      get
      {
        return this.enablePhone;
      }
      set
      {
        this.enablePhone = value;
      }
    }
    /// <summary>
    /// Type of input numeric string
    /// </summary>
    public NumericInputMode NumericInputMode
    {
      get
      {
        return this.numericInputMode;
      }
      set
      {
        this.numericInputMode = value;
      }
    }

    /// <summary>
    /// Max decimal value for NumericInputMode.Decimal
    /// </summary>
    public decimal MaxDecimalValue
    {
      get
      {
        return this.maxDecimalValue;
      }
      set
      {
        this.maxDecimalValue = value;
      }
    }

    /// <summary>
    /// Min decimal value for NumericInputMode.Decimal
    /// </summary>
    public decimal MinDecimalValue
    {
      get
      {
        return this.minDecimalValue;
      }
      set
      {
        this.minDecimalValue = value;
      }
    }

    /// <summary>
    /// Default decimal value for NumericInputMode.Decimal
    /// </summary>
    public decimal DefaultDecimalValue
    {
      get
      {
        return this.defaultDecimalValue;
      }
      set
      {
        this.defaultDecimalValue = value;
      }
    }

    /// <summary>
    /// Enable barcode tab
    /// </summary>
    public bool EnableBarcode
    {
      get
      {
        return this.enableBarcode;
      }
      set
      {
        this.enableBarcode = value;
      }
    }

    /// <summary>
    /// Enable cardSlider
    /// </summary>
    public bool EnableCardSlider
    {
      get
      {
        return this.enableCardSlider;
      }
      set
      {
        this.enableCardSlider = value;
      }
    }

    /// <summary>
    /// Tab title for phone number
    /// </summary>
    public string TabTitlePhone
    {
      get
      {
        return this.tabTitlePhone;
      }
      set
      {
        this.tabTitlePhone = value;
      }
    }

    /// <summary>
    /// Tab title for numeric string
    /// </summary>
    public string TabTitleNumericString
    {
      get
      {
        return this.tabTitleNumericString;
      }
      set
      {
        this.tabTitleNumericString = value;
      }
    }

    /// <summary>
    /// Tab title for barcode
    /// </summary>
    public string TabTitleBarcode
    {
      get
      {
        return this.tabTitleBarcode;
      }
      set
      {
        this.tabTitleBarcode = value;
      }
    }

    /// <inheritdoc/>
    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue(nameof(EnablePhone), this.EnablePhone);
      info.AddValue(nameof(NumericInputMode), this.NumericInputMode);
      info.AddValue(nameof(MaxDecimalValue), this.MaxDecimalValue);
      info.AddValue(nameof(MinDecimalValue), this.MinDecimalValue);
      info.AddValue(nameof(DefaultDecimalValue), this.DefaultDecimalValue);
      info.AddValue(nameof(EnableBarcode), this.EnableBarcode);
      info.AddValue(nameof(EnableCardSlider), this.EnableCardSlider);
      info.AddValue(nameof(TabTitlePhone), this.TabTitlePhone);
      info.AddValue(nameof(TabTitleNumericString), this.TabTitleNumericString);
      info.AddValue(nameof(TabTitleBarcode), this.TabTitleBarcode);
    }
  }
}
