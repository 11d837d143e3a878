using System;

namespace Brarovo.Front.Api.Data.Device.Tasks
{
    /// <summary>
    /// Тип признака способа рассчета
    /// </summary>
    [Serializable]
    public enum ChequeTransferType
    {
        /// <summary>
        /// Предоплата 100%
        /// </summary>
        FullPrepayment = 1,

        /// <summary>
        /// Предоплата
        /// </summary>
        PartialPrepayment = 2,

        /// <summary>
        /// Аванс
        /// </summary>
        Advance = 3,

        /// <summary>
        /// Полная оплата, в том числе с учетом аванса (предварительной оплаты) в момент рассчета
        /// </summary>
        FullPayment = 4,

        /// <summary>
        /// Частичный расчет и кредит 
        /// </summary>
        PartialCredit = 5,

        /// <summary>
        /// Передача в кредит
        /// </summary>
        Credit = 6,

        /// <summary>
        /// Оплата кредита
        /// </summary>
        RepaymentOfCredit = 7
    }
}
