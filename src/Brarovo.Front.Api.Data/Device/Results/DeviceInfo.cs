/*
 * Pairs a device State and comment with its DeviceSettings; the empty constructor leaves State at
 * its default and both references null, while the other copies all three arguments as given.
 */
using System;

namespace Brarovo.Front.Api.Data.Device.Results
{
    [Serializable]
    public class DeviceInfo
    {
        public State State { get; set; }
        public string Comment { get; set; }
        public Settings.DeviceSettings Settings { get; set; }

        public DeviceInfo()
        {
        }

        public DeviceInfo(State state, string comment, Settings.DeviceSettings settings)
        {
            this.State = state;
            Comment = comment;
            this.Settings = settings;
        }
    }
}
