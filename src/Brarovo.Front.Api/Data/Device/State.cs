using System;

namespace Brarovo.Front.Api.Data.Device
{
    /// <summary> Тип состояния драйвера </summary>
    [Serializable]
    public enum State
    {
        /// <summary> Состояние не определено </summary>
        Unknown = 0,
        /// <summary> Новый драйвер </summary>
        New,
        /// <summary> Драйвер остановлен </summary>
        Stopped,
        /// <summary> Запуск драйвера </summary>
        Starting,
        /// <summary> Драйвер на связи </summary>
        Running,
        /// <summary> Драйвер приостановлен </summary>
        Paused,
        /// <summary> Остановка драйвера </summary>
        Stopping,
        /// <summary> Подключение невозможно </summary>
        Shutdown,
        /// <summary> Настройка и калибровка устройства </summary>
        RuntimeSetup
    }
}
