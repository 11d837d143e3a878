using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Device.Settings;
#if JETBRAINS_ANNOTATIONS
using Brarovo.Front.Api.Attributes.JetBrains;
#endif

namespace Brarovo.Front.Api.Data.Device.Results
{
    /// <summary>
    /// Результат работы на устройстве
    /// </summary>
    [Serializable]
    public class PostResult
    {
        private bool success;
        private string message;
        
        /// <summary>
        /// Результат операции
        /// </summary>
        public bool Success
        {
            get => success;
            set => success = value;
        }

        /// <summary>
        /// Текст результата
        /// </summary>
        public string Message
        {
            get => message;
            set => message = value;
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public PostResult()
        {
        }
    }

    /// <summary>
    /// Результат успешной работы на устройстве
    /// </summary>
    [Serializable]
    public class OkResult : PostResult
    {
        private bool warnings;
        
        /// <summary>
        /// Признак того, что при операции были предупреждения
        /// </summary>
        public bool Warnings
        {
            get => warnings;
            set => warnings = value;
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public OkResult(bool warnings)
        {
            Success = true;
            this.warnings = warnings;
        }
    }

    /// <summary>
    /// Результат работы на устройстве с ошибкой
    /// </summary>
    [Serializable]
    public class ErrorResult : PostResult
    {
        private string details;
        
        /// <summary>
        /// Детали ошибки
        /// </summary>
        public string Details { get => details; set => details = value; }
        
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="details"> Детали ошибки</param>
        public ErrorResult(string details)
        {
            this.details = details;
        }
    }

    /// <summary>
    /// Результат работы кассового аппарата
    /// </summary>
    [Serializable]
    public class CashRegisterResult : PostResult
    {
        private decimal? cashSum;
        private decimal? totalIncomeSum;
        private int? session;
        private string serialNumber;
        private int? documentNumber;
        private int? saleNumber;
        private int? billNumber;
        private List<CashRegisterVatData> dailyVatTotalizers;
        private List<CashRegisterVatData> chequeVatTotalizers;
        private string rtcDateTime;
        private string documentSign;
        private string fnSerialNumber;
        private bool? nearPaperEnd;
        
        public decimal? CashSum
        {
            get => cashSum;
            set => cashSum = value;
        }

        public decimal? TotalIncomeSum
        {
            get => totalIncomeSum;
            set => totalIncomeSum = value;
        }

        public int? Session
        {
            get => session;
            set => session = value;
        }

        public string SerialNumber
        {
            get => serialNumber;
            set => serialNumber = value;
        }

        public int? DocumentNumber
        {
            get => documentNumber;
            set => documentNumber = value;
        }

        public int? SaleNumber
        {
            get => saleNumber;
            set => saleNumber = value;
        }

        public int? BillNumber
        {
            get => billNumber;
            set => billNumber = value;
        }

        public List<CashRegisterVatData> DailyVatTotalizers
        {
            get => dailyVatTotalizers;
            set => dailyVatTotalizers = value;
        }

        public List<CashRegisterVatData> ChequeVatTotalizers
        {
            get => chequeVatTotalizers;
            set => chequeVatTotalizers = value;
        }

        public string RtcDateTime
        {
            get => rtcDateTime;
            set => rtcDateTime = value;
        }

        public string DocumentSign
        {
            get => documentSign;
            set => documentSign = value;
        }

        public string FnSerialNumber
        {
            get => fnSerialNumber;
            set => fnSerialNumber = value;
        }

        public bool? NearPaperEnd
        {
            get => nearPaperEnd;
            set => nearPaperEnd = value;
        }

        public CashRegisterResult(decimal? cashSum, decimal? totalIncomeSum, int? session, string serialNumber, int? documentNumber, int? saleNumber, int? billNumber, string rtcDateTime, string documentSign, string fnSerialNumber, bool? nearPaperEnd)
        {
            this.cashSum = cashSum;
            this.totalIncomeSum = totalIncomeSum;
            this.session = session;
            this.serialNumber = serialNumber;
            this.documentNumber = documentNumber;
            this.saleNumber = saleNumber;
            this.billNumber = billNumber;
            this.rtcDateTime = rtcDateTime;
            this.documentSign = documentSign;
            this.fnSerialNumber = fnSerialNumber;
            this.nearPaperEnd = nearPaperEnd;
        }
    }
    
