using System;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.Data.Kitchen
{
    /// <summary>Одно или составное блюдо на кухне</summary>
    public interface IKitchenOrderCookingItem : IEntity
    {
        /// <summary>Курс приготовления</summary>
        OrderItemCourse Course { get; }

        /// <summary>Блюдо начало готовится</summary>
        bool IsCookingStarted { get; }

        /// <summary>Время печати на кухне</summary>
        DateTime PrintTime { get; }

        /// <summary>Время готовности</summary>
        DateTime? EstimatedCookingBeginTime { get; }

        /// <summary>Время начала текущего первого этапа готовки блюда</summary>
        DateTime? Processing1BeginTime { get; }

        /// <summary>Время начала текущего второго этапа готовки блюда</summary>
        DateTime? Processing2BeginTime { get; }

        /// <summary>Время начала текущего третьего этапа готовки блюда</summary>
        DateTime? Processing3BeginTime { get; }

        /// <summary>Время начала текущего четвертого этапа готовки блюда</summary>
        DateTime? Processing4BeginTime { get; }

        /// <summary>Время завершения готовки блюда</summary>
        DateTime? ProcessingCompleteTime { get; }

        /// <summary>Время полной готовности и выдачи блюда</summary>
        DateTime? ServeTime { get; }

        /// <summary>Состояние готовки блюда</summary>
        KitchenOrderItemProcessingStatus ProcessingStatus { get; }

        /// <summary>Время приготовления</summary>
        TimeSpan? CookingTime { get; }

        /// <summary>На приготовление каких станций печатается компонент</summary>
        [NotNull]
        IRestaurantSection Kitchen { get; }

        /// <summary>Размер блюда</summary>
        [CanBeNull]
        IProductSize Size { get; }

        /// <summary>Удалён ли заказ на кухне</summary>
        bool Deleted { get; }

        /// <summary>Группа выдачи заказа на кухне</summary>
        int ServeGroupNumber { get; }

        /// <summary>Комменарии к заказу на кухне</summary>
        [CanBeNull]
        IKitchenOrderCookingItemComment Comment { get; }

        /// <summary>Идентификатор группы или блюда, для которых создано данное блюдо на кухне</summary>
        Guid BaseOrderItemId { get; }
    }
}
