/*
 * Pairs one paid service with the weekly intervals in which it is scheduled, and serves as the
 * element type of RateSchedule.Items.
 */
namespace Brarovo.Front.Api.Data.Orders
{
    using System;
    using System.Collections.Generic;
    using Assortment;
    using Attributes.JetBrains;

    /// <summary>
    /// Предоставляет информацию о расписании для платной услуги <see cref="Service"/>.
    /// </summary>
    [Serializable]
    public sealed class RateScheduleItem
    {
        /// <summary>
        /// Платная услуга.
        /// </summary>
        [NotNull, PublicAPI]
        public IProduct Service { get; }

        /// <summary>
        /// Список интервалов для <see cref="Service"/>.
        /// </summary>
        [NotNull, PublicAPI]
        public IReadOnlyList<RateScheduleInterval> Intervals { get; }

        /// <summary>
        /// Создает экземпляр <see cref="RateScheduleItem"/>.
        /// </summary>
        public RateScheduleItem([NotNull] IProduct service, [NotNull] IReadOnlyList<RateScheduleInterval> intervals)
        {
            // Both arguments are stored by reference as given. The constructor performs no null
            // check, so the NotNull annotations are a contract on callers.
            Service = service;
            Intervals = intervals;
        }
    }
}