    /// <summary>
    /// 4.14.2 Статус ККМ (агрегированный статус ФР и ОФД)
    /// </summary>
    [Serializable]
    public class CashRegisterStatus
    {
        private DateTime? registerDateTime;
        private int? errorCode;
        private bool haveRegisterDateTime;

        private bool? isOfdConnected;
        private int? sessionStatus;
        private bool? restaurantMode;
        private bool? offlineMode;
        private bool? fiscalStorage;
        private string extendedStatus;

        private int? ofdResponseCode;
        private int? fnResponseCode;
        private int? ofdBufferedDocuments;
        private int? ofdDocumentNumber;
        private int? ofdFirstUnsentDocumentNumber;
        private string ofdUrl;
        
        private string ofdOrgName;
        private string ofdSalesAddress;
        
        private string ofdKkmRegistrationNumber;
        private string ofdChequeDateTime;
        private double? ofdChequeSum;
        private string ofdTaxpayerIdNumber;

        private string statusBarInfo;
        private string serialNumber;
        private int? sessionNumber;
        
        private double? salesSumTotal;
        private double? salesSum;
        private int? refundsCount;
        private double? refundsSum;
        private int? cancelCount;
        private double? cancelSum;

        private double? cashPaymentSum;
        private double? nonCashPaymentsSum;
        
        private int? salesCount;
        private bool? nearPaperEnd;
        
        /// <summary>
        /// Дата и время на часах ККТ
        /// </summary>
        public DateTime? RegisterDateTime
        {
            get => registerDateTime;
            set => registerDateTime = value;
        }
        
        /// <summary>
        /// код ошибки
        /// </summary>
        public int? ErrorCode
        {
            get => errorCode;
            set => errorCode = value;
        }
        
        public bool HaveRegisterDateTime
        {
            get => haveRegisterDateTime;
            set => haveRegisterDateTime = value;
        }
        
		/// <summary>
		/// признак наличия соединения с ОФД
		/// </summary>
        public bool? IsOfdConnected
        {
            get => isOfdConnected;
            set => isOfdConnected = value;
        }
        
        /// <summary>
        /// Код состояния смены
        /// </summary>
        public int? SessionStatus
        {
            get => sessionStatus;
            set => sessionStatus = value;
        }
        
        /// <summary>
        /// Признак режима работы устройства. true - кассовый режим, false - режим принтера чеков (для регистраторов, с 01.07.2019 все ФР должны быть в кассовом режиме, кроме ФР без фискальной памяти, типа РР-К)
        /// </summary>
        public bool? RestaurantMode
        {
            get => restaurantMode;
            set => restaurantMode = value;
        }
        
        /// <summary>
        /// Признак автономного режима работы. True - автономный режим работы, False - обычный режим работы
        /// </summary>
        public bool? OfflineMode
        {
            get => offlineMode;
            set => offlineMode = value;
        }
        
		/// <summary>
		/// True - продажи выполняются в фискальный накопитель, False - нет ФН
		/// </summary>
        public bool? FiscalStorage
        {
            get => fiscalStorage;
            set => fiscalStorage = value;
        }
        
        /// <summary>
        /// Расширенный статус
        /// </summary>
        public string ExtendedStatus
        {
            get => extendedStatus;
            set => extendedStatus = value;
        }

		/// <summary>
        /// Код ответа ОФД. null - если нет ответа. Содержит код неподтвержденного документа. 1-й байт – код типа документа. Если 1-й байт == 11  – либо документ Отчет о фискализации, либо Отчет об изменении параметров регистрации либо заявление об изменениях МОО.
        /// </summary>
        public int? OfdResponseCode
        {
            get => ofdResponseCode;
            set => ofdResponseCode = value;
        }
        
