using Brarovo.Front.Api.Attributes.JetBrains;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brarovo.Front.Api.Data.Orders
{
    /// <summary>Применённая скидка.</summary>
    public interface IAppliedDiscountItem : ISerializable
    {
        /// <summary>Скидка.</summary>
        [NotNull]
        IDiscountItem Discount { get; }

        /// <summary>Сумма скидки.</summary>
        decimal DiscountSum { get; }

        /// <summary>Сумма скидки для каждого заказанного блюда/группы сгруппированная по идентификатору.</summary>
        [NotNull]
        IReadOnlyDictionary<System.Guid, decimal> DiscountSumByOrderItemId { get; }

        /// <summary>Округление</summary>
        bool IsRounding {get;}
    }
}
