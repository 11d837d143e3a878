/*
 * A kitchen order line for a single product: cooking place and type, optional cooking time, print
 * time, serve group, rank, guest name, optional comment and size, the product with its sale and
 * cooking event ids and amount, and its modifiers. It shares the header fields of
 * KitchenOrderCompoundItemDto but holds the product directly instead of through components.
 */
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.Data.Kitchen
{
    [Serializable]
    [PublicAPI]
    public sealed class KitchenOrderProductItemDto : IKitchenOrderCookingItemDto
    {
        /// <summary>
        /// Leaves GuestName, Product, Modifiers and the cooking place references null.
        /// </summary>
        public KitchenOrderProductItemDto()
        { }

        public KitchenOrderProductItemDto(Guid baseOrderItemId, [NotNull] IRestaurantSection cookingPlace, [NotNull] ICookingPlaceType cookingPlaceType,
            [CanBeNull] TimeSpan? cookingTime, DateTime printTime, int serveGroupNumber, int orderRank, [NotNull] string guestName,
            [CanBeNull] KitchenOrderItemCommentDto comment, [CanBeNull] IProductSize productSize, [NotNull] IProduct product, Guid itemSaleEventId,
            Guid itemCookingEventId, decimal amount, [NotNull] IReadOnlyCollection<KitchenOrderModifierItemDto> modifiers)
        {
            // Only guestName and modifiers are checked, each throwing ArgumentNullException;
            // cookingPlace, cookingPlaceType and product are NotNull by annotation only.
            if (guestName == null)
                throw new ArgumentNullException(nameof(guestName));
            if (modifiers == null)
                throw new ArgumentNullException(nameof(modifiers));

            BaseOrderItemId = baseOrderItemId;
            CookingPlace = cookingPlace;
            CookingPlaceType = cookingPlaceType;
            CookingTime = cookingTime;
            PrintTime = printTime;
            ServeGroupNumber = serveGroupNumber;
            OrderRank = orderRank;
            GuestName = guestName;
            Comment = comment;
            ProductSize = productSize;
            Product = product;
            ItemSaleEventId = itemSaleEventId;
            ItemCookingEventId = itemCookingEventId;
            Amount = amount;
            Modifiers = modifiers;
        }

        public Guid BaseOrderItemId { get; set; }

        [NotNull]
        public IRestaurantSection CookingPlace { get; set; }

        [NotNull]
        public ICookingPlaceType CookingPlaceType { get; set; }

        public TimeSpan? CookingTime { get; set; }

        /// <summary>
        /// Not nullable, unlike CookingTime, so the constructor always needs a value.
        /// </summary>
        public DateTime PrintTime { get; set; }

        public int ServeGroupNumber { get; set; }

        /// <summary>
        /// A plain int, whereas each modifier's OrderRank is a pair of ints.
        /// </summary>
        public int OrderRank { get; set; }

        [NotNull]
        public string GuestName { get; set; }

        [CanBeNull]
        public KitchenOrderItemCommentDto Comment { get; set; }

        [CanBeNull]
        public IProductSize ProductSize { get; set; }

        [NotNull]
        public IProduct Product { get; set; }

        public Guid ItemSaleEventId { get; set; }

        public Guid ItemCookingEventId { get; set; }

        public decimal Amount { get; set; }

        /// <summary>
        /// Stored by reference as given; an empty collection is accepted.
        /// </summary>
        [NotNull]
        public IReadOnlyCollection<KitchenOrderModifierItemDto> Modifiers { get; set; }
    }
}
