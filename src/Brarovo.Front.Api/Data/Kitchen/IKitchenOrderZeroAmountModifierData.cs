using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;
using System.Runtime.Serialization;

namespace Brarovo.Front.Api.Data.Kitchen
{
    /// <summary>
    /// Данные модификатора с нулевой суммой для модификатора или компонента составного блюда из
    /// IKitchenOrderProductItem.Modifiers и IKitchenOrderCompoundItem.CommonModifiers соответственно.
    /// </summary>
    public interface IKitchenOrderZeroAmountModifierData : ISerializable
    {
        /// <summary> Определяется ли содержимое модификатора с нулевой суммой от количества родительского блюда. </summary>
        bool AmountIndependentOfParentAmount { get; }

        /// <summary>
        /// Модификатор, который имеет нулевую сумму.
        /// </summary>
        [NotNull]
        IProduct Product { get; }
    }
}
