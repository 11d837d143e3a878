using System;
using System.Collections.Generic;
using System.Xml.Serialization;
#if JETBRAINS_ANNOTATIONS
using Brarovo.Front.Api.Attributes.JetBrains;
#endif

namespace Brarovo.Front.Api.Data.Device.Settings
{
    [Serializable]
    [XmlInclude(typeof(DeviceBooleanSetting))]
    [XmlInclude(typeof(DeviceCustomEnumSetting))]
    [XmlInclude(typeof(DeviceCustomEnumSettingValue))]
    [XmlInclude(typeof(DeviceNumberSetting))]
    [XmlInclude(typeof(DeviceNumberSettingKind))]
    [XmlInclude(typeof(DeviceStringSetting))]
    public abstract class DeviceSetting
    {
        /// <summary>
        /// Имя настройки, наименование, используемое при поиске свойств
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Текстовая метка, которая отображается в окнах настроек
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Конструктор
        /// </summary>
        public DeviceSetting()
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="name"> Имя настройки, наименование, используемое при поиске свойств</param>
        /// <param name="label"> Текстовая метка, которая отображается в окнах настроек</param>
        public DeviceSetting(string name, string label)
        {
            Name = name;
            Label = label;
        }
    }

    [Serializable]
    public class DeviceBooleanSetting : DeviceSetting
    {
        private bool value;

        /// <summary>
        /// Значение свойства
        /// </summary>
        public bool Value { get => value; set => this.value = value; }

        /// <summary>
        /// Конструктор
        /// </summary>
        public DeviceBooleanSetting()
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="name"> Имя настройки, наименование, используемое при поиске свойств</param>
        /// <param name="label"> Текстовая метка, которая отображается в окнах настроек</param>
        public DeviceBooleanSetting(string name, string label) : base(name, label)
        {
        }
    }

    [Serializable]
    public class DeviceCustomEnumSetting : DeviceSetting
    {
        private bool isList;
        private List<DeviceCustomEnumSettingValue> values;

        /// <summary>
        /// Признак нескольких значений в поле Value
        /// </summary>
        public bool IsList { get => isList; set => isList = value; }

        /// <summary>
        /// Коллекция пользовательских значений
        /// </summary>
        public List<DeviceCustomEnumSettingValue> Values { get => values; set => values = value; }

        /// <summary>
        /// Конструктор
        /// </summary>
        public DeviceCustomEnumSetting()
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="name"> Имя настройки, наименование, используемое при поиске свойств</param>
        /// <param name="label"> Текстовая метка, которая отображается в окнах настроек</param>
        public DeviceCustomEnumSetting(string name, string label) : base(name, label)
        {
        }
    }

    [Serializable]
    public class DeviceCustomEnumSettingValue
    {
        private string name;
        private string label;
        private bool isDefault;
        
        /// <summary>
        /// Имя настройки, наименование, используемое при поиске свойств
        /// </summary>
        public string Name { get => name; set => name = value; }

        /// <summary>
        /// Текстовая метка, которая отображается в окнах настроек
        /// </summary>
        public string Label { get => label; set => label = value; }

        /// <summary>
        /// Признак элемента по умолчанию к конечном списке, должен быть только один
        /// </summary>
        public bool IsDefault { get => isDefault; set => isDefault = value; }

        /// <summary>
        /// Конструктор
        /// </summary>
        public DeviceCustomEnumSettingValue()
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="name"> Имя настройки, наименование, используемое при поиске свойств</param>
        /// <param name="label"> Текстовая метка, которая отображается в окнах настроек</param>
        public DeviceCustomEnumSettingValue(string name, string label)
        {
            this.name = name;
            this.label = label;
        }
    }

    [Serializable]
    public class DeviceNumberSetting : DeviceSetting
    {
        private decimal? minValue;
        private decimal? maxValue;
        private decimal? value;
        private DeviceNumberSettingKind settingKind;

        /// <summary>
        /// Минимальное значение свойства
        /// </summary>
        public decimal? MinValue { get => minValue; set => minValue = value; }
        
        /// <summary>
        /// Максимальное значение свойства
        /// </summary>
        public decimal? MaxValue { get => maxValue; set => maxValue = value; }
        
        /// <summary>
        /// Значение свойства
        /// </summary>
        public decimal? Value { get => value; set => this.value = value; }
        
        /// <summary>
        /// Вид цифрового свойства
        /// </summary>
        public DeviceNumberSettingKind SettingKind { get => settingKind; set => settingKind = value; }

        /// <summary>
        /// Конструктор
        /// </summary>
        public DeviceNumberSetting()
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="minValue">Минимальное значение свойства</param>
        /// <param name="maxValue">Максимальное значение свойства</param>
        /// <param name="value">Значение настройки</param>
        /// <param name="settingKind">Вид цифрового свойства</param>
        /// <param name="name"> Имя настройки, наименование, используемое при поиске свойств</param>
        /// <param name="label"> Текстовая метка, которая отображается в окнах настроек</param> 
        public DeviceNumberSetting(decimal? minValue, decimal? maxValue, decimal? value,
            DeviceNumberSettingKind settingKind, string name, string label) : base(name, label)
        {
            this.minValue = minValue;
            this.maxValue = maxValue;
            this.value = value;
            this.settingKind = settingKind;
        }
    }

    [Serializable]
    public class DeviceStringSetting : DeviceSetting
    {
        private string value;
        private int maxLength;
        private List<string> allowedValues;

        /// <summary>
        /// Значение свойства
        /// </summary>
        public string Value { get => value; set => this.value = value; }
        
        /// <summary>
        /// Максимальное количество символом в поле Value
        /// </summary>
        public int MaxLength { get => maxLength; set => maxLength = value; }

        /// <summary>
        /// Коллекция разрешенных значений свойства, если <code>null</code>, то любое
        /// </summary>
        public List<string> AllowedValues { get => allowedValues; set => allowedValues = value; }

        /// <summary>
        /// Конструктор
        /// </summary>
        public DeviceStringSetting()
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="name"> Имя настройки, наименование, используемое при поиске свойств</param>
        /// <param name="label"> Текстовая метка, которая отображается в окнах настроек</param>
        public DeviceStringSetting(string name, string label) : base(name, label)
        {
        }
    }
}
