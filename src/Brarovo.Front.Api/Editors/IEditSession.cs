using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Brd;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.JournalEvents;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Payments;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Editors.Stubs;

namespace Brarovo.Front.Api.Editors
{
    /// <summary>
    /// Контекст внесения изменений в RMS.Front.
    /// </summary>
    [PublicAPI]
    public interface IEditSession
    {
        /// <summary>
        /// Поступали ли в контекст изменения
        /// </summary>
        bool HasChanges { get; }

        /// <summary>
        /// Выполняется при добавлении событий в журнал событий
        /// </summary>
        [NotNull]
        INewJournalEventStub CreateJournalEvent([NotNull] string sender, Severity severity, [NotNull] string eventType, DateTime? dateTime = null);

        /// <summary>
        /// Устанавливает атрибут для события журнала событий
        /// </summary>
        void SetJournalEventAttribute([NotNull] string attributeName, [NotNull] string value, [NotNull] INewJournalEventStub journalEvent);

        /// <summary>
        /// Добавляет ссылку на документ к событию журнала событий
        /// </summary>
        void AttachToJournalEvent([NotNull] IOrderStub order, [NotNull] INewJournalEventStub journalEvent);

        /// <summary>
        /// Выполняется при создании нового заказа
        /// </summary>
        [NotNull]
        INewOrderStub CreateOrder([CanBeNull] IReadOnlyList<ITable> tables, bool? isFastFoodOrder = null, bool hasFixedBraratroCardDiscounts = false, [CanBeNull] IUser waiter = null);

        /// <summary>
        /// Выполняется при создании новой доставки
        /// </summary>
        [NotNull]
        INewDeliveryOrderStub CreateDeliveryOrder(int? number, DateTime creationTime, [NotNull] string phone, [CanBeNull] AddressDto address, DateTime? expectedDeliverTime, [NotNull] IOrderType type, [CanBeNull] IClientStub client, [CanBeNull] IUser deliveryOperator, TimeSpan? duration = null,
                                                  [CanBeNull] string zone = null, bool fixedRestrictions = false, bool hasFixedBraratroCardDiscounts = false, [CanBeNull] string phoneExtension = null);

        /// <summary>
        /// Выполняется при создании новой доставки с идентификатором
        /// </summary>
        [NotNull]
        INewDeliveryOrderStub CreateDeliveryOrder(Guid id, Guid deliveryId, int? number, DateTime creationTime, [NotNull] string phone, [CanBeNull] AddressDto address, DateTime? expectedDeliverTime, [NotNull] IOrderType type, [CanBeNull] IClientStub client, [CanBeNull] IUser deliveryOperator, TimeSpan? duration = null,
                                                  [CanBeNull] string zone = null, bool fixedRestrictions = false, bool hasFixedBraratroCardDiscounts = false, [CanBeNull] string phoneExtension = null);

