/*
 * Wraps an IScaleFactory: the shared factory members come from RemotableDeviceFactory, and Create
 * asks the wrapped factory for a scale and returns it wrapped in a RemotableScale, typed as
 * IScale.
 */
using System;

using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Device.Settings;
using Brarovo.Front.Api.Devices;

namespace Brarovo.Front.Api.RemotingHelpers
{
    /// <summary>
    /// Remotable IScaleFactory.
    /// </summary>
    internal sealed class RemotableScaleFactory : RemotableDeviceFactory, IScaleFactory
    {
        private readonly IScaleFactory scaleFactory;

        /// <summary>
        /// There is no null check of its own here; the base constructor rejects a null factory
        /// before this body runs.
        /// </summary>
        public RemotableScaleFactory([NotNull] IScaleFactory scaleFactory) : base(scaleFactory)
        {
            this.scaleFactory = scaleFactory;
        }

        public IScale Create(Guid deviceId, DeviceSettings settings)
        {
            // If the wrapped factory returns null, the RemotableScale constructor throws
            // ArgumentNullException.
            return new RemotableScale(scaleFactory.Create(deviceId, settings));
        }
    }
}
