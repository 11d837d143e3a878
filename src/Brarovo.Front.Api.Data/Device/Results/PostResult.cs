using System;

namespace Brarovo.Front.Api.Data.Device.Results
{
    [Serializable]
    public class PostResult
    {
        /// <summary>
        /// Успешно ли была выполнена операция
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// Сообщения о результате выполнения операции
        /// </summary>
        public string Message { get; set; }
    }
}
