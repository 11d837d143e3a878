using System;

namespace Brarovo.Front.Api.Data.Device
{
    /// <summary> Тип закрытия снятия выручки </summary>
    [Serializable]
    public enum CashRegisterCloseEncashmentSetup
    {
        /// <summary>Частичное закрытие</summary>
        Partial,
        /// <summary>Полное закрытие с внесением</summary>
        FullAndPayIn,
        /// <summary>Автоматическое закрытие с внесением</summary>
        AutoAndPayIn
    }
}
