using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.DataTransferObjects;
using Brarovo.Front.Api.Data.Organization.Sections;
using System;
using System.Runtime.Serialization;

namespace Brarovo.Front.Api.Data.Kitchen
{
    /// <summary>Модификатор на кухне, входящий в блюдо или компонент составного блюда</summary>
    public interface IKitchenOrderModifierItem : ISerializable, IEntity
    {
        /// <summary>Количество модификатора</summary>
        decimal Amount { get; }

        /// <summary>Зависит ли количество модификатора от количества родителя</summary>
        bool AmountIndependentOfParentAmount { get; }

        /// <summary>Является ли модификатор скрытым</summary>
        bool IsHidden { get; }

        /// <summary>Модификатор</summary>
        [NotNull]
        IProduct Product { get; }

        /// <summary>На приготовление каких станций печатается компонент</summary>
        [NotNull]
        IRestaurantSection Kitchen { get; }

        /// <summary>Удалён ли заказ на кухне</summary>
        bool Deleted { get; }

        /// <summary>Время готовности</summary>
        DateTime? EstimatedCookingBeginTime { get; }

        /// <summary>Время начала текущего первого этапа готовки</summary>
        DateTime? Processing1BeginTime { get; }

        /// <summary>Время начала текущего второго этапа готовки</summary>
        DateTime? Processing2BeginTime { get; }

        /// <summary>Время начала текущего третьего этапа готовки</summary>
        DateTime? Processing3BeginTime { get; }

        /// <summary>Время начала текущего четвертого этапа готовки</summary>
        DateTime? Processing4BeginTime { get; }

        /// <summary>Время завершения готовки</summary>
        DateTime? ProcessingCompleteTime { get; }

        /// <summary>Время полной готовности и выдачи</summary>
        DateTime? ServeTime { get; }

        /// <summary>Состояние готовки</summary>
        KitchenOrderItemProcessingStatus ProcessingStatus { get; }

        /// <summary>Время приготовления</summary>
        TimeSpan? CookingTime { get; }

        /// <summary>
        /// Отдельно ли следует печатать модификатор
        /// </summary>
        bool IsSeparate { get; }
        
        /// <summary>Идентификатор группы или блюда, для которых создано данное блюдо на кухне</summary>
        Guid BaseOrderModifierId { get; }

        /// <summary>Ингридиент</summary>
        [CanBeNull]
        FoodValue FoodValue { get; }
    }
}
