using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Security;
using System;

namespace Brarovo.Front.Api.Data.Device
{
    /// <summary>
    /// Смена
    /// </summary>
    public interface ICafeSession : IEntity
    {
        /// <summary>Номер смены.</summary>
        int Number { get; }

        /// <summary>Время открытия смены.</summary>
        DateTime OpenTime { get; }

        /// <summary>
        /// Касса
        /// </summary>
        [NotNull]
        ICashRegisterInfo CashRegister { get; }

        /// <summary>
        /// Управляющий, открывший смену
        /// </summary>
        [NotNull]
        IUser ResponsibleManager { get; }
    }
}
