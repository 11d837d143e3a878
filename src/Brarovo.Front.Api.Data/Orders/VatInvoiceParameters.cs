namespace Brarovo.Front.Api.Data.Orders
{
    using System;
    using Attributes.JetBrains;

    /// <summary>
    /// Представляет параметры печати счет-фактуры.
    /// </summary>
    [Serializable, PublicAPI]
    public class VatInvoiceParameters
    {
        /// <summary>
        /// Номер документа.
        /// </summary>
        [CanBeNull]
        public string Number { get; set; }
    }
}
