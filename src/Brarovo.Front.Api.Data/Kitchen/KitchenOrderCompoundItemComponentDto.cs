/*
 * One component of a compound kitchen item, with its product, amount, event ids and its own
 * modifiers; KitchenOrderCompoundItemDto holds one required and one optional instance.
 */
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;

namespace Brarovo.Front.Api.Data.Kitchen
{
    [Serializable]
    [PublicAPI]
    public sealed class KitchenOrderCompoundItemComponentDto
    {
        /// <summary>
        /// Leaves Product and Modifiers null despite their NotNull marks.
        /// </summary>
        public KitchenOrderCompoundItemComponentDto()
        { }

        public KitchenOrderCompoundItemComponentDto(Guid baseCompoundItemComponentId, [NotNull] IProduct product, Guid itemSaleEventId, decimal amount,
            [NotNull] IReadOnlyCollection<KitchenOrderModifierItemDto> modifiers)
        {
            // Only modifiers is checked; product is NotNull by annotation alone, and
            // ItemCookingEventId is not a parameter, so it stays at default(Guid) until set.
            if (modifiers == null)
                throw new ArgumentNullException(nameof(modifiers));

            BaseCompoundItemComponentId = baseCompoundItemComponentId;
            Product = product;
            ItemSaleEventId = itemSaleEventId;
            Amount = amount;
            Modifiers = modifiers;
        }

        public Guid BaseCompoundItemComponentId { get; set; }

        [NotNull]
        public IProduct Product { get; set; }

        public Guid ItemSaleEventId { get; set; }

        public Guid ItemCookingEventId { get; set; }

        public decimal Amount { get; set; }

        [NotNull]
        public IReadOnlyCollection<KitchenOrderModifierItemDto> Modifiers { get; set; }
    }
}
