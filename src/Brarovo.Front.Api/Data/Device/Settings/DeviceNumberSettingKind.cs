using System;

namespace Brarovo.Front.Api.Data.Device.Settings
{
    /// <summary> Тип числового параметра </summary>
    [Serializable]
    public enum DeviceNumberSettingKind
    {
        /// <summary> Целочисленный параметр </summary>
        Integer,
        /// <summary> Десятичный параметр </summary>
        Decimal,
        /// <summary> Денежный параметр </summary>
        Amount
    }
}
