using System;

using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Device.Settings;
using Brarovo.Front.Api.Devices;

namespace Brarovo.Front.Api.RemotingHelpers
{
    /// <summary>
    /// Remotable IDeviceFactory.
    /// Змешивать функциональность в потомках.
    /// </summary>
    internal abstract class RemotableDeviceFactory : DisconnectableMarshalByRefObject
    {
        private readonly IDeviceFactory deviceFactory;

        protected RemotableDeviceFactory([NotNull] IDeviceFactory deviceFactory)
        {
            if (deviceFactory == null)
                throw new ArgumentNullException(nameof(deviceFactory));
            this.deviceFactory = deviceFactory;
        }

        /// <summary>
        /// Код драйвера производителя устройства.
        /// </summary>
        public string FactoryCode => deviceFactory.FactoryCode;

        /// <summary>
        /// Описание драйвера, которое будет отображаться в диалогах.
        /// </summary>
        public string Description => deviceFactory.Description;

        /// <summary>
        /// Настройки устройства по умолчанию.
        /// </summary>
        public DeviceSettings DefaultDeviceSettings => deviceFactory.DefaultDeviceSettings;
    }
}
