using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Common;
using System;
using System.Collections.Generic;

namespace Brarovo.Front.Api.Data.Device
{
    /// <summary>
    /// Фискальный регистратор
    /// </summary>
    public interface ICashRegisterInfo : IEntity
    {
        /// <summary>
        /// Получает имя типа модели драйвера устройства.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Дружественное имя устройства, определённое администратором.
        /// </summary>
        string FriendlyName { get; }

        /// <summary>
        /// Порядковый номер.
        /// </summary>
        int Number { get; }

        /// <summary> Статус устройства привязан к драйверу </summary>
        bool HasDriver { get; }

        /// <summary> Является ли устройство виртуальным (не аппаратным) </summary>
        bool IsVirtual { get; }

        /// <summary>
        /// Печать полных данных по ФН
        /// </summary>
        bool FullCheque { get; }

        /// <summary>
        /// Серийный номер устройства
        /// </summary>
        string SerialNumber { get; }

        /// <summary>
        /// Печатать сдачу
        /// </summary>
        bool PrintChange { get; }

        /// <summary>
        /// Печатать НДС отдельно
        /// </summary>
        bool PrintNds { get; }

        /// <summary>
        /// Проверять денежный ящик
        /// </summary>
        bool CheckCashDrawer { get; }

        /// <summary>
        /// Идентификатор виртуального принтера чеков. Может быть null.
        /// </summary>
        Guid? VirtualChequePrinterId { get; }

        /// <summary>
        /// Флажок "Эмуляция дневных смен"
        /// </summary>
        bool EmulateDayShift { get; }

        /// <summary>
        /// Флажок "Эмуляция фискальных чеков" 
        /// </summary>
        bool EmulateFiscalCheques { get; }

        /// <summary>
        /// Галочка "Эмуляция фискальных отчётов" 
        /// </summary>
        bool EmulateFiscalReports { get; }

        /// <summary>
        /// Способ закрытия смены
        /// </summary>
        CashRegisterCloseEncashmentSetup CloseEncashmentSetup { get; }

        /// <summary>
        /// Указывает, следует ли печатать порядковый номер чека
        /// </summary>
        bool PrintOrderNumber { get; }

        /// <summary>
        /// Получает, поддерживает ли касса интеграцию с ОФД
        /// </summary>
        bool IsOfdSupported { get; }

        /// <summary>
        /// Получает признак, поддерживает ли касса версию протокола ОФД, большую или равную 1.0
        /// </summary>
        bool IsOfdVersionHigher10 { get; }

        /// <summary>
        /// Виды оплат к кодам типов оплат на кассе
        /// </summary>
        [NotNull]
        IReadOnlyList<IPaymentTypeToFiscalRegisterPaymentTypeId> PaymentTypeToFiscalRegisterPaymentTypeIds { get; }

        /// <summary>
        /// Категории налогов к кодам налогов на кассе
        /// </summary>
        [NotNull]
        IReadOnlyList<ITaxCategoryToFiscalRegisterTaxItem> TaxCategoryToFiscalRegisterTaxItems { get; }
    }
}
