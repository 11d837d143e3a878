/*
 * Declares assortment types without members: three marker interfaces and two serializable classes.
 */
using System;

namespace Brarovo.Front.Api.Data.Assortment
{
    [Serializable]
    public class AlcoholMarkingProduct
    {
    }

    public interface IChildModifier
    {
    }

    public interface IQuickMenuItem
    {
    }

    public interface ISimpleModifier
    {
    }

    [Serializable]
    public class ProductAndSize
    {
    }
}
