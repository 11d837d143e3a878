using System;

namespace Brarovo.Front.Api.Data.Device.Tasks
{
    /// <summary>
    /// Причина проведения расчета коррекции
    /// </summary>
    [Serializable]
    public enum CorrectionReason
    {
        /// <summary>
        /// Самостоятельно начисленная сумма
        /// </summary>
        OwnInitiative,

        /// <summary>
        /// Предписание
        /// </summary>
        Warrant
    }
}
