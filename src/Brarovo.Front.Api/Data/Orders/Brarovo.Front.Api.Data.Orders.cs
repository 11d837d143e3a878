/*
 * Declares order data types: a serializable empty class, enums for course, service timing, item
 * and order status and selling possibility, and the bit-flag WriteoffType.
 */
using System;

namespace Brarovo.Front.Api.Data.Orders
{
    [Serializable]
    public class CardLoyaltyDiscount
    {
    }

    public enum OrderItemCourse
    {
        Default
    }

    public enum ServiceTimingMode
    {
    }

    /// <summary>
    /// Each value is its own bit, so values combine with |: Cafe | User is 5, and None is 0,
    /// meaning no bit is set.
    /// </summary>
    [Flags]
    public enum WriteoffType
    {
        None = 0,
        Cafe = 1,
        Waiter = 2,
        User = 4
    }

    public enum OrderItemStatus
    {
    }

    public enum OrderStatus
    {
    }

    public interface IFixedChildModifier
    {
    }

    public interface IFixedSimpleModifier
    {
    }

    public enum ProductsSellingPossibility
    {
        NoRemainings,
        BlockedByRemaining
    }
}
