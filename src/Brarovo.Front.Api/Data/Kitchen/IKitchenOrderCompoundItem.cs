using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;
using System.Collections.Generic;

namespace Brarovo.Front.Api.Data.Kitchen
{
    /// <summary>Составное блюдо на кухне</summary>
    public interface IKitchenOrderCompoundItem : IKitchenOrderCookingItem
    {
        /// <summary>Шаблон составного блюда</summary>
        [NotNull]
        ICompoundItemTemplate Template { get; }

        /// <summary>Основной компонент</summary>
        [NotNull]
        IKitchenOrderCompoundItemComponent PrimaryComponent { get; }

        /// <summary>Вторичный компонент</summary>
        [CanBeNull]
        IKitchenOrderCompoundItemComponent SecondaryComponent { get; }

        /// <summary>Состоит из модификаторов для составного блюда</summary>
        [NotNull]
        IReadOnlyList<IKitchenOrderModifierItem> CommonModifiers { get; }

        /// <summary>
        /// Данные о модификаторах с нулевой суммой для составного
        /// из IKitchenOrderCompoundItem.CommonModifiers.
        /// </summary>
        /// <remarks>Может быть null в случае, когда бэкофис был обновлен ранее, чем фронт до версии, поддерживающей диаграммы</remarks>
        IReadOnlyList<IKitchenOrderZeroAmountModifierData> ZeroAmountCommonModifiersData { get; }
    }
}
