using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Security;
using System;
using System.Collections.Generic;

namespace Brarovo.Front.Api.Data.Kitchen
{
    /// <summary>Данные о заказе на кухне</summary>
    public interface IKitchenOrder : IEntity, IVersionedEntity
    {
        /// <summary>Номер заказа</summary>
        int Number { get; }

        /// <summary>Стол заказа на кухне</summary>
        [NotNull]
        ITable Table { get; }

        /// <summary>Официант, создавший заказ на кухне</summary>
        [CanBeNull]
        IUser Waiter { get; }

        /// <summary>Блюда на кухню в заказе</summary>
        [NotNull]
        IReadOnlyList<IKitchenOrderCookingItem> Items { get; }

        /// <summary>Идентификатор базового заказа</summary>
        /// <remarks>Для заказа в доставке отменённого с оставленной доставкой содержит идентификатор заказа с которого произошла отмена</remarks>
        Guid BaseOrderId { get; }

        /// <summary>Тип заказа</summary>
        [CanBeNull]
        IOrderType OrderType { get; }

        /// <summary>Заказ в НЧП</summary>
        bool IsTopCookingPriority { get; }

        /// <summary>Приоритет</summary>
        int CookingPriority { get; }

        /// <summary>Имя вкладки, с которой был считан заказ</summary>
        [CanBeNull]
        string TabName { get; }

        /// <summary>Внешний источник заказа</summary>
        [CanBeNull]
        string OriginName { get; }

        /// <summary>Внешний номер заказа</summary>
        [CanBeNull]
        string ExternalNumber { get; }

        /// <summary>
        /// Идентификатор групповой сводки
        /// </summary>
        Guid? GroupKitchenOrderId { get; }

        /// <summary>
        /// Является ли сводка внешней
        /// </summary>
        bool IsExternal { get; }

        /// <summary>Статус приготовления</summary>
        KitchenOrderProcessingStatus ProcessingStatus { get; }

        /// <summary>
        /// Данные, переданные от источника в заказе
        /// </summary>
        [CanBeNull]
        IReadOnlyDictionary<string, ExternalDataItem> ExternalData { get; }
    }
}
