using System;

namespace Brarovo.Front.Api.Data.Device.Results
{
    /// <summary>
    /// Результат вызова метода устройства
    /// </summary>
    [Serializable]
    public class OkResult : PostResult
    {
        /// <summary>
        /// Если Success = true, то показывает, удачно ли в случае необходимости выполнены внешние вызовы
        /// </summary>
        public bool Warnings { get; set; }

        /// <summary>
        /// Создает успешный результат выполнения метода устройства
        /// </summary>
        /// <param name="warnings">Показывает удалось ли выполнить дополнительные внешние операции</param>
        public OkResult(bool warnings)
        {
            Success = true;
            Warnings = warnings;
        }
    }
}
