using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.DataTransferObjects;
using System.Collections.Generic;

namespace Brarovo.Front.Api.Data.Kitchen
{
    /// <summary>Компонент составного блюда на кухне</summary>
    public interface IKitchenOrderCompoundItemComponent : IEntity
    {
        /// <summary>Блюдо компонента</summary>
        [NotNull]
        IProduct Product { get; }

        /// <summary>Количество компонентов</summary>
        decimal Amount { get; }

        /// <summary>Состоит из модификаторов компонента заказа</summary>
        IReadOnlyList<IKitchenOrderModifierItem> Modifiers { get; }

        /// <summary>
        /// Данные о модификаторах с нулевой суммой для компонента составного
        /// из IKitchenOrderCompoundItemComponent.Modifiers.
        /// </summary>
        /// <remarks>Может быть null в случае, когда бэкофис был обновлен ранее, чем фронт до версии, поддерживающей диаграммы</remarks>
        IReadOnlyList<IKitchenOrderZeroAmountModifierData> ZeroAmountModifiersData { get; }

        /// <summary>Ингридиент компонента</summary>
        [CanBeNull]
        FoodValue FoodValue { get; }
    }
}
