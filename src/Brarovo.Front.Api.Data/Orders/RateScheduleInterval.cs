/*
 * Describes one time range on a given weekday. The constructor copies the three values into
 * get-only properties, so they are fixed once built, and nothing relates Start to End.
 */
namespace Brarovo.Front.Api.Data.Orders
{
    using System;
    using Attributes.JetBrains;

    /// <summary>
    /// Интервал времени в определенный день.
    /// </summary>
    [Serializable, PublicAPI]
    public struct RateScheduleInterval
    {
        /// <summary>
        /// День в неделе.
        /// </summary>
        public DayOfWeek Day { get; }

        /// <summary>
        /// Начало интервала.
        /// </summary>
        public TimeSpan Start { get; }

        /// <summary>
        /// Конец интервала.
        /// </summary>
        public TimeSpan End { get; }

        /// <summary>
        /// Создает экземпляр <see cref="RateScheduleInterval"/>.
        /// </summary>
        public RateScheduleInterval(DayOfWeek day, TimeSpan begin, TimeSpan end)
        {
            Day = day;
            // The begin argument becomes Start; neither bound is validated.
            Start = begin;
            End = end;
        }
    }
}
