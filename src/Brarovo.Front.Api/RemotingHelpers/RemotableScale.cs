/*
 * Wraps an IScale: the IDevice members come from RemotableDevice, and the explicitly implemented
 * MeasureWeight forwards to the wrapped scale and returns its ScaleWeightResult unchanged.
 */
using System;

using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Device.Results;
using Brarovo.Front.Api.Devices;

namespace Brarovo.Front.Api.RemotingHelpers
{
    /// <summary>
    /// Remotable IScale.
    /// </summary>
    internal sealed class RemotableScale : RemotableDevice, IScale
    {
        private readonly IScale scale;

        /// <summary>
        /// The base constructor receives the same scale first and rejects null before this body
        /// runs.
        /// </summary>
        public RemotableScale([NotNull] IScale scale) : base(scale)
        {
            if (scale == null)
                throw new ArgumentNullException(nameof(scale));

            this.scale = scale;
        }

        ScaleWeightResult IScale.MeasureWeight()
        {
            return scale.MeasureWeight();
        }
    }
}
