using Brarovo.Front.Api.Attributes.JetBrains;

namespace Brarovo.Front.Api.Data.Device
{
    /// <summary>Тип внешнего устройства</summary>
    [PublicAPI]
    public enum DeviceType
    {
        /// <summary>Фискальный регистратор</summary>
        [PublicAPI]
        CashRegister,
        /// <summary>Принтер</summary>
        [PublicAPI]
        PrinterDevice,
        /// <summary>Видеокамера</summary>
        [PublicAPI]
        CameraDevice,
        /// <summary>Дисплей для отображения заказа покупателю</summary>
        [PublicAPI]
        CustomerDisplay,
        /// <summary>Терминал оплаты</summary>
        [PublicAPI]
        CardProcessing,
        /// <summary>Весы</summary>
        [PublicAPI]
        ScaleDevice,
        /// <summary>Денежный ящик</summary>
        [PublicAPI]
        CashDrawerDevice,
        /// <summary>Устройство для управления электропитанием</summary>
        [PublicAPI]
        PowerDevice
    }
}
