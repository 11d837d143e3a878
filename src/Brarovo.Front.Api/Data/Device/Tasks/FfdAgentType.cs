using System;
using System.Runtime.CompilerServices;

namespace Brarovo.Front.Api.Data.Device.Tasks
{
    /// <summary>
    /// Типы агентов
    /// </summary>
    [Serializable]
    public enum FfdAgentType
    {
        /// <summary>
        /// Банковский платежный агент
        /// </summary>
        BankPaymentAgent = 1,
        /// <summary>
        /// Банковский платежный субагент
        /// </summary>
        BankPaymentSubagent = 1 << 1,
        /// <summary>
        /// Платежный агент
        /// </summary>
        PaymentAgent = 1 << 2,
        /// <summary>
        /// Платежный субагент
        /// </summary>
        PaymentSubagent = 1 << 3,
        /// <summary>
        /// Поверенный
        /// </summary>
        Attorney = 1 << 4,
        /// <summary>
        /// Комиссионер
        /// </summary>
        Commissioner = 1 << 5,
        /// <summary>
        /// Агент
        /// </summary>
        Agent = 1 << 6,
    }
}
