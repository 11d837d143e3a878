using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Payments;
using System.Runtime.Serialization;

namespace Brarovo.Front.Api.Data.Device
{
    /// <summary>
    /// Настройка соответствия для вида оплаты к коду типа оплаты на кассе
    /// </summary>
    public interface IPaymentTypeToFiscalRegisterPaymentTypeId : ISerializable
    {
        /// <summary>
        /// Вид оплаты
        /// </summary>
        [NotNull]
        IPaymentType PaymentType { get; }

        /// <summary>
        /// Код типа оплаты на кассе
        /// </summary>
        [NotNull]
        string FiscalRegisterPaymentTypeId { get; }

        /// <summary>
        /// Используется ли вид оплаты по умолчанию
        /// </summary>
        bool IsDefaultNonCash { get; }
    }
}
