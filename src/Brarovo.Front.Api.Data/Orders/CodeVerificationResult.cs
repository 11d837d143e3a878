namespace Brarovo.Front.Api.Data.Orders
{
    using System;
    using System.Collections.Generic;
    using Attributes.JetBrains;

    /// <summary>
    /// Представляет базовый результат валидации кода.
    /// </summary>
    [Serializable]
    public class CodeVerificationResult
    {
        /// <summary>
        /// Возвращает данный код прошел валидацию или нет.
        /// </summary>
        public bool IsAllowed { get; set; }

        /// <summary>
        /// Параметры валидации кода.
        /// </summary>
        public Dictionary<string, string> Parameters { get; set; }

        /// <summary>
        /// Сообщение для кассира, которое будет отображаться на окне проведения заказа.
        /// </summary>
        public string UserMessage { get; set; }
    }


    /// <summary>
    /// Предоставляет информацию об идентификаторе кода фискального признака, привязанном к блюду.
    /// </summary>
    [Serializable]
    public class Ffd12FiscalVerificationResult : CodeVerificationResult
    {
        /// <summary>
        /// Результат локальной проверки с помощью Честный Знак.
        /// </summary>
        public int? LocalValidationResult { get; set; }
        
        /// <summary>
        /// Результат проверки через API ЧЗ, если разрешён офлайн.
        /// Только при наличии интернет-соединения.
        /// </summary>
        public int? OnlineValidationResult { get; set; }
    }
}
