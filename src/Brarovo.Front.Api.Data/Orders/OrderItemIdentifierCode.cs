namespace Brarovo.Front.Api.Data.Orders
{
    using System;
    using System.Collections.Generic;
    using Attributes.JetBrains;

    /// <summary>
    /// Представляет информацию об идентификаторе кода, привязанном к блюду.
    /// </summary>
    [Serializable]
    public class OrderItemIdentifierCode
    {
        /// <summary>
        /// Идентификатор кода.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Режимы работы с кодом.
        /// </summary>
        public IdentifierCodeFlags Flags { get; set; }

        /// <summary>
        /// Информация о коде.
        /// </summary>
        [NotNull]
        public IdentifierCode Code { get; set; }

        /// <summary>
        /// Результат валидации.
        /// </summary>
        [CanBeNull]
        public Dictionary<string, CodeVerificationResult> VerificationResults { get; set; }
    }

    /// <summary>
    /// Представляет идентификатор кода, привязанный к блюду.
    /// </summary>
    [Serializable]
    public class IdentifierCode
    {
        /// <summary>
        /// Значение кода.
        /// </summary>
        public string Value { get; set; }
    }
}
