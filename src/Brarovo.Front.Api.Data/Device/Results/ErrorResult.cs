using System;

namespace Brarovo.Front.Api.Data.Device.Results
{
    /// <summary>
    /// Результат неуспешного вызова метода устройства
    /// </summary>
    [Serializable]
    public class ErrorResult : PostResult
    {
        /// <summary>
        /// Подробности об ошибке
        /// </summary>
        public string Details { get; set; }

        /// <summary>
        /// Создает неуспешный результат выполнения метода устройства
        /// </summary>
        /// <param name="details">Подробности об ошибке</param>
        public ErrorResult(string details)
        {
            Details = details;
        }
    }
}
