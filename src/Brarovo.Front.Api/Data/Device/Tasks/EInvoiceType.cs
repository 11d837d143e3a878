using System;

namespace Brarovo.Front.Api.Data.Device.Tasks
{
    /// <summary>
    /// Контактная информация о покупателе
    /// </summary>
    [Serializable]
    public enum EInvoiceType
    {
        /// <summary>
        /// Обязательные поля не указаны
        /// </summary>
        None = 0,

        /// <summary>
        /// Только ИНН
        /// </summary>
        OnlyTaxId = 1,

        /// <summary>
        /// Все
        /// </summary>
        Full = 2
    }
}