        public int? FnResponseCode
        {
            get => fnResponseCode;
            set => fnResponseCode = value;
        }

		/// <summary>
        /// Количество буферизованных документов. Неотправленных документов в ОФД
        /// </summary>
        public int? OfdBufferedDocuments
        {
            get => ofdBufferedDocuments;
            set => ofdBufferedDocuments = value;
        }

		/// <summary>
        /// Номер документа, полученный от ОФД. Номер **последнего чека**, отправленного в ОФД. null - нет ОФД, или чеков на ККТ не пробито.
        /// </summary>
        public int? OfdDocumentNumber
        {
            get => ofdDocumentNumber;
            set => ofdDocumentNumber = value;
        }

		/// <summary>
        /// Номер **первого неотправленного** чека в ОФД
        /// </summary>
        public int? OfdFirstUnsentDocumentNumber
        {
            get => ofdFirstUnsentDocumentNumber;
            set => ofdFirstUnsentDocumentNumber = value;
        }

		/// <summary>
        /// допустимый адрес сервера, указанный в фискальном документе «Отчет о регистрации / изменении параметров регистрации ККТ» (ФФД 1.05) или «Отчет о фискализации» (ФФД 1.02)
        /// </summary>
        public string OfdUrl
        {
            get => ofdUrl;
            set => ofdUrl = value;
        }

		/// <summary>
        /// Наименование организации из фискального документа «кассовый чек» или «Отчет об изменении параметров регистрации»
        /// </summary>
        public string OfdOrgName
        {
            get => ofdOrgName;
            set => ofdOrgName = value;
        }
        
        /// <summary>
        /// Место расчетов (Адрес сайта ФНС) из фискального документа «кассовый чек» или «Отчет об изменении параметров регистрации» (ФФД 1.05)
        /// </summary>
        public string OfdSalesAddress
        {
            get => ofdSalesAddress;
            set => ofdSalesAddress = value;
        }

		/// <summary>
        /// Регистрационный номер ККТ из фискального документа «кассовый чек» или «Отчет об изменении параметров регистрации»
        /// </summary>
        public string OfdKkmRegistrationNumber
        {
            get => ofdKkmRegistrationNumber;
            set => ofdKkmRegistrationNumber = value;
        }

		/// <summary>
        /// Дата и время ФД  из фискального документа «кассовый чек» или «Отчет об изменении параметров регистрации»
        /// </summary>
        public string OfdChequeDateTime
        {
            get => ofdChequeDateTime;
            set => ofdChequeDateTime = value;
        }

		/// <summary>
        /// Итоговая сумма чека ФД из фискального документа «Кассовый чек», «Отчет об изменении параметров регистрации»
        /// </summary>
        public double? OfdChequeSum
        {
            get => ofdChequeSum;
            set => ofdChequeSum = value;
        }

		/// <summary>
        /// ИНН организации из фискального документа «кассовый чек» или «Отчет об изменении параметров регистрации»
        /// </summary>
        public string OfdTaxpayerIdNumber
        {
            get => ofdTaxpayerIdNumber;
            set => ofdTaxpayerIdNumber = value;
        }
        
        /// <summary>
        /// режим работы
        /// </summary>
        public string StatusBarInfo
        {
            get => statusBarInfo;
            set => statusBarInfo = value;
        }
        
        /// <summary>
        /// заводской номер ККТ из фискального документа «кассовый чек» или «Отчет об изменении параметров регистрации»
        /// </summary>
        public string SerialNumber
        {
            get => serialNumber;
            set => serialNumber = value;
        }

		/// <summary>
        /// Сквозной номер смены из фискального документа «кассовый чек» или «Отчет об изменении параметров регистрации»
        /// </summary>
        public int? SessionNumber
        {
            get => sessionNumber;
            set => sessionNumber = value;
        }
        
