/*
 * Describes what a cash register driver can do, on top of the page geometry and print abilities
 * inherited from PrinterDriverParameters, as a flat set of independent flags. Each flag is a
 * private field behind a pass-through property, so nothing is checked, derived or cross-validated
 * on get or set. With no constructor declared, a new instance starts with every flag false, so a
 * driver claims only the abilities it sets explicitly. The host reads these flags to decide which
 * register operations and cheque layouts to offer.
 */
using System;

namespace Brarovo.Front.Api.Data.Device.Settings
{
    /// <summary>
    /// Параметры драйвера кассового автомата
    /// </summary>
    [Serializable]
    public class CashRegisterDriverParameters : PrinterDriverParameters
    {
        /// <summary>
        /// Kept apart from the inherited printer flags such as CanPrintImage, so text printing is
        /// reported on its own even when image or barcode support is set.
        /// </summary>
        private bool canPrintText;
        private bool zeroCashOnClose;
        /// <summary>
        /// Describes a rule about pay-ins outside an open session; this class only carries the flag
        /// and does not move or count any cash.
        /// </summary>
        private bool supportsPayInAfterSessionClose;
        private bool isCancellationSupported;
        /// <summary>
        /// Independent of needToCheckBillNumber below; either may be true without the other.
        /// </summary>
        private bool isBillTaskSupported;
        private bool needToCheckBillNumber;
        /// <summary>
        /// Goes with the CashRegisterStatus result type in the results namespace; the flag itself
        /// is only stored here.
        /// </summary>
        private bool isRegisterStatusSupported;
        /// <summary>
        /// This flag and printDetailedChequeWithPrepay are separate fields, so both may be true or
        /// both false at once.
        /// </summary>
        private bool printNonFiscalPrepayCheque;
        private bool printDetailedChequeWithPrepay;
        private bool isCustomDuplicateCheckSupported;
        private bool isBuyChequeSupported;
        /// <summary>
        /// Stays false unless set, so an unset instance reports support for only one marking code
        /// per unit.
        /// </summary>
        private bool isMultipleMarkingCodesPerUnitSupported;

        /// <summary>
        /// Есть возможность печати его форматированного текста
        /// </summary>
        public bool CanPrintText { get => canPrintText; set => canPrintText = value; }

        /// <summary>
        /// При закрытии платежной сессии на кассе должно оказаться 0 наличности
        /// </summary>
        public bool ZeroCashOnClose  { get => zeroCashOnClose; set => zeroCashOnClose = value; }

        /// <summary>
        /// Разрешены операции внесения наличных без открытой платежной сессии.
        /// Используется для касс, печатающих электронный чек установленной в conf.xml длины.
        /// </summary>
        public bool SupportsPayInAfterSessionClose { get => supportsPayInAfterSessionClose; set => supportsPayInAfterSessionClose = value; }

        /// <summary>
        /// Касса может аннулировать неоконченные или завершенныйе чеки.
        /// </summary>
        public bool IsCancellationSupported { get => isCancellationSupported; set => isCancellationSupported = value; }

        /// <summary>
        /// Драйвер поддерживает задание "Напечатать фискальный чек"
        /// </summary>
        public bool IsBillTaskSupported { get => isBillTaskSupported; set => isBillTaskSupported = value; }

        /// <summary>
        /// Нужно ли проверять наличие номера счета в чеке
        /// </summary>
        public bool NeedToCheckBillNumber { get => needToCheckBillNumber; set => needToCheckBillNumber = value; }
        
        /// <summary>
        /// Драйвер возвращает состояние ККМ
        /// </summary>
        public bool IsRegisterStatusSupported { get => isRegisterStatusSupported; set => isRegisterStatusSupported = value; }

        /// <summary>
        /// Печатать ли предоплату нефискальным чеком
        /// </summary>
        public bool PrintNonFiscalPrepayCheque { get => printNonFiscalPrepayCheque; set => printNonFiscalPrepayCheque = value; }
        
        /// <summary>
        /// Печатать ли предоплату в составе фискального чека
        /// </summary>
        public bool PrintDetailedChequeWithPrepay { get => printDetailedChequeWithPrepay; set => printDetailedChequeWithPrepay = value; }
        
        /// <summary>
        /// Поддержка кассой проверки дубликата чека
        /// </summary>
        public bool IsCustomDuplicateCheckSupported { get => isCustomDuplicateCheckSupported; set => isCustomDuplicateCheckSupported = value; }
        
        /// <summary>
        /// Поддержка кассой продажи в кредит
        /// </summary>
        public bool IsBuyChequeSupported { get => isBuyChequeSupported; set => isBuyChequeSupported = value; }
        
        /// <summary>
        /// Поддержка кассой нескольких кодов маркировки на единицу товара
        /// </summary>
        public bool IsMultipleMarkingCodesPerUnitSupported { get => isMultipleMarkingCodesPerUnitSupported; set => isMultipleMarkingCodesPerUnitSupported = value; }
    }
}
