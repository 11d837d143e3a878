using System;
using System.Collections.Generic;
using System.Xml.Serialization;
#if JETBRAINS_ANNOTATIONS
using Brarovo.Front.Api.Attributes.JetBrains;
#endif

namespace Brarovo.Front.Api.Data.Device.Settings
{
    [Serializable, XmlRoot]
	public class DeviceSettings
    {
        private string friendlyName;
        private bool autorun;
        private string factoryCode;
        private string description;
        private Guid? deviceId;
        [XmlElement] private List<DeviceSetting> settings;
        private InternalCustomerDisplaySettings customerDisplaySettings;
        
        /// <summary>
        /// Уникальное имя оборудования в рамках плагина
        /// </summary>
        [CanBeNull]
        public string FriendlyName
        {
            get => friendlyName;
            set => friendlyName = value;
        }

        /// <summary>
        /// Автозапуск устройства клиентом
        /// </summary>
        public bool Autorun
        {
            get => autorun;
            set => autorun = value;
        }

        /// <summary>
        /// Код производителя, не может быть пустой или <code>null</code>
        /// </summary>
        [NotNull]
        public string FactoryCode
        {
            get => factoryCode;
            set => factoryCode = value;
        }

        /// <summary>
        /// Описание устройства, не может быть пустой или <code>null</code>
        /// </summary>
        [NotNull]
        public string Description
        {
            get => description;
            set => description = value;
        }

        /// <summary>
        /// Идентификатор устройства
        /// </summary>
        public Guid? DeviceId
        {
            get => deviceId;
            set => deviceId = value;
        }

        /// <summary>
        /// Коллекция общих настроек для всех устройств,
        /// Может быть <code>null</code> или пустой
        /// </summary>
        public List<DeviceSetting> Settings
        {
            get => settings;
            set => settings = value;
        }
        
        /// <summary>
        /// Настройки дисплея покупателя для устройств
        /// </summary>
        public InternalCustomerDisplaySettings CustomerDisplaySettings
        {
            get => customerDisplaySettings;
            set => customerDisplaySettings = value;
        }
    }

    [Serializable]
    public class InternalCustomerDisplaySettings
    {
        private bool isEnabled;
        private string idleText;
        private int chars;
        private int rows;
        
        /// <summary>
        /// Активен ли дисплей покупателя
        /// </summary>
        public bool IsEnabled
        {
            get => isEnabled;
            set => isEnabled = value;
        }
        
        /// <summary>
        /// Информационный текст, отображаемый на главном окне (простаивающий) дисплея покупателя
        /// </summary>
        public string IdleText
        {
            get => idleText;
            set => idleText = value;
        }

        /// <summary>
        /// Ширина символов дисплея покупателя
        /// </summary>
        public int Chars
        {
            get => chars;
            set => chars = value;
        }
        
        /// <summary>
        /// Количество строк дисплея покупателя
        /// </summary>
        public int Rows
        {
            get => rows;
            set => rows = value;
        }

        public InternalCustomerDisplaySettings() { }

        public InternalCustomerDisplaySettings(bool isEnabled, string idleText, int chars, int rows)
        {
            this.isEnabled = isEnabled;
            this.idleText = idleText;
            this.chars = chars;
            this.rows = rows;
        }
    }

    [Serializable]
    public class CashRegisterSettings : DeviceSettings
    {
        private DeviceNumberSetting font0Width;
        private DeviceCustomEnumSetting ofdProtocolVersion;
        private List<Results.FiscalRegisterTaxItem> fiscalRegisterTaxItems;
        private List<FiscalRegisterPaymentType> fiscalRegisterPaymentTypes;

        /// <summary>
        /// Размер в пикселях для одного символа в выводимом тексте
        /// </summary>
        [CanBeNull]
        public DeviceNumberSetting Font0Width
        {
            get => font0Width;
            set => font0Width = value;
        }

        /// <summary>
        /// Вид протокола, по которому будет происходить отправка данных в ОФД
        /// </summary>
        [CanBeNull]
        public DeviceCustomEnumSetting OfdProtocolVersion
        {
            get => ofdProtocolVersion;
            set => ofdProtocolVersion = value;
        }

        /// <summary>
        /// Список типов налогов
        /// </summary>
        public List<Results.FiscalRegisterTaxItem> FiscalRegisterTaxItems
        {
            get => fiscalRegisterTaxItems;
            set => fiscalRegisterTaxItems = value;
        }

        /// <summary>
        /// Список типов оплаты кассового аппарата
        /// </summary>
        public List<FiscalRegisterPaymentType> FiscalRegisterPaymentTypes
        {
            get => fiscalRegisterPaymentTypes;
            set => fiscalRegisterPaymentTypes = value;
        }
    }
}
