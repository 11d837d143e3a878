using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.DataTransferObjects;
using System.Collections.Generic;

namespace Brarovo.Front.Api.Data.Kitchen
{
    /// <summary>Блюдо на кухне</summary>
    public interface IKitchenOrderProductItem : IKitchenOrderCookingItem
    {
        /// <summary>Количество</summary>
        decimal Amount { get; }

        /// <summary>Блюдо</summary>
        [NotNull]
        IProduct Product { get; }

        /// <summary>Состоит из модификаторов блюда</summary>
        IReadOnlyList<IKitchenOrderModifierItem> Modifiers { get; }

        /// <summary>
        /// Данные о модификаторах с нулевой суммой для Product из IKitchenOrderProductItem.Modifiers.
        /// </summary>
        /// <remarks>Может быть null в случае, когда бэкофис был обновлен ранее, чем фронт до версии, поддерживающей диаграммы</remarks>
        IReadOnlyList<IKitchenOrderZeroAmountModifierData> ZeroAmountModifiersData { get; }

        /// <summary>Ингридиент блюда</summary>
        [CanBeNull]
        FoodValue FoodValue { get; }
    }
}
