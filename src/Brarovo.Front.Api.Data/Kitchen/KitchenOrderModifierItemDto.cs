/*
 * One modifier of a kitchen item or compound component, with its own cooking place and type,
 * timing, order rank, product, sale and cooking event ids and amount, plus the IsSeparate,
 * AmountIndependentOfParentAmount and IsHidden flags.
 */
using System;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.Data.Kitchen
{
    [Serializable]
    [PublicAPI]
    public sealed class KitchenOrderModifierItemDto
    {
        /// <summary>
        /// Leaves OrderRank, Product and the cooking place references null.
        /// </summary>
        public KitchenOrderModifierItemDto()
        { }

        public KitchenOrderModifierItemDto(Guid baseOrderItemId, [NotNull] IRestaurantSection cookingPlace, [NotNull] ICookingPlaceType cookingPlaceType,
            [CanBeNull] TimeSpan? cookingTime, bool isSeparate, [NotNull] Tuple<int, int> orderRank, bool amountIndependentOfParentAmount, bool isHidden,
            [NotNull] IProduct product,
            Guid itemSaleEventId, Guid itemCookingEventId, decimal amount)
        {
            // Only orderRank is null-checked; cookingPlace, cookingPlaceType and product are
            // NotNull by annotation only. Unlike the compound component DTO, this constructor also
            // sets ItemCookingEventId.
            if (orderRank == null)
                throw new ArgumentNullException(nameof(orderRank));

            BaseOrderItemId = baseOrderItemId;
            CookingPlace = cookingPlace;
            CookingPlaceType = cookingPlaceType;
            CookingTime = cookingTime;
            IsSeparate = isSeparate;
            OrderRank = orderRank;
            AmountIndependentOfParentAmount = amountIndependentOfParentAmount;
            IsHidden = isHidden;
            Product = product;
            ItemSaleEventId = itemSaleEventId;
            ItemCookingEventId = itemCookingEventId;
            Amount = amount;
        }

        public Guid BaseOrderItemId { get; set; }

        [NotNull]
        public IRestaurantSection CookingPlace { get; set; }

        [NotNull]
        public ICookingPlaceType CookingPlaceType { get; set; }

        public TimeSpan? CookingTime { get; set; }

        public bool IsSeparate { get; set; }

        /// <summary>
        /// A Tuple&lt;int, int&gt; rather than the int used on item DTOs; Tuple compares by
        /// component values, so two ranks (1, 2) built separately are equal.
        /// </summary>
        [NotNull]
        public Tuple<int, int> OrderRank { get; set; }

        public bool AmountIndependentOfParentAmount { get; set; }

        public bool IsHidden { get; set; }

        [NotNull]
        public IProduct Product { get; set; }

        public Guid ItemSaleEventId { get; set; }

        public Guid ItemCookingEventId { get; set; }

        public decimal Amount { get; set; }
    }
}
