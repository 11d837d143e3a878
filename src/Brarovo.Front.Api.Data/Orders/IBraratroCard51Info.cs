/*
 * Read-only, serializable contracts for a coupon and for the per-order data returned by
 * IOrder.BraratroCard51Info: an optional coupon, applied manual condition ids, a fixed-discount
 * flag and dynamic discount amounts keyed by Guid.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brarovo.Front.Api.Attributes.JetBrains;

namespace Brarovo.Front.Api.Data.Orders
{
    public interface IBraratroCard51CouponInfo : ISerializable
    {
        [CanBeNull]
        string Series { get; }

        [NotNull]
        string Number { get; }

        bool Applied { get; }
    }

    public interface IBraratroCard51OrderInfo : ISerializable
    {
        IBraratroCard51CouponInfo Coupon { get; }

        [NotNull]
        IReadOnlyList<Guid> AppliedManualConditions { get; }

        bool HasFixedDiscounts { get; }

        [NotNull]
        Dictionary<Guid, decimal> DynamicDiscounts { get; }
    }
}
