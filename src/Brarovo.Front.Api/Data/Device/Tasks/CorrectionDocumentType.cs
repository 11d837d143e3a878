using System;

namespace Brarovo.Front.Api.Data.Device.Tasks
{
    /// <summary>
    /// Тип документа коррекции
    /// </summary>
    [Serializable]
    public enum CorrectionDocumentType
    {
        /// <summary>
        /// Приход
        /// </summary>
        Sale = 1,

        /// <summary>
        /// Возвращен приход
        /// </summary>
        SaleRefund = 2,

        /// <summary>
        /// Расход
        /// </summary>
        Buy = 3,

        /// <summary>
        /// Возвращен расход
        /// </summary>
        BuyRefund = 4
    }
}
