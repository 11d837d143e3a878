using System;

namespace Brarovo.Front.Api.Data.Device.Settings
{
    /// <summary>
    /// Параметры кассового драйвера.
    /// </summary>
    [Serializable]
    // ReSharper disable once InconsistentNaming
    public class CashRegisterDriverParameters : PrinterDriverParameters
    {
        /// <summary>
        /// Регистр умеет печатать нефискальный текст.
        /// </summary>
        public bool CanPrintText { get; set; }

        /// <summary>
        /// Передаются ли нулевые суммы наличных при закрытии смены?
        /// </summary>
        public bool ZeroCashOnClose { get; set; }

        /// <summary>
        /// Можно ли вносить деньги в кассу после закрытия смены?
        /// </summary>
        public bool SupportsPayInAfterSessionClose { get; set; }

        /// <summary>
        /// Поддерживается ли отмена документов на уровне драйвера?
        /// </summary>
        public bool IsCancellationSupported { get; set; }

        /// <summary>
        /// Поддерживается ли проверка номера текущего документа?
        /// </summary>
        public bool IsBillTaskSupported { get; set; }

        /// <summary>
        /// Необходимо ли выполнять проверку напечатанного номера фискального документа?
        /// </summary>
        public bool NeedToCheckBillNumber { get; set; }

        /// <summary>
        /// Поддерживается ли получение статуса драйвера?
        /// </summary>
        public bool IsRegisterStatusSupported { get; set; }

        /// <summary>
        /// Печатать ли нефискальный чек при предоплате?
        /// </summary>
        public bool PrintNonFiscalPrepayCheque { get; set; }

        /// <summary>
        /// Печатать ли детализированный чек при расчете с предоплатой?
        /// </summary>
        public bool PrintDetailedChequeWithPrepay { get; set; }

        /// <summary>
        /// Поддерживается ли печать чека коррекции (чека дубликата), со своим номером чека.
        /// </summary>
        public bool IsCustomDuplicateCheckSupported { get; set; }

        /// <summary>
        /// Поддерживается ли Касса у Приемщика.
        /// </summary>
        public bool IsBuyChequeSupported { get; set; }

        public bool IsMultipleMarkingCodesPerUnitSupported { get; set; }
    }
}
