/*
 * Holds one device's XML-serializable settings: name and description fields, an optional DeviceId,
 * a list of typed DeviceSetting entries and optional customer display settings.
 * CashRegisterSettings adds Font0Width, OfdProtocolVersion, tax items and payment types.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Brarovo.Front.Api.Attributes.JetBrains;

namespace Brarovo.Front.Api.Data.Device.Settings
{
    [Serializable]
    [XmlRoot]
    public class DeviceSettings
    {
        [CanBeNull] public string FriendlyName { get; set; }

        public bool Autorun { get; set; }

        /// <summary>
        /// NotNull is only an annotation; the class has no constructor, so both strings start null
        /// until the creator sets them.
        /// </summary>
        [NotNull] public string FactoryCode { get; set; }
        [NotNull] public string Description { get; set; }

        public Guid? DeviceId { get; set; }
        
        public List<DeviceSetting> Settings { get; set; }

        public InternalCustomerDisplaySettings CustomerDisplaySettings { get; set; }
    }

    [Serializable]
    public class InternalCustomerDisplaySettings
    {
        public bool IsEnabled { get; set; }
        public string IdleText { get; set; }
        /// <summary>
        /// Chars and Rows are stored as given; no range check is made.
        /// </summary>
        public int Chars { get; set; }
        public int Rows { get; set; }

        public InternalCustomerDisplaySettings()
        {
        }

        public InternalCustomerDisplaySettings(bool isEnabled, string idleText, int chars, int rows)
        {
            IsEnabled = isEnabled;
            IdleText = idleText;
            Chars = chars;
            Rows = rows;
        }
    }

    [Serializable]
    public class CashRegisterSettings : DeviceSettings
    {
        [CanBeNull] public DeviceNumberSetting Font0Width { get; set; }
        [CanBeNull] public DeviceCustomEnumSetting OfdProtocolVersion { get; set; }
        public List<Results.FiscalRegisterTaxItem> FiscalRegisterTaxItems { get; set; }
        public List<FiscalRegisterPaymentType> FiscalRegisterPaymentTypes { get; set; }
    }
}