        /// <summary>
        /// Добавление доставке данных в поля DeliveryOrderAutoAdditions
        /// </summary>
        /// <param name="order">Доставка для которой будут добавлены данные</param>
        void AddDeliveryAutoAddition([NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Изменяет значение хэша последних проверенных данными зон для доставляемого заказа
        /// </summary>
        /// <param name="lastVerifiedDeliveryRestrictionsHash">Хэш последних проверенных данными зон для доставляемого заказа</param>
        /// <param name="order">Доставка для которой будет изменен хэш</param>
        void ChangeDeliveryLastVerifiedRestrictionsHash([CanBeNull] string lastVerifiedDeliveryRestrictionsHash, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Изменяет ожидаемую продолжительность доставки заказа
        /// </summary>
        /// <param name="expectedDeliveryDuration">Продолжительность доставки заказа</param>
        /// <param name="order">Доставка для которой будет изменена продолжительность</param>
        void ChangeDeliveryExpectedDuration(TimeSpan? expectedDeliveryDuration, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Изменяет зону доставки
        /// </summary>
        /// <param name="zone">Зона доставки</param>
        /// <param name="order">Доставка для которой будет изменена зона</param>
        void ChangeDeliveryZone([CanBeNull] string zone, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Изменяет статус фиксированных зон для заказа
        /// </summary>
        /// <param name="fixedRestrictions">Статус фиксированных зон для заказа</param>
        /// <param name="order">Доставка для которой будет изменен статус</param>
        void ChangeDeliveryFixedRestrictions(bool fixedRestrictions, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Конвертация заказа в тип заказа "На столе" для гостей пришедших в чат
        /// </summary>
        /// <param name="order">Заказ, который необходимо конвертировать</param>
        void ConvertToTableServiceOrder([NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении типа заказа
        /// </summary>
        /// <param name="type">Тип заказа</param>
        /// <param name="order">Заказ, для которого меняется тип заказа заказа</param>
        void SetOrderType([NotNull] IOrderType type, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении даты расчета заказа
        /// </summary>
        /// <param name="pricingTime">Дата расчета заказа</param>
        /// <param name="order">Заказ, для которого меняется Дата расчета заказа</param>
        void ChangeOrderPricingTime(DateTime? pricingTime, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении карты braratroCard5
        /// </summary>
        /// <param name="braratroCard5Coupon">Карта braratroCard5</param>
        /// <param name="order">Заказ, для которого меняется карта braratroCard5</param>
        void ChangeOrderBraratroCard5Coupon([CanBeNull] string braratroCard5Coupon, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при добавлении гостя заказа
        /// </summary>
        [NotNull]
        INewOrderGuestItemStub AddOrderGuest([CanBeNull] string name, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при добавлении гостя заказа с идентификатором
        /// </summary>
        [NotNull]
        INewOrderGuestItemStub AddOrderGuest(Guid id, [CanBeNull] string name, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении предполагаемого количества гостей в заказе
        /// </summary>
        void ChangeEstimatedOrderGuestsCount(int estimatedGuestsCount, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при добавлении продукта заказа
        /// </summary>
        [NotNull]
        INewOrderProductItemStub AddOrderProductItem(decimal amount, [NotNull] IProduct product, [NotNull] IOrderStub order, [NotNull] IOrderGuestItemStub guest, [CanBeNull] IProductSize size, [NotNull] OrderItemCourse course = OrderItemCourse.Default, decimal? predefinedPrice = null);

        /// <summary>
        /// Выполняется при добавлении продукта заказа с идентификатором
        /// </summary>
        [NotNull]
        INewOrderProductItemStub AddOrderProductItem(Guid id, decimal amount, [NotNull] IProduct product, [NotNull] IOrderStub order, [NotNull] IOrderGuestItemStub guest, [CanBeNull] IProductSize size, [NotNull] OrderItemCourse course = OrderItemCourse.Default, decimal? predefinedPrice = null);

        /// <summary>
        /// Выполняется при добавлении модификатора продукта заказа
        /// </summary>
        [NotNull]
        INewOrderModifierItemStub AddOrderModifierItem(int amount, [NotNull] IProduct modifier, [CanBeNull] IProductGroup parentGroup, [NotNull] IOrderStub order, [NotNull] IOrderProductItemStub productItem, int? payableAmount = null, decimal? predefinedPrice = null);

        /// <summary>
        /// Выполняется при добавлении модификатора составного блюда заказа
        /// </summary>
        [NotNull]
        INewOrderModifierItemStub AddOrderModifierItem(int amount, [NotNull] IProduct modifier, [CanBeNull] IProductGroup parentGroup, [NotNull] IOrderStub order, [NotNull] IOrderCompoundItemStub compoundItem, int? payableAmount = null, decimal? predefinedPrice = null);

        /// <summary>
        /// Выполняется при добавлении ингредиента составного блюда заказа
        /// </summary>
        [NotNull]
        INewOrderModifierItemStub AddOrderModifierItem(int amount, [NotNull] IProduct modifier, [CanBeNull] IProductGroup parentGroup, [NotNull] IOrderStub order, [NotNull] IOrderCompoundItemComponentStub component, int? payableAmount = null, decimal? predefinedPrice = null);

        /// <summary>
        /// Выполняется при добавлении модификатора продукта заказа с идентификатором
        /// </summary>
        [NotNull]
        INewOrderModifierItemStub AddOrderModifierItem(Guid id, int amount, [NotNull] IProduct modifier, [CanBeNull] IProductGroup parentGroup, [NotNull] IOrderStub order,
                                                       [NotNull] IOrderProductItemStub productItem, int? payableAmount = null, decimal? predefinedPrice = null);

        /// <summary>
        /// Выполняется при добавлении модификатора составного блюда заказа с идентификатором
        /// </summary>
        [NotNull]
        INewOrderModifierItemStub AddOrderModifierItem(Guid id, int amount, [NotNull] IProduct modifier, [CanBeNull] IProductGroup parentGroup, [NotNull] IOrderStub order,
                                                       [NotNull] IOrderCompoundItemStub compoundItem, int? payableAmount = null, decimal? predefinedPrice = null);

        /// <summary>
        /// Выполняется при добавлении ингредиента составного блюда заказа с идентификатором
        /// </summary>
        [NotNull]
        INewOrderModifierItemStub AddOrderModifierItem(Guid id, int amount, [NotNull] IProduct modifier, [CanBeNull] IProductGroup parentGroup, [NotNull] IOrderStub order,
                                                       [NotNull] IOrderCompoundItemComponentStub component, int? payableAmount = null, decimal? predefinedPrice = null);

        /// <summary>
        /// Выполняется при добавлении услуги заказа
        /// </summary>
        [NotNull]
        INewOrderServiceItemStub AddOrderServiceItem([NotNull] IProduct service, [NotNull] IOrderStub order, [NotNull] IOrderGuestItemStub guest, TimeSpan? timeLimit = null);

        /// <summary>
        /// Выполняется при добавлении составного блюда заказа
        /// </summary>
        [NotNull]
        INewOrderCompoundItemStub AddOrderCompoundItem([NotNull] IProduct product, [NotNull] IOrderStub order, [NotNull] IOrderGuestItemStub guest, [CanBeNull] IProductSize size, [NotNull] OrderItemCourse course = OrderItemCourse.Default);

        /// <summary>
        /// Выполняется при добавлении составляющего (главного) продукта компаунд-компонента
        /// </summary>
        [NotNull]
        INewOrderCompoundItemComponentStub AddPrimaryComponent([NotNull] IProduct product, [NotNull] IOrderStub order, [NotNull] IOrderCompoundItemStub compoundItem, decimal? predefinedPrice = null);

        /// <summary>
        /// Выполняется при добавлении составляющего (дополнительного) продукта компаунд-компонента
        /// </summary>
        [NotNull]
        INewOrderCompoundItemComponentStub AddSecondaryComponent([NotNull] IProduct product, [NotNull] IOrderStub order, [NotNull] IOrderCompoundItemStub compoundItem, decimal? predefinedPrice = null);

        /// <summary>
        /// Выполняется при добавлении составного блюда заказа с идентификатором
        /// </summary>
        [NotNull]
        INewOrderCompoundItemStub AddOrderCompoundItem(Guid id, [NotNull] IProduct product, [NotNull] IOrderStub order, [NotNull] IOrderGuestItemStub guest, [CanBeNull] IProductSize size, [NotNull] OrderItemCourse course = OrderItemCourse.Default);

        /// <summary>
        /// Выполняется при добавлении составляющего (главного) продукта компаунд-компонента с идентификатором
        /// </summary>
        [NotNull]
        INewOrderCompoundItemComponentStub AddPrimaryComponent(Guid id, [NotNull] IProduct product, [NotNull] IOrderStub order, [NotNull] IOrderCompoundItemStub compoundItem, decimal? predefinedPrice = null);

        /// <summary>
        /// Выполняется при добавлении составляющего (дополнительного) продукта компаунд-компонента с идентификатором
        /// </summary>
        [NotNull]
        INewOrderCompoundItemComponentStub AddSecondaryComponent(Guid id, [NotNull] IProduct product, [NotNull] IOrderStub order, [NotNull] IOrderCompoundItemStub compoundItem, decimal? predefinedPrice = null);

        /// <summary>
        /// Выполняется при добавлении пользовательских данных для заказа
        /// </summary>
        void AddOrderExternalData([NotNull] string key, [NotNull] ExternalDataItem externalDataItem, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при удалении пользовательских данных для заказа
        /// </summary>
        void DeleteOrderExternalData([NotNull] string key, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении количества в позиции заказа
        /// </summary>
        void ChangeOrderCookingItemAmount(decimal amount, [NotNull] IOrderCookingItemStub cookingItem, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при разделении стадии
        /// </summary>
        [NotNull]
        INewOrderCookingItemStub SplitOrderCookingItem(decimal amount, [NotNull] IOrderStub order, [NotNull] IOrderCookingItemStub cookingItem);

        /// <summary>
        /// Выполняется при изменении курса заказа
        /// </summary>
        void ChangeOrderCookingItemCourse([NotNull] OrderItemCourse course, [NotNull] IOrderCookingItem cookingItem, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении размера заказа
        /// </summary>
        void ChangeOrderCookingItemSize([NotNull] IProductSize size, [NotNull] IOrderCookingItem cookingItem, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при перемещении продукта заказа к другому гостю
        /// </summary>
        void MoveOrderItemToAnotherGuest([NotNull] IOrderRootItemStub product, [NotNull] IOrderGuestItemStub destinationGuest, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении количества в позиции модификатора заказа для продуктов заказа
        /// </summary>
        void ChangeOrderModifierItemAmount(int amount, [NotNull] IOrderStub order, [NotNull] IOrderProductItemStub orderItem, [NotNull] IOrderModifierItemStub modifier, int? payableAmount = null);

        /// <summary>
        /// Выполняется при изменении количества в позиции модификатора заказа для составных блюд заказа
        /// </summary>
        void ChangeOrderModifierItemAmount(int amount, [NotNull] IOrderStub order, [NotNull] IOrderCompoundItemStub orderItem, [NotNull] IOrderModifierItemStub modifier, int? payableAmount = null);

        /// <summary>
        /// Выполняется при изменении количества в позиции ингредиента заказа для составных блюд заказа
        /// </summary>
        void ChangeOrderModifierItemAmount(int amount, [NotNull] IOrderStub order, [NotNull] IOrderCompoundItemComponentStub compoundComponent, [NotNull] IOrderModifierItemStub modifier, int? payableAmount = null);

        /// <summary>
        /// Выполняется при подаче продукта заказа
        /// </summary>
        void ServeOrderCookingItem([NotNull] IOrderCookingItemStub cookingItem, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при отмене подачи продукта заказа
        /// </summary>
        void UnserveOrderCookingItem([NotNull] IOrderCookingItemStub cookingItem, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при объединении стадий
        /// </summary>
        void GroupOrderCookingItems([NotNull] IReadOnlyList<IOrderCookingItemStub> cookingItems, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при разъединении стадий
        /// </summary>
        void UngroupOrderCookingItems([NotNull] IReadOnlyList<IOrderCookingItemStub> cookingItems, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при удалении гостя заказа
        /// </summary>
        void DeleteOrderGuest([NotNull] IOrderStub order, [NotNull] IOrderGuestItem guest);

        /// <summary>
        /// Выполняется при переименовании гостя заказа
        /// </summary>
        void RenameOrderGuest(Guid id, [NotNull] string newName, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при удалении позиции продукта заказа
        /// </summary>
        void DeleteOrderItem([NotNull] IOrderStub order, [NotNull] IOrderRootItem orderItem);

        /// <summary>
        /// Выполняется при удалении модификатора составного элемента заказа для продуктов заказа
        /// </summary>
        void DeleteOrderModifierItem([NotNull] IOrderStub order, [NotNull] IOrderProductItemStub orderItem, [NotNull] IOrderModifierItem modifier);

        /// <summary>
        /// Выполняется при удалении модификатора в заказе для составных блюд заказа
        /// </summary>
        void DeleteOrderModifierItem([NotNull] IOrderStub order, [NotNull] IOrderCompoundItemStub orderItem, [NotNull] IOrderModifierItem modifier);

        /// <summary>
        /// Выполняется при удалении ингредиента в заказе для составных блюд заказа
        /// </summary>
        void DeleteOrderModifierItem([NotNull] IOrderStub order, [NotNull] IOrderCompoundItemComponentStub orderItem, [NotNull] IOrderModifierItem modifier);

        /// <summary>
        /// Выполняется при списании предварительно напечатанных позиций заказа
        /// </summary>
        void DeletePrintedOrderItems([CanBeNull] string comment, [NotNull] WriteoffOptions writeoffOptions, [NotNull] IOrderStub order, [NotNull] IReadOnlyList<IOrderRootItemStub> orderItems);

        /// <summary>
        /// Выполняется при списании предварительно напечатанного модификатора
        /// </summary>
        void DeletePrintedOrderModifierItem([CanBeNull] string comment, [NotNull] WriteoffOptions writeoffOptions, [NotNull] IOrderStub order, [NotNull] IOrderProductItemStub orderItemProduct, [NotNull] IOrderModifierItemStub orderModifierItem);

        /// <summary>
        /// Выполняется при добавлении или изменении модификатора напечатанной позиции заказа
        /// </summary>
        [NotNull]
        INewOrderModifierItemStub AddOrUpdateModifierForPrintedItem(int amount, [NotNull] IOrderStub order, [NotNull] IOrderProductItemStub orderItemProduct, [NotNull] IProduct modifier, [CanBeNull] IProductGroup parentGroup, int? payableAmount = null, decimal? predefinedPrice = null);

        /// <summary>
        /// Выполняется при изменении комментария позиции заказа
        /// </summary>
        void ChangeOrderItemComment([NotNull] string comment, [NotNull] IOrderStub order, [NotNull] IOrderCookingItemStub cookingItem);

        /// <summary>
        /// Выполняется при удалении комментария позиции заказа
        /// </summary>
        void DeleteOrderItemComment([NotNull] IOrderStub order, [NotNull] IOrderCookingItemStub cookingItem);

        /// <summary>
        /// Выполняется при удалении напечатанного комментария позиции заказа
        /// </summary>
        void DeletePrintedOrderItemComment([NotNull] IOrderStub order, [NotNull] IOrderCookingItemStub cookingItem);

        /// <summary>
        /// Выполняется при изменении официанта
        /// </summary>
        void ChangeOrderItemWaiter([NotNull] IOrderStub order, [NotNull] IOrderRootItemStub orderItem, [CanBeNull] IUser waiter);

        /// <summary>
        /// Выполняется при изменении официанта заказа
        /// </summary>
        void ChangeOrderWaiter([NotNull] IOrderStub order, [NotNull] IUser waiter);

        /// <summary>
        /// Выполняется при добавлении скидки на весь счет
        /// </summary>
        void AddDiscount([NotNull] IDiscountType discount, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при добавлении скидки на весь счет с фиксированой суммой
        /// </summary>
        void AddFlexibleSumDiscount(decimal sum, [NotNull] IDiscountType discount, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при добавлении скидки на весь счет по номеру карты
        /// </summary>
        void AddDiscountByCardNumber([NotNull] string cardNumber, [NotNull] IOrderStub order, [NotNull] IDiscountCard discountCard);

        /// <summary>
        /// Выполняется при добавлении скидки на весь счет по номеру карты с фиксированной суммой
        /// </summary>
        void AddFlexibleSumDiscountByCardNumber([NotNull] string cardNumber, decimal sum, [NotNull] IOrderStub order, [NotNull] IDiscountCard discountCard);

        /// <summary>
        /// Выполняется при добавлении скидок лояльности
        /// </summary>
        void AddCardLoyaltyDiscounts([NotNull] IReadOnlyCollection<CardLoyaltyDiscount> discounts, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении избирательной скидки
        /// </summary>
        void ChangeSelectiveDiscount([NotNull] IOrderStub order, [NotNull] IDiscountType discountType, [CanBeNull] IReadOnlyList<IOrderProductItemStub> products, [CanBeNull] IReadOnlyList<IOrderModifierItemStub> modifiers, [CanBeNull] IReadOnlyList<IOrderCompoundItemComponentStub> components);

        /// <summary>
        /// Выполняется при изменении избирательной скидки
        /// </summary>
        void ChangeSelectiveDiscount([CanBeNull] IReadOnlyList<(Guid ItemId, decimal Sum)> itemsIdWithSum, [NotNull] IOrderStub order, [NotNull] IDiscountType discountType);

        /// <summary>
        /// Выполняется при удалении скидки
        /// </summary>
        void DeleteDiscount([NotNull] IDiscountItem discountItem, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при добавлении платежа
        /// </summary>
        [NotNull]
        INewPaymentItemStub AddPaymentItem(decimal paymentSum, [CanBeNull] IPaymentItemAdditionalData additionalData, [NotNull] IPaymentType paymentType, [NotNull] IOrderStub order, [CanBeNull] IAdditionalCurrency currency = null, [CanBeNull] IOrderGuestItemStub guest = null);

        /// <summary>
        /// Выполняется при добавлении платежа с идентификатором
        /// </summary>
        [NotNull]
        INewPaymentItemStub AddPaymentItem(Guid id, decimal paymentSum, [CanBeNull] IPaymentItemAdditionalData additionalData, [NotNull] IPaymentType paymentType, [NotNull] IOrderStub order, [CanBeNull] IAdditionalCurrency currency = null, [CanBeNull] IOrderGuestItemStub guest = null);

        /// <summary>
        /// Выполняется при добавлении предварительного платежа в доставке
        /// </summary>
        [NotNull]
        INewPaymentItemStub AddPreliminaryPaymentItem(decimal paymentSum, [CanBeNull] IPaymentItemAdditionalData additionalData, [NotNull] IPaymentType paymentType, [NotNull] IDeliveryOrderStub order, [CanBeNull] IOrderGuestItemStub guest = null);

        /// <summary>
        /// Выполняется при добавлении предварительного платежа с идентификатором
        /// </summary>
        [NotNull]
        INewPaymentItemStub AddPreliminaryPaymentItem(Guid id, decimal paymentSum, [CanBeNull] IPaymentItemAdditionalData additionalData, [NotNull] IPaymentType paymentType, [NotNull] IDeliveryOrderStub order, [CanBeNull] IOrderGuestItemStub guest = null);

        /// <summary>
        /// Выполняется при добавлении внешнего платежа
        /// </summary>
        [NotNull]
        INewPaymentItemStub AddExternalPaymentItem(decimal paymentSum, bool isProcessed, [CanBeNull] IPaymentItemAdditionalData additionalData, [CanBeNull] OrganizationDetailsInfo organizationDetailsInfo, [NotNull] IPaymentType paymentType, [NotNull] IOrderStub order, [CanBeNull] IAdditionalCurrency currency = null, [CanBeNull] IOrderGuestItemStub guest = null);

        /// <summary>
        /// Выполняется при добавлении внешнего платежа с идентификатором
        /// </summary>
        [NotNull]
        INewPaymentItemStub AddExternalPaymentItem(Guid id, decimal paymentSum, bool isProcessed, [CanBeNull] IPaymentItemAdditionalData additionalData, [CanBeNull] OrganizationDetailsInfo organizationDetailsInfo, [NotNull] IPaymentType paymentType, [NotNull] IOrderStub order, [CanBeNull] IAdditionalCurrency currency = null, [CanBeNull] IOrderGuestItemStub guest = null);

        /// <summary>
        /// Выполняется при добавлении фискального внешнего платежа
        /// </summary>
        [NotNull]
        INewPaymentItemStub AddExternalFiscalizedPaymentItem(decimal paymentSum, [CanBeNull] IPaymentItemAdditionalData additionalData, [NotNull] IPaymentType paymentType, [NotNull] IOrderStub order, [CanBeNull] IAdditionalCurrency currency = null, [CanBeNull] IOrderGuestItemStub guest = null);

        /// <summary>
        /// Выполняется при добавлении фискального внешнего платежа c идентификатором
        /// </summary>
        [NotNull]
        INewPaymentItemStub AddExternalFiscalizedPaymentItem(Guid id, decimal paymentSum, [CanBeNull] IPaymentItemAdditionalData additionalData, [NotNull] IPaymentType paymentType, [NotNull] IOrderStub order, [CanBeNull] IAdditionalCurrency currency = null, [CanBeNull] IOrderGuestItemStub guest = null);

        /// <summary>
        /// Выполняется при изменении суммы платежа
        /// </summary>
        void ChangePaymentItemSum(decimal paymentSum, decimal? minPaymentSum, decimal? maxPaymentSum, [NotNull] IPaymentItemStub paymentItem, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении суммы предварительного платежа
        /// </summary>
        void ChangePreliminaryPaymentItemSum(decimal paymentSum, [NotNull] IPaymentItemStub paymentItem, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении пользовательских данных платежа
        /// </summary>
        void ChangePaymentItemCustomData([CanBeNull] string customData, [NotNull] IPaymentItemStub paymentItem, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении пользовательских данных предварительного платежа
        /// </summary>
        void ChangePreliminaryPaymentItemCustomData([CanBeNull] string customData, [NotNull] IPaymentItemStub paymentItem, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении пользовательских данных внешнего платежа
        /// </summary>
        void ChangeExternalPaymentItemCustomData([CanBeNull] string customData, [NotNull] IPaymentItemStub paymentItem, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при удалении платежа
        /// </summary>
        void DeletePaymentItem([NotNull] IPaymentItem paymentItem, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при удалении предварительного платежа
        /// </summary>
        void DeletePreliminaryPaymentItem([NotNull] IPaymentItem paymentItem, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при удалении внешнего платежа
        /// </summary>
        void DeleteExternalPaymentItem([NotNull] IPaymentItem paymentItem, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при удалении фискального внешнего платежа
        /// </summary>
        void DeleteExternalFiscalizedPaymentItem([NotNull] IPaymentItem paymentItem, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при создании нового объекта Улица
        /// </summary>
        [NotNull]
        INewStreetStub CreateStreet(Guid id, [NotNull] string name, [NotNull] ICity city);

        /// <summary>
        /// Выполняется при создании нового объекта Улица
        /// </summary>
        [NotNull]
        INewStreetStub CreateStreet([NotNull] string name);

        /// <summary>
        /// Выполняется при изменении Улицы
        /// </summary>
        void ChangeStreetName([NotNull] string name, [NotNull] IStreetStub street);

        /// <summary>
        /// Выполняется при удалении или восстановлении улицы
        /// </summary>
        void DeleteOrRestoreStreet(bool delete, [NotNull] IStreetStub street);

        /// <summary>
        /// Выполняется при создании нового объекта клиента
        /// </summary>
        [NotNull]
        INewClientStub CreateClient(Guid id, [NotNull] string name, [CanBeNull] List<PhoneDto> phones, [CanBeNull] string cardNumber, DateTime? dateCreated);

        /// <summary>
        /// Выполняется при создании нового объекта клиента с информацией об организации
        /// </summary>
        [NotNull]
        INewClientStub CreateClientWithOrganizationDetails(Guid id, [NotNull] string name, [NotNull] string counteragentName,
                                                           [CanBeNull] string counteragentCode, [CanBeNull] string counteragentAccountingReasonCode,
                                                           [CanBeNull] string counteragentAddress, [CanBeNull] string counteragentRecipientCode,
                                                           [CanBeNull] string publicOrganizationProjectCode, [CanBeNull] string publicOrganizationTenderCode,
                                                           [CanBeNull] string fullAddressPostCode, [CanBeNull] string fullAddressCountry, [CanBeNull] string fullAddressRegion,
                                                           [CanBeNull] string fullAddressCity, [CanBeNull] string fullAddressStreet, [CanBeNull] string fullAddressHouse,
                                                           DateTime? dateCreated);

        /// <summary>
        /// Выполняется при изменении привязанного к клиенту контрагента
        /// </summary>
        void ChangeClientLinkedCounteragent([NotNull] IClientStub client, [CanBeNull] IUser linkedCounteragent);

        /// <summary>
        /// Выполняется при изменении информации об организации
        /// </summary>
        void ChangeClientOrganizationDetailsInfo([NotNull] string name, [CanBeNull] string code, [CanBeNull] string accountingReasonCode, [CanBeNull] string address, [CanBeNull] string counteragentRecipientCode, [CanBeNull] string publicOrganizationProjectCode,
                                                 [CanBeNull] string publicOrganizationTenderCode, [CanBeNull] string fullAddressPostCode, [CanBeNull] string fullAddressCountry, [CanBeNull] string fullAddressRegion,
                                                 [CanBeNull] string fullAddressCity, [CanBeNull] string fullAddressStreet, [CanBeNull] string fullAddressHouse, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении имени клиента
        /// </summary>
        void ChangeClientName([NotNull] string name, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении фамилии клиента
        /// </summary>
        void ChangeClientSurname([CanBeNull] string surname, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении ника клиента
        /// </summary>
        void ChangeClientNick([CanBeNull] string nick, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении карты клиента
        /// </summary>
        void ChangeClientCardNumber([CanBeNull] string cardNumber, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении комментария клиента
        /// </summary>
        void ChangeClientComment([CanBeNull] string comment, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении телефона клиента
        /// </summary>
        void ChangeClientPhones([NotNull] List<PhoneDto> phones, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении Email-а клиента
        /// </summary>
        void ChangeClientEmails([NotNull] List<EmailDto> emails, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении адреса клиента
        /// </summary>
        void ChangeClientAddresses([NotNull] List<AddressDto> addresses, int? mainAddressIndex, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении индекса первого адреса клиента
        /// </summary>
        void ChangeClientMainAddressIndex(int mainAddressIndex, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении данных о присутствии клиента в черном списке
        /// </summary>
        void ChangeClientBlacklistInfo(bool isInBlacklist, [CanBeNull] string reason, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении идентификатора клиента в базе биллинга
        /// </summary>
        void ChangeClientBraratroBizId(Guid braratroBizId, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении маркетингового источника
        /// </summary>
        void ChangeClientMarketingSource([CanBeNull] IMarketingSource marketingSource, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении даты рождения
        /// </summary>
        void ChangeClientBirthDate(DateTime? birthDate, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении даты последнего заказа
        /// </summary>
        void ChangeClientLastOrderDate(DateTime lastOrderDate, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении пола
        /// </summary>
        void ChangeClientGender([NotNull] Gender gender, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении значения "Получает уведомления о статусе заказа"
        /// </summary>
        void ChangeClientReceivesOrderStatusNotifications(bool receivesOrderStatusNotifications, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении значения "Получает уведомления о ваучерах и баллах"
        /// </summary>
        void ChangeClientReceivesLoyaltySystemNotifications(bool receivesLoyaltySystemNotifications, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении значения "Получает рекламные предложения и акции"
        /// </summary>
        void ChangeClientReceivesPromotionalNotifications(bool receivesPromotionalNotifications, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении согласия на обработку ПД
        /// </summary>
        void ChangeClientPersonalDataConsent(bool? consent, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении статуса проблемы с доставкой
        /// </summary>
        void ChangeDeliveryProblemStatus(bool hasProblem, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при изменении комментария к проблеме с доставкой
        /// </summary>
        void ChangeDeliveryProblemComment([CanBeNull] string comment, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при изменении телефона доставки
        /// </summary>
        void ChangeDeliveryPhone([NotNull] string phone, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при изменении email-а доставки
        /// </summary>
        void ChangeDeliveryEmail([CanBeNull] string email, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при изменении API-данных доставки
        /// </summary>
        void ChangeDeliveryCustomApiData([CanBeNull] string customApiData, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при изменении имени клиента доставки
        /// </summary>
        void ChangeDeliveryClientName([CanBeNull] string clientName, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при изменении комментария доставки
        /// </summary>
        void ChangeDeliveryComment([CanBeNull] string comment, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при изменении времени доставки
        /// </summary>
        void ChangeDeliveryExpectedDeliverTime(DateTime expectedDeliverTime, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при изменении предполагаемого времени закрытия кухни
        /// </summary>
        void ChangeDeliveryOrderPredictedCookingCompleteTime(DateTime? predictedCookingCompleteTime, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при предполагаемого времени выезда курьера
        /// </summary>
        void ChangeDeliveryPredictedDeliveryTime(DateTime? predictedDeliveryTime, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при изменении адреса доставки
        /// </summary>
        void ChangeDeliveryAddress([CanBeNull] AddressDto address, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при изменении курьера, который назначен на доставку
        /// </summary>
        void ChangeDeliveryCourier(bool isCourierSelectedManually, [NotNull] IDeliveryOrderStub order, [CanBeNull] IUser courier);

        /// <summary>
        /// Выполняется при изменении курьерской службы
        /// </summary>
        void ChangeDeliveryExternalCourierService(Guid serviceId, [NotNull] string serviceName, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при изменении времени подтверждения заказа
        /// </summary>
        void ChangeDeliveryConfirmTime(DateTime? confirmTime, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при изменении статуса недоставленной доставки на "Недоставлено"
        /// </summary>
        void SetDeliveryUndelivered([NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при изменении статуса недоставленной доставки на "Доставлено"
        /// </summary>
        void SetDeliveryDelivered([NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при изменении фактического времени доставки
        /// </summary>
        void ChangeDeliveryActualDeliverTime(DateTime? actualDeliverTime, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при изменении времени закрытия доставки
        /// </summary>
        void SetDeliveryCloseTime(DateTime? closeTime, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при изменении продолжительности доставки
        /// </summary>
        void ChangeDeliveryDuration(TimeSpan duration, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при изменении оператора доставки
        /// </summary>
        void ChangeDeliveryOperator([NotNull] IDeliveryOrderStub order, [NotNull] IUser deliveryOperator);

        /// <summary>
        /// Выполняется при изменении признака разделения между физическими лицами
        /// </summary>
        // ReSharper disable once IdentifierTypo
        void ChangeDeliverySplitBetweenPersons(bool splitBetweenPersons, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при изменении статуса авторизации покупателя в braratroBiz
        /// </summary>
        void SetDeliveryCustomerAuthorizedInBraratroBiz([NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при изменении маркетингового источника
        /// </summary>
        void ChangeDeliveryMarketingSource([NotNull] IDeliveryOrderStub order, [CanBeNull] IMarketingSource marketingSource);

        /// <summary>
        /// Выполняется при изменении местоположения курьера
        /// </summary>
        void ChangeDeliveryLocation(double? latitude, double? longitude, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при перемещении доставки
        /// </summary>
        void ChangeDeliveryMoveIds(Guid? movedToDeliveryId, Guid? movedToTerminalGroupId, Guid? movedFromDeliveryId, Guid? movedFromTerminalGroupId, [NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при создании нового объекта бронирования
        /// </summary>
        [NotNull]
        INewReserveStub CreateReserve(DateTime estimatedStartTime, [NotNull] string activityType, [NotNull] IClientStub client, [NotNull] IReadOnlyList<ITable> tables, Guid externalId = default);

        /// <summary>
        /// Выполняется при создании нового объекта банкета
        /// </summary>
        [NotNull]
        INewReserveStub CreateBanquet(DateTime estimatedStartTime, [NotNull] string activityType, [NotNull] IClientStub client, [NotNull] IReadOnlyList<ITable> tables, Guid externalId = default);

        /// <summary>
        /// Выполняется при создании нового объекта "банкет с заказом"
        /// </summary>
        [NotNull]
        INewReserveStub CreateBanquet(DateTime estimatedStartTime, [NotNull] string activityType, [NotNull] IClientStub client, [NotNull] IOrderStub order, Guid externalId = default);

        /// <summary>
        /// Выполняется при изменении комментария бронирования
        /// </summary>
        void ChangeReserveComment([NotNull] string comment, [NotNull] IReserveStub reserve);

        /// <summary>
        /// Выполняется при изменении длительности бронирования
        /// </summary>
        void ChangeReserveDuration(TimeSpan duration, [NotNull] IReserveStub reserve);

        /// <summary>
        /// Выполняется при изменении ожидаемого времени для прибытия гостей
        /// </summary>
        void ChangeReserveEstimatedStartTime(DateTime estimatedStartTime, [NotNull] IReserveStub reserve);

        /// <summary>
        /// Выполняется при изменении количества гостей
        /// </summary>
        void ChangeReserveGuestsCount(int guestsCount, [NotNull] IReserveStub reserve);

        /// <summary>
        /// Выполняется при изменении списка столов
        /// </summary>
        void ChangeReserveTables([NotNull] IReadOnlyList<ITable> tables, [NotNull] IReserveStub reserve);

        /// <summary>
        /// Выполняется при изменении настройки оповещения ресторана о предстоящем визите клиента за 30 минут
        /// </summary>
        void ChangeReserveReminder(bool shouldRemind, [NotNull] IReserveStub reserve);

        /// <summary>
        /// Выполняется при назначении бронированию заказа
        /// </summary>
        void BindReserveToOrder([NotNull] IReserveStub reserve, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении статуса бронирования на "Активированно" и открытии нового заказа, назначенного бронированию.
        /// </summary>
        /// <returns>Возвращает созданный новый пустой заказ, назначенный бронированию.</returns>
        [NotNull]
        INewOrderStub ActivateReserveAndBindToOrder([NotNull] IReserveStub reserve);

        /// <summary>
        /// Выполняется при изменении статуса бронирования на "Новый"
        /// </summary>
        void ReopenReserve([NotNull] IReserveStub reserve);

        /// <summary>
        /// Выполняется при исправлении бронирования, которое было испорчено какими-либо нештатными действиями
        /// </summary>
        /// <returns>Возвращает сгенерированный заказ, который необходимо активировать, если в биллинге нет порченных заказов с этим reserveId</returns>
        [NotNull]
        INewOrderStub RecoverCorruptedReserve([NotNull] IReserveStub reserve);

        /// <summary>
        /// Выполняется при изменении статуса бронирования с "Забронированно" на "Открыто"
        /// </summary>
        void StartBanquet([NotNull] IReserve reserve, [NotNull] IUser waiter);

        /// <summary>
        /// Выполняется при изменении названия источника заказа
        /// </summary>
        void ChangeOrderOriginName([NotNull] string originName, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении коментария заказа
        /// </summary>
        void ChangeOrderComment([CanBeNull] string comment, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при перемещении позиции заказа в другой заказ внутри текущего счета
        /// </summary>
        void MoveOrderItemToAnotherOrder([NotNull] IOrderRootItemStub orderItem, [NotNull] IOrderStub sourceOrder, [NotNull] IOrderGuestItemStub destinationGuest, [NotNull] IOrderStub destinationOrder);

        /// <summary>
        /// Сбросить индикатор актуальности печатного варианта доставки
        /// </summary>
        void ResetIsPrintedDeliveryBillActual([NotNull] IDeliveryOrderStub order);

        /// <summary>
        /// Выполняется при добавлении комбо-набора заказа с идентификатором
        /// </summary>
        [NotNull]
        INewOrderComboStub AddOrderCombo(Guid id, [CanBeNull] string name, int amount, decimal price, Guid sourceActionId, Guid programId, [NotNull] IReadOnlyDictionary<ComboGroupIdAndName, IOrderCookingItemStub> comboItems, [NotNull] IOrderStub order, [NotNull] IOrderGuestItemStub guest, [CanBeNull] IProductSize size = null);

        /// <summary>
        /// Выполняется при обновлении составляющих(блюд) комбо-набора с идентификатором
        /// </summary>
        [NotNull]
        INewOrderComboStub UpdateOrderComboItems(Guid id, [NotNull] IReadOnlyDictionary<ComboGroupIdAndName, IOrderCookingItemStub> comboItems, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при удалении комбо-набора заказа
        /// </summary>
        void DeleteOrderCombo([NotNull] IOrderComboStub combo, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении количества комбо-набора заказа
        /// </summary>
        void ChangeComboAmount(int amount, [NotNull] IOrderComboStub combo, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при уменьшении количества напечатанного комбо-набора заказа
        /// </summary>
        void DecreasePrintedComboAmount(int newAmount, [NotNull] WriteoffOptions writeoffOptions, [NotNull] IOrderComboStub combo, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении цены комбо-набора заказа
        /// </summary>
        void ChangeComboPrice(decimal price, [NotNull] IOrderComboStub combo, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении размера комбо-набора заказа
        /// </summary>
        void ChangeComboSize([CanBeNull] IProductSize size, [NotNull] IOrderComboStub combo, [NotNull] IOrderStub order);

        /// <summary>
        /// Управление набором флагов применённых условий, которыми можно выключить разрешения на использование(или на получение) бонусов и идентификационного номера гостя
        /// </summary>
        void ChangeOrderAppliedBraratroCard5ManualConditions([CanBeNull] List<Guid> appliedManualConditions, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении приоритетности заказа
        /// </summary>
        void ChangeCookingPriority(int customPriority, bool isTopPriority, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении цены товара с открытой ценой
        /// </summary>
        void SetOpenPrice(decimal openPrice, [NotNull] IOrderProductItemStub productOrderItem, [NotNull] IOrderStub sourceOrder);

        /// <summary>
        /// Выполняется при изменении ценовой категории счета
        /// </summary>
        void ChangePriceCategory([NotNull] IPriceCategory priceCategory, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении значения "Люди" ценовой категории счета
        /// </summary>
        void ResetPriceCategory([NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении даты согласия на обработку ПД с момента
        /// </summary>
        void ChangeClientConsentDates(DateTime? consentFrom, DateTime? consentTo, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при изменении даты согласия на обработку ПД по момент
        /// </summary>
        void ChangeClientPersonalDataProcessingDates(DateTime? processingFrom, DateTime? processingTo, [NotNull] IClientStub client);

        /// <summary>
        /// Выполняется при назначении столов заказу
        /// </summary>
        void ChangeOrderTables([NotNull] IOrderStub order, [NotNull] IReadOnlyList<ITable> tables);

        /// <summary>
        /// Выполняется при пометке заказа, как таб
        /// </summary>
        void MarkOrderAsTab([NotNull] string tabName, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при установке кастомного имени одного из составляющего (главного) продукта компаунд-компонента
        /// </summary>
        void SetProductItemCustomName([CanBeNull] string customName, [NotNull] IOrderStub order, [NotNull] IOrderProductItemStub orderItem);

        /// <summary>
        /// Выполняется при установке кастомного имени одного из составляющего (дополнительного) продукта компаунд-компонента
        /// </summary>
        void SetCompoundItemComponentCustomName([CanBeNull] string customName, [NotNull] IOrderStub order, [NotNull] IOrderCompoundItemComponentStub compoundComponent);

        /// <summary>
        /// Выполняется при установке кастомного имени одного из служебных продуктов
        /// </summary>
        void SetServiceItemCustomName([CanBeNull] string customName, [NotNull] IOrderStub order, [NotNull] IOrderServiceItemStub orderItem);

        /// <summary>
        /// Выполняется при установке кастомного имени у модификатора составного элемента заказа для продуктов заказа
        /// </summary>
        void SetOrderModifierItemCustomName([CanBeNull] string customName, [NotNull] IOrderStub order, [NotNull] IOrderProductItemStub orderItem, [NotNull] IOrderModifierItemStub modifier);

        /// <summary>
        /// Выполняется при установке кастомного имени у модификатора составного элемента заказа для компаунд-составляющего
        /// </summary>
        void SetOrderModifierItemCustomName([CanBeNull] string customName, [NotNull] IOrderStub order, [NotNull] IOrderCompoundItemStub orderItem, [NotNull] IOrderModifierItemStub modifier);

        /// <summary>
        /// Выполняется при установке кастомного имени у ингредиента составного элемента заказа для компаунд-компонента
        /// </summary>
        void SetOrderModifierItemCustomName([CanBeNull] string customName, [NotNull] IOrderStub order, [NotNull] IOrderCompoundItemComponentStub compoundComponent, [NotNull] IOrderModifierItemStub modifier);

        /// <summary>
        /// Выполняется при установке кастомного имени у отдельной услуги блюда
        /// </summary>
        void SetServiceItemPeriodCustomName([CanBeNull] string customName, [NotNull] IOrderStub order, [NotNull] IOrderServiceItemStub orderItem, [NotNull] IOrderServiceItemPeriodStub period);

        /// <summary>
        /// Выполняется при переопределении признака что счет с НДС
        /// </summary>
        void OverrideVatInclusionForOrder([NotNull] IOrderStub order, bool? isVatIncluded = null);

        /// <summary>
        /// Выполняется при сбросе времени последнего изменения заказа официантом
        /// </summary>
        void ResetOderLastChangeTimeByWaiter([NotNull] IOrderStub order);

        /// <summary>
        /// Редактирование внешнего номера счета
        /// </summary>
        void ChangeOrderExternalNumber([CanBeNull] string externalNumber, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при смене подразделения, в котором будут готовиться заказанные позиции заказа
        /// </summary>
        /// <param name="newCookingPlace">Участок готовки</param>
        /// <param name="order">Заказ</param>
        /// <param name="cookingItems">Продукты заказа</param>
        void ChangeOrderItemsCookingPlace([NotNull] IRestaurantSection newCookingPlace, [NotNull] IOrderStub order, [NotNull] IReadOnlyList<IOrderCookingItemStub> cookingItems);

        /// <summary>
        /// Выполняется при добавления в счет признака дозакказа
        /// </summary>
        void MarkOrderAsAdditional([NotNull] IOrderStub current, [CanBeNull] IOrderStub parent);

        /// <summary>
        /// Устанавливает данные для чека
        /// </summary>
        void SetChequeAdditionalInfo([CanBeNull] ChequeAdditionalInfo chequeAdditionalInfo, [NotNull] IOrderStub order);

        /// <summary>
        /// Фиксирует скидки по карте
        /// </summary>
        void SetOrderHasFixedBraratroCardDiscounts(bool hasFixedBraratroCardDiscounts, [NotNull] IOrderStub order);

        /// <summary>
        /// Выполняется при изменении маркировки единицы позиции заказа
        /// </summary>
        void ChangeOrderItemMarkingCode([CanBeNull] string markingCode, [NotNull] IOrderStub order, [NotNull] IOrderProductItemStub orderItem);

        /// <summary>
        /// Выполняется при переходе к группе заказа следующей в схеме просмотренных/непросмотренных вариантов маркировки
        /// </summary>
        void SkipScanningOrderItemMarkingCode([NotNull] IOrderStub order, [NotNull] IOrderProductItemStub orderItem);
    }
}
