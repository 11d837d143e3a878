using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Orders;
using System;

namespace Brarovo.Front.Api.Data.Kitchen
{
   /// <summary>ДТО для строки заказа на кухне</summary>
    public interface IKitchenOrderCookingItemDto
    {
        /// <summary>Идентификатор группы или блюда, для которых создано данное блюдо на кухне</summary>
        Guid BaseOrderItemId { get; }
        
        /// <summary>На приготовление какой станции распечатан заказ</summary>
        [NotNull]
        IRestaurantSection CookingPlace { get; }
        
        /// <summary>На приготовление какого типа печатается данный заказ</summary>
        [NotNull]
        ICookingPlaceType CookingPlaceType { get; }

        /// <summary>Время приготовления</summary>
        TimeSpan? CookingTime { get; }

        /// <summary>Время печати на кухне</summary>
        DateTime PrintTime { get; }

        /// <summary>Группа выдачи (раунд)</summary>
        /// <remarks>которое выйдет на стол первее</remarks>
        int ServeGroupNumber { get; }

        /// <summary>Порядок выдачи</summary>
        int OrderRank { get; }

        /// <summary>Имя гостя</summary>
        [NotNull]
        string GuestName { get; }

        /// <summary>Комментарии</summary>
        [CanBeNull]
        KitchenOrderItemCommentDto Comment { get; }

        /// <summary>Размер</summary>
        [CanBeNull]
        IProductSize ProductSize { get; }
    }
}
