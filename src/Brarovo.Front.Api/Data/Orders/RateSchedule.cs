/*
 * Describes a time-based rate schedule: a timing mode, an optional minimum duration, a timing
 * step, and items tying a service product to weekly intervals. All three types are immutable, with
 * get-only properties set once by their constructors.
 */
namespace Brarovo.Front.Api.Data.Orders
{
  using System;
  using System.Collections.Generic;

  using Attributes.JetBrains;

  using Assortment;

  [Serializable]
  public sealed class RateSchedule
  {
    [PublicAPI]
    public ServiceTimingMode TimingMode { get; }

    [PublicAPI]
    public TimeSpan? MinimumDuration { get; }

    [PublicAPI]
    public TimeSpan TimingStep { get; }

    [NotNull]
    [ItemNotNull]
    [PublicAPI]
    public IReadOnlyList<RateScheduleItem> Items { get; }

    public RateSchedule(
      ServiceTimingMode timingMode,
      TimeSpan? minimumDuration,
      TimeSpan timingStep,
      [NotNull] IReadOnlyList<RateScheduleItem> items)
    {
      // Only the item list is checked; a null MinimumDuration is allowed.
      if (items == null)
        throw new ArgumentNullException(nameof(items));

      TimingMode = timingMode;
      MinimumDuration = minimumDuration;
      TimingStep = timingStep;
      Items = items;
    }
  }

  [Serializable]
  [PublicAPI]
  public struct RateScheduleInterval
  {
    public DayOfWeek Day { get; }

    public TimeSpan Start { get; }

    public TimeSpan End { get; }

    /// <summary>
    /// The begin argument becomes Start; a default struct has Day Sunday and zero Start and End.
    /// </summary>
    public RateScheduleInterval(DayOfWeek day, TimeSpan begin, TimeSpan end)
    {
      Day = day;
      Start = begin;
      End = end;
    }
  }

  [Serializable]
  public sealed class RateScheduleItem
  {
    [NotNull]
    [PublicAPI]
    public IProduct Service { get; }

    [NotNull]
    [PublicAPI]
    public IReadOnlyList<RateScheduleInterval> Intervals { get; }

    /// <summary>
    /// Stores both arguments as given, without checks; the interval list is kept by reference.
    /// </summary>
    public RateScheduleItem([NotNull]IProduct service, [NotNull]IReadOnlyList<RateScheduleInterval> intervals)
    {
      Service = service;
      Intervals = intervals;
    }
  }
}
