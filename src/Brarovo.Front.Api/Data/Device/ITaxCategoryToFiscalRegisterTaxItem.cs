using Brarovo.Front.Api.Attributes.JetBrains;
using System;
using System.Runtime.Serialization;

namespace Brarovo.Front.Api.Data.Device
{
    /// <summary>
    /// Соответствие категории налога (НДС) к категории на ККМ
    /// </summary>
    public interface ITaxCategoryToFiscalRegisterTaxItem : ISerializable
    {
        /// <summary>
        /// Id категории налога
        /// </summary>
        Guid? TaxCategoryId { get; }

        /// <summary>
        /// Ставка НДС
        /// </summary>
        decimal TaxPercent { get; }

        /// <summary>
        /// Код категории налога на ККМ
        /// </summary>
        [NotNull]
        string TaxId { get; }
    }
}
