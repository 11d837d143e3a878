/*
 * Kitchen view of one order: its id and number, type, table, waiter, open time, guest counts,
 * cooking priority, optional external number, tab and origin names, and the cooking items. Items
 * can mix product and compound item DTOs, since both implement IKitchenOrderCookingItemDto.
 */
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Security;

namespace Brarovo.Front.Api.Data.Kitchen
{
    [Serializable]
    [PublicAPI]
    public sealed class KitchenOrderDto
    {
        /// <summary>
        /// Leaves Table and Items null although both are marked NotNull.
        /// </summary>
        public KitchenOrderDto()
        { }

        public KitchenOrderDto(Guid baseOrderId, int number, [CanBeNull] IOrderType orderType, [NotNull] ITable table, [CanBeNull] IUser waiter,
            DateTime orderOpenTime, int initialGuestsCount, int actualGuestsCount, int cookingPriority, bool isTopCookingPriority,
            [CanBeNull] string externalNumber, [CanBeNull] string tabName, [CanBeNull] string originName, [NotNull] IReadOnlyCollection<IKitchenOrderCookingItemDto> items)
        {
            // Only items is checked; table is NotNull by annotation alone, and the nullable
            // orderType, waiter and string arguments are stored as passed.
            if (items == null)
                throw new ArgumentNullException(nameof(items));

            BaseOrderId = baseOrderId;
            Number = number;
            OrderType = orderType;
            Table = table;
            Waiter = waiter;
            OrderOpenTime = orderOpenTime;
            // Nothing ties the two guest counts together; either may be zero or differ from the
            // other.
            InitialGuestsCount = initialGuestsCount;
            ActualGuestsCount = actualGuestsCount;
            CookingPriority = cookingPriority;
            IsTopCookingPriority = isTopCookingPriority;
            ExternalNumber = externalNumber;
            TabName = tabName;
            OriginName = originName;
            Items = items;
        }

        public Guid BaseOrderId { get; set; }

        public int Number { get; set; }

        [CanBeNull]
        public IOrderType OrderType { get; set; }

        [NotNull]
        public ITable Table { get; set; }

        [CanBeNull]
        public IUser Waiter { get; set; }

        /// <summary>
        /// Время открытия заказа
        /// </summary>
        public DateTime OrderOpenTime { get; set; }

        /// <summary>
        /// Изначальное количество гостей за столом
        /// </summary>
        public int InitialGuestsCount { get; set; }

        /// <summary>
        /// Текущее количество гостей за столом
        /// </summary>
        public int ActualGuestsCount { get; set; }

        /// <summary>
        /// CookingPriority and IsTopCookingPriority are independent values; neither is derived from
        /// the other here.
        /// </summary>
        public int CookingPriority { get; set; }

        public bool IsTopCookingPriority { get; set; }

        [CanBeNull]
        public string ExternalNumber { get; set; }

        [CanBeNull]
        public string TabName { get; set; }

        [CanBeNull]
        public string OriginName { get; set; }

        /// <summary>
        /// Stored by reference, not copied, so later changes to the passed collection show through.
        /// </summary>
        [NotNull]
        public IReadOnlyCollection<IKitchenOrderCookingItemDto> Items { get; set; }
    }
}