        /// <summary>
        /// Сумма продаж сегодня с учетом доходов из внесения + сумма возвратов
        /// </summary>
        public double? SalesSumTotal
        {
            get => salesSumTotal;
            set => salesSumTotal = value;
        }

		/// <summary>
        /// Общая сумма продаж
        /// </summary>
        public double? SalesSum
        {
            get => salesSum;
            set => salesSum = value;
        }
        
        /// <summary>
        /// Количество возвратов
        /// </summary>
        public int? RefundsCount
        {
            get => refundsCount;
            set => refundsCount = value;
        }

		/// <summary>
        /// Сумма возвратов
        /// </summary>
        public double? RefundsSum
        {
            get => refundsSum;
            set => refundsSum = value;
        }
        
        /// <summary>
        /// Кол-во аннулированных чеков
        /// </summary>
        public int? CancelCount
        {
            get => cancelCount;
            set => cancelCount = value;
        }

		/// <summary>
        /// Сумма аннулированных чеков
        /// </summary>
        public double? CancelSum
        {
            get => cancelSum;
            set => cancelSum = value;
        }
        
        /// <summary>
        /// Наличными
        /// </summary>
        public double? CashPaymentSum
        {
            get => cashPaymentSum;
            set => cashPaymentSum = value;
        }

		/// <summary>
        /// Безналичными
        /// </summary>
        public double? NonCashPaymentsSum
        {
            get => nonCashPaymentsSum;
            set => nonCashPaymentsSum = value;
        }
        
        public int? SalesCount
        {
            get => salesCount;
            set => salesCount = value;
        }

        public bool? NearPaperEnd
        {
            get => nearPaperEnd;
            set => nearPaperEnd = value;
        }
    }

    /// <summary>
    /// Результат работы прямой команды на устройстве.
    /// Бинарный вывод на устройство для отображения в логах
    /// </summary>
    [Serializable]
    public class DirectIoResult
    {
        private Print.Document document;
        private Dictionary<string, string> resultData;

        /// <summary>
        /// Бинарный вывод на устройство для отображения в логах,
        /// null – отображение логов не требуется.
        /// </summary>
        [CanBeNull]
        public Print.Document Document { get => document; set => document = value;}

        /// <summary>
        /// Данные для распечатки
        /// </summary>
        public Dictionary<string, string> ResultData { get => resultData; set => resultData = value; }

        public DirectIoResult()
        {
        }
        
        /// <summary>
        /// Конструктор
        /// </summary>
        public DirectIoResult(Print.Document document, Dictionary<string, string> resultData)
        {
            this.document = document;
            this.resultData = resultData;
        }
    }

    /// <summary>
    /// Результат автопоиска устройства
    /// </summary>
    [Serializable]
    public class AutosearchDeviceSettingsResult
    {
        private List<DeviceSetting> settings;

        /// <summary>
        /// Перечень найденных настроек
        /// </summary>
        public List<DeviceSetting> Settings { get => settings; set => settings = value; }
        
        /// <summary>
        /// Конструктор
        /// </summary>
        public AutosearchDeviceSettingsResult()
        {
        }
        
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="settings"> Перечень найденных настроек</param>
        public AutosearchDeviceSettingsResult(List<DeviceSetting> settings)
        {
            this.settings = settings;
        }
    }

    /// <summary>
    /// Результат конфигурирования настроек устройства с фронтовым интерфейсом с заранее заданными настройками.
    /// </summary>
    [Serializable]
    public class ConfigureDeviceSettingsResult
    {
        private bool isSettingsConfigured;

        /// <summary>
        /// Признак успешной конфигурации настроек устройства
        /// </summary>
        public bool IsSettingsConfigured { get => isSettingsConfigured; set => isSettingsConfigured = value; }

        /// <summary>
        /// Конструктор
        /// </summary>
        public ConfigureDeviceSettingsResult()
        {
        }
        
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="isSettingsConfigured"> Признак успешной конфигурации настроек устройства</param>
        public ConfigureDeviceSettingsResult(bool isSettingsConfigured)
        {
            this.isSettingsConfigured = isSettingsConfigured;
        }
    }

