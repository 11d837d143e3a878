using System;
using Brarovo.Front.Api.Data.Device.Settings;
#if JETBRAINS_ANNOTATIONS
using Brarovo.Front.Api.Attributes.JetBrains;
#endif

namespace Brarovo.Front.Api.Data.Device.Results
{
    /// <summary>
    /// Состояние/информация об устройстве
    /// </summary>
    [Serializable]
    public class DeviceInfo
    {
        private State state;
        private string comment;
        private DeviceSettings settings;

        /// <summary>
        /// Состояние устройства
        /// </summary>
        public State State { get => state; set => state = value; }

        /// <summary>
        /// Комментарий к состоянию устройства
        /// </summary>
        public string Comment { get => comment; set => comment = value; }
        
        /// <summary>
        /// Настройки устройства, при <code>null</code> ни одно из устройств плагина не может быть запущено
        /// </summary>
        public DeviceSettings Settings { get => settings; set => settings = value;}

        /// <summary>
        /// Конструктор
        /// </summary>
        public DeviceInfo()
        {
        }
        
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="state"> Состояние устройства</param>
        /// <param name="comment"> Комментарий к состоянию устройства</param>
        /// <param name="settings">Настройки устройства</param>
        public DeviceInfo(State state, string comment, DeviceSettings settings)
        {
            this.state = state;
            this.comment = comment;
            this.settings = settings;
        }
    }
}
