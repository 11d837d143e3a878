/*
 * Defines typed, named setting entries (boolean, enumerated choice, number, string) on an abstract
 * base holding Name and Label, plus a payment type record. They are shaped for XmlSerializer:
 * every class has a public parameterless constructor and settable properties, and the base lists
 * its subtypes so a List<DeviceSetting> can round-trip mixed entries. Constructors only copy
 * values; no limit, length or allowed-value rule is checked here.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using Brarovo.Front.Api.Attributes.JetBrains;

namespace Brarovo.Front.Api.Data.Device.Settings
{
    /// <summary>
    /// XmlSerializer only knows the derived types declared here, so a DeviceSetting subclass left
    /// off this list cannot be serialized through a DeviceSetting reference.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(DeviceBooleanSetting))]
    [XmlInclude(typeof(DeviceCustomEnumSetting))]
    [XmlInclude(typeof(DeviceCustomEnumSettingValue))]
    [XmlInclude(typeof(DeviceNumberSetting))]
    [XmlInclude(typeof(DeviceNumberSettingKind))]
    [XmlInclude(typeof(DeviceStringSetting))]
    public abstract class DeviceSetting
    {
        public string Name { get; set; }
        public string Label { get; set; }

        public DeviceSetting()
        {
        }

        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        public DeviceSetting(string name, string label)
        {
            Name = name;
            Label = label;
        }
    }

    [Serializable]
    [SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
// ReSharper disable once ClassCanBeSealed.Global
    public class DeviceBooleanSetting : DeviceSetting
    {
        public bool Value { get; set; }

        public DeviceBooleanSetting()
        {
        }

        public DeviceBooleanSetting(string name, string label)
            : base(name, label)
        {
        }
    }

    [Serializable]
    public class DeviceCustomEnumSetting : DeviceSetting
    {
        public bool IsList { get; set; }

        /// <summary>
        /// Neither constructor creates this list, so it stays null until assigned.
        /// </summary>
        public List<DeviceCustomEnumSettingValue> Values { get; set; }

        public DeviceCustomEnumSetting()
        {
        }

        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        public DeviceCustomEnumSetting(string name, string label) : base(name, label)
        {
        }
    }

    [Serializable]
    public class DeviceCustomEnumSettingValue
    {
        public string Name { get; set; }
        public string Label { get; set; }
        /// <summary>
        /// Nothing here limits how many values are flagged as default.
        /// </summary>
        public bool IsDefault { get; set; }

        public DeviceCustomEnumSettingValue()
        {
        }

        public DeviceCustomEnumSettingValue(string name, string label)
        {
            Name = name;
            Label = label;
        }
    }

    [Serializable]
    [SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
    public class DeviceNumberSetting : DeviceSetting
    {
        /// <summary>
        /// All three are nullable and the constructor does not compare Value with the bounds, so a
        /// null bound or an out-of-range Value is kept as given.
        /// </summary>
        public decimal? MinValue { get; set; }

        public decimal? MaxValue { get; set; }

        public decimal? Value { get; set; }

        public DeviceNumberSettingKind SettingKind { get; set; }

        public DeviceNumberSetting()
        {
        }

        /// <summary>
        /// Takes the bounds, value and kind first and the name and label last, unlike the other
        /// constructors.
        /// </summary>
        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        public DeviceNumberSetting(decimal? minValue, decimal? maxValue, decimal? value, DeviceNumberSettingKind settingKind, string name, string label)
            :base(name, label)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            Value = value;
            SettingKind = settingKind;
        }
    }

    [Serializable]
    [SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
// ReSharper disable once ClassCanBeSealed.Global
    public class DeviceStringSetting : DeviceSetting
    {
        public string Value { get; set; }
        /// <summary>
        /// MaxLength defaults to 0 and AllowedValues to null; neither is applied to Value in this
        /// class.
        /// </summary>
        public int MaxLength { get; set; }
        public List<string> AllowedValues { get; set; }

        public DeviceStringSetting()
        {
        }

        public DeviceStringSetting(string name, string label)
            : base(name, label)
        {
        }
    }

    [Serializable]
    public class FiscalRegisterPaymentType
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public FiscalRegisterPaymentType()
        { }
    }
}
