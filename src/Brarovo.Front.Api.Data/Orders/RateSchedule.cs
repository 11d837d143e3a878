/*
 * Carries an immutable hourly-rate schedule for paid services: a timing mode, an optional minimum
 * duration, a rounding step and a list of RateScheduleItem entries, each pairing one service with
 * its weekly RateScheduleInterval ranges. All values are set once in the constructor and exposed
 * through get-only properties.
 */
namespace Brarovo.Front.Api.Data.Orders
{
    using System;
    using System.Collections.Generic;
    using Attributes.JetBrains;

    /// <summary>
    /// Предоставляет информацию о расписании для почасовой оплаты услуг.
    /// </summary>
    [Serializable]
    public sealed class RateSchedule
    {
        /// <summary>
        /// Режим поиска интервала времени для списания за услуги.
        /// </summary>
        [PublicAPI]
        public ServiceTimingMode TimingMode { get; }

        /// <summary>
        /// Минимальное время для почасовой оплаты услуг.
        /// </summary>
        [PublicAPI]
        public TimeSpan? MinimumDuration { get; }

        /// <summary>
        /// Шаг округления временного интервала для списания.
        /// </summary>
        /// 
        /// <example>
        /// Пользователь воспользовался услугой <see cref="Data.Assortment.IProduct"/> в течение 
        /// <code>1:15:00</code>
        /// Если шаг округления составляет <code>00:30:00</code>, то списать за услугу будет взято время 
        /// <code>1:30:00</code>.
        ///
        /// Если шаг округления составляет <code>01:00:00</code>, то списать за услугу будет взято время 
        /// <code>2:00:00</code>.
        /// </example>
        [PublicAPI]
        public TimeSpan TimingStep { get; }

        /// <summary>
        /// Список элементов расписания <see cref="RateScheduleItem"/>.
        /// </summary>
        [NotNull, ItemNotNull, PublicAPI]
        public IReadOnlyList<RateScheduleItem> Items { get; }

        /// <summary>
        /// Создает экземпляр <see cref="RateSchedule"/>
        /// </summary>
        /// <exception cref="ArgumentNullException"> Ошибка, которая возникает, когда <see cref="Items"/> передан null. </exception>
        public RateSchedule(ServiceTimingMode timingMode, TimeSpan? minimumDuration, TimeSpan timingStep, [NotNull] IReadOnlyList<RateScheduleItem> items)
        {
            // Only the list is checked. The mode and both TimeSpan values are stored as given, so
            // a zero or negative step or minimum gets through here.
            if (items == null)
                throw new ArgumentNullException(nameof(items));

            TimingMode = timingMode;
            // MinimumDuration stays null when no minimum is given; TimingStep has no such empty
            // state.
            MinimumDuration = minimumDuration;
            TimingStep = timingStep;
            // The caller's list is kept by reference, not copied, so changes made through another
            // reference to the same list show through Items.
            Items = items;
        }
    }
}