    /// <summary>
    /// Результат проверки ФФД 12 маркировочного кода.
    /// </summary>
    [Serializable]
    public class CheckFfd12MarkingResult
    {
        private bool isOnlineValidationError;
        private string onlineValidationErrorDescription;
        private int? itemProcessCode;
        private int? markingCodeType;
        private int? markingParseResult;
        private int? localValidateResult;
        private int? onlineValidateResult;
        private int? itemStatusCode;

        /// <summary>
        /// Флаг ошибки проведения онлайн-проверки
        /// </summary>
        public bool IsOnlineValidationError { get => isOnlineValidationError; set => isOnlineValidationError = value; }

        /// <summary>
        /// Ошибка онлайн-проверки для вывода в командную строку
        /// </summary>
        public string OnlineValidationErrorDescription { get => onlineValidationErrorDescription; set => onlineValidationErrorDescription = value; }

        /// <summary>
        /// Код обработки КИ:
        /// 0 – товарная группа не идентифицирована,
        /// 1- товарная группа идентифицирована,
        /// 2- положительная идентификация (КиЗ является КиЗ, подлежащим обработке),
        /// 255- отрицательная идентификация (КиЗ не является КиЗ, подлежащим обработке)
        /// </summary>
        public int? ItemProcessCode { get => itemProcessCode; set => itemProcessCode = value; }

        /// <summary>
        /// Код типа КИ
        /// </summary>
        public int? MarkingCodeType { get => markingCodeType; set => markingCodeType = value; }

        /// <summary>
        /// Признак результата парсинга
        /// </summary>
        public int? MarkingParseResult { get => markingParseResult; set => markingParseResult = value; }

        /// <summary>
        /// Признак результата локальной проверки
        /// </summary>
        public int? LocalValidateResult { get => localValidateResult; set => localValidateResult = value; }

        /// <summary>
        /// Код выполнения проверки КИ:
        /// 0 – проверку КИ выполнить не удалось, статус КИ не известен
        /// 1 – КИ не найден в системе ФЗ «Честный знак»
        /// 2 – КИ найден в системе ФЗ «Честный знак»
        /// </summary>
        public int? OnlineValidateResult { get => onlineValidateResult; set => onlineValidateResult = value; }

        /// <summary>
        /// Статус КИ:
        /// 0 – признак отсутствует
        /// 1 – в обороте
        /// 2 – выведен из оборота
        /// </summary>
        public int? ItemStatusCode { get => itemStatusCode; set => itemStatusCode = value; }

        /// <summary>
        /// Конструктор
        /// </summary>
        public CheckFfd12MarkingResult()
        {
        }

        public CheckFfd12MarkingResult(bool isOnlineValidationError, string onlineValidationErrorDescription, int? itemProcessCode, int? markingCodeType, int? markingParseResult, int? localValidateResult, int? onlineValidateResult, int? itemStatusCode)
        {
            this.isOnlineValidationError = isOnlineValidationError;
            this.onlineValidationErrorDescription = onlineValidationErrorDescription;
            this.itemProcessCode = itemProcessCode;
            this.markingCodeType = markingCodeType;
            this.markingParseResult = markingParseResult;
            this.localValidateResult = localValidateResult;
            this.onlineValidateResult = onlineValidateResult;
            this.itemStatusCode = itemStatusCode;
        }
    }

    [Serializable]
    public class FiscalTagsResult
    {
        private int documentType;
        private List<Tasks.FiscalTag> tags;

        public int DocumentType { get => documentType; set => documentType = value; }

        public List<Tasks.FiscalTag> Tags { get => tags; set => tags = value; }

        /// <summary>
        /// Конструктор
        /// </summary>
        public FiscalTagsResult()
        {
        }

        public FiscalTagsResult(int documentType, List<Tasks.FiscalTag> tags)
        {
            this.documentType = documentType;
            this.tags = tags;
        }
    }
}
