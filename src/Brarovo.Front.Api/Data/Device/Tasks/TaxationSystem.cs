using System;

namespace Brarovo.Front.Api.Data.Device.Tasks
{
    /// <summary>
    /// Система налогообложения
    /// </summary>
    [Serializable]
    public enum TaxationSystem
    {

        /// <summary>
        /// Общая
        /// </summary>
        Common = 0,

        /// <summary>
        /// Упрощённая (Доход)
        /// </summary>
        SimplifiedIncomeOnly = 1,

        /// <summary>
        /// Упрощённая (Доход минус Расход)
        /// </summary>
        SimplifiedIncomeMinusExpenses = 2,

        /// <summary>
        /// Единый налог на вменённый доход
        /// </summary>
        Singletaxonimputedincome = 3,

        /// <summary>
        /// Единый сельскохозяйственный налог
        /// </summary>
        Singleagriculturaltax = 4,

        /// <summary>
        ///  Патентная СНО
        /// </summary>
        Patent = 5,
    }
}
