#pragma warning disable 1591

namespace Brarovo.Front.Api.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Attributes.JetBrains;
    using Data.Assortment;
    using Data.Brd;
    using Data.Common;
    using Data.Organization;
    using Data.Organization.Sections;
    using Data.Orders;
    using Data.Payments;
    using Data.Security;
    using Editors;
    using Editors.Stubs;

    /// <summary>
    /// A static holder with no fields, so a call's only state is the edit session it creates and
    /// then drops. In every method the credentials go only to SubmitChanges and never to the
    /// session call, which is why each signature takes them apart from the edit's own arguments.
    /// The NotNull and CanBeNull marks are JetBrains annotations for static analysis; no method
    /// here checks its arguments at runtime.
    /// </summary>
    public static class OperationServiceExtensions
    {
        /// <summary>
        /// Takes an IDeliveryOrder rather than an IOrder, so the compiler limits it to delivery
        /// orders. The session receives only the order, and the IObjectSet from SubmitChanges is
        /// discarded because nothing new has to be looked up afterwards.
        /// </summary>
        public static void AddDeliveryAutoAddition(
            [NotNull] this IOperationService operationService,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.AddDeliveryAutoAddition(order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The hash is CanBeNull and goes to the session unchanged, so a null hash is recorded as
        /// given. Nothing here compares it with any hash the order already holds; any comparison
        /// happens later, if at all.
        /// </summary>
        public static void ChangeDeliveryLastVerifiedRestrictionsHash(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string lastVerifiedDeliveryRestrictionsHash,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryLastVerifiedRestrictionsHash(lastVerifiedDeliveryRestrictionsHash, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The duration is TimeSpan?, so null is a value the session can receive. No check is made
        /// here for zero or negative spans; a TimeSpan.Zero passes through just like a positive
        /// duration does.
        /// </summary>
        public static void ChangeDeliveryExpectedDuration(
            [NotNull] this IOperationService operationService,
            TimeSpan? expectedDeliveryDuration,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryExpectedDuration(expectedDeliveryDuration, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The zone string is CanBeNull and is forwarded without trimming or validation, so a null
        /// zone reaches the session exactly as it was passed in.
        /// </summary>
        public static void ChangeDeliveryZone(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string zone,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryZone(zone, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The boolean goes straight to the session, so this one method both sets and unsets the
        /// fixed-restrictions flag on a delivery order; each call is a separate submission.
        /// </summary>
        public static void ChangeDeliveryFixedRestrictions(
            [NotNull] this IOperationService operationService,
            bool fixedRestrictions,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryFixedRestrictions(fixedRestrictions, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Accepts any IOrder and hands only the order to the session. Whether this order can be
        /// converted is not checked here; any exception raised by the session or by SubmitChanges
        /// propagates to the caller unchanged.
        /// </summary>
        public static void ConvertToTableServiceOrder(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ConvertToTableServiceOrder(order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The IOrderType and the order are forwarded in the order they arrive. Their NotNull
        /// annotations add no runtime check, so a null would only be caught, if at all, somewhere
        /// past this method.
        /// </summary>
        public static void SetOrderType(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrderType type,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.SetOrderType(type, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// pricingTime is DateTime?, so null is a value that reaches the session. This method
        /// applies no time zone conversion and no rounding to a non-null value before forwarding
        /// it.
        /// </summary>
        public static void ChangeOrderPricingTime(
            [NotNull] this IOperationService operationService,
            DateTime? pricingTime,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeOrderPricingTime(pricingTime, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The coupon string is CanBeNull and is forwarded verbatim; no lookup or format check on
        /// the coupon takes place in this method, and a null coupon passes through.
        /// </summary>
        public static void ChangeOrderBraratroCard5Coupon(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string braratroCard5Coupon,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeOrderBraratroCard5Coupon(braratroCard5Coupon, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Returns the guest as resolved after submission: the session hands back an
        /// INewOrderGuestItemStub, SubmitChanges yields the object set for the submitted session,
        /// and Get turns the stub into an IOrderGuestItem. If SubmitChanges throws, Get is never
        /// reached and nothing is returned.
        /// </summary>
        [NotNull]
        public static IOrderGuestItem AddOrderGuest(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string name,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewOrderGuestItemStub guest = editSession.AddOrderGuest(name, order);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            // Get must be called on the set from this very submission, because the stub was issued
            // by the session that was just submitted and is looked up in that set.
            return objectSet.Get(guest);
        }
        
        /// <summary>
        /// Same flow as the overload without id, except that the caller's Guid is passed to the
        /// session as its first argument; the name may still be null in this overload as well.
        /// </summary>
        [NotNull]
        public static IOrderGuestItem AddOrderGuest(
            [NotNull] this IOperationService operationService,
            Guid id,
            [CanBeNull] string name,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewOrderGuestItemStub guest = editSession.AddOrderGuest(id, name, order);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            return objectSet.Get(guest);
        }
        
        /// <summary>
        /// The estimated count is a plain int with no bounds check here, so zero or negative values
        /// reach the session exactly as given.
        /// </summary>
        public static void ChangeEstimatedOrderGuestsCount(
            [NotNull] this IOperationService operationService,
            int estimatedGuestsCount,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeEstimatedOrderGuestsCount(estimatedGuestsCount, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// In this signature credentials sit between size and course, but they are left out of the
        /// session call, where course and predefinedPrice follow size directly. When omitted,
        /// course is OrderItemCourse.Default and predefinedPrice is null, and both are forwarded as
        /// such; size may be null.
        /// </summary>
        [NotNull]
        public static IOrderProductItem AddOrderProductItem(
            [NotNull] this IOperationService operationService,
            decimal amount,
            [NotNull] IProduct product,
            [NotNull] IOrder order,
            [NotNull] IOrderGuestItem guest,
            [CanBeNull] IProductSize size,
            [NotNull] ICredentials credentials,
            [NotNull] OrderItemCourse course = OrderItemCourse.Default,
            decimal? predefinedPrice = null)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewOrderProductItemStub productItem = editSession.AddOrderProductItem(amount, product, order, guest, size, course, predefinedPrice);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            // Resolves the INewOrderProductItemStub against the submitted set, so the
            // IOrderProductItem returned is the one produced by this submission.
            return objectSet.Get(productItem);
        }
        
        /// <summary>
        /// Identical to the overload above apart from the leading Guid, which becomes the first
        /// argument of the session call. The amount is a decimal, so fractional quantities can be
        /// passed, and this method applies no check to it.
        /// </summary>
        [NotNull]
        public static IOrderProductItem AddOrderProductItem(
            [NotNull] this IOperationService operationService,
            Guid id,
            decimal amount,
            [NotNull] IProduct product,
            [NotNull] IOrder order,
            [NotNull] IOrderGuestItem guest,
            [CanBeNull] IProductSize size,
            [NotNull] ICredentials credentials,
            [NotNull] OrderItemCourse course = OrderItemCourse.Default,
            decimal? predefinedPrice = null)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewOrderProductItemStub productItem = editSession.AddOrderProductItem(id, amount, product, order, guest, size, course, predefinedPrice);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            return objectSet.Get(productItem);
        }
        
        /// <summary>
        /// Attaches a modifier to an IOrderProductItem owner. The three overloads without id differ
        /// only in the owner's type, and the compiler picks one from the static type of that
        /// argument. parentGroup may be null; payableAmount and predefinedPrice are null when
        /// omitted and are forwarded after the owner.
        /// </summary>
        [NotNull]
        public static IOrderModifierItem AddOrderModifierItem(
            [NotNull] this IOperationService operationService,
            int amount,
            [NotNull] IProduct modifier,
            [CanBeNull] IProductGroup parentGroup,
            [NotNull] IOrder order,
            [NotNull] IOrderProductItem productItem,
            [NotNull] ICredentials credentials,
            int? payableAmount = null,
            decimal? predefinedPrice = null)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewOrderModifierItemStub orderModifierItem = editSession.AddOrderModifierItem(amount, modifier, parentGroup, order, productItem, payableAmount, predefinedPrice);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            return objectSet.Get(orderModifierItem);
        }
        
        /// <summary>
        /// Compound-item variant: the IOrderCompoundItem takes the product item's place in the
        /// session call, and every other argument, including the int amount and the optional
        /// payableAmount, keeps its position.
        /// </summary>
        [NotNull]
        public static IOrderModifierItem AddOrderModifierItem(
            [NotNull] this IOperationService operationService,
            int amount,
            [NotNull] IProduct modifier,
            [CanBeNull] IProductGroup parentGroup,
            [NotNull] IOrder order,
            [NotNull] IOrderCompoundItem compoundItem,
            [NotNull] ICredentials credentials,
            int? payableAmount = null,
            decimal? predefinedPrice = null)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewOrderModifierItemStub orderModifierItem = editSession.AddOrderModifierItem(amount, modifier, parentGroup, order, compoundItem, payableAmount, predefinedPrice);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            return objectSet.Get(orderModifierItem);
        }
        
        /// <summary>
        /// Component variant, which hangs the modifier under an IOrderCompoundItemComponent. The
        /// amount here is an int, unlike the decimal amount used for product items, so modifier
        /// amounts are whole numbers in these overloads.
        /// </summary>
        [NotNull]
        public static IOrderModifierItem AddOrderModifierItem(
            [NotNull] this IOperationService operationService,
            int amount,
            [NotNull] IProduct modifier,
            [CanBeNull] IProductGroup parentGroup,
            [NotNull] IOrder order,
            [NotNull] IOrderCompoundItemComponent component,
            [NotNull] ICredentials credentials,
            int? payableAmount = null,
            decimal? predefinedPrice = null)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewOrderModifierItemStub orderModifierItem = editSession.AddOrderModifierItem(amount, modifier, parentGroup, order, component, payableAmount, predefinedPrice);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            return objectSet.Get(orderModifierItem);
        }
        
        /// <summary>
        /// Product-item overload that takes a Guid from the caller and puts it first in the session
        /// call, ahead of amount; the stub is turned into the entity through Get, as in the id-less
        /// overload.
        /// </summary>
        [NotNull]
        public static IOrderModifierItem AddOrderModifierItem(
            [NotNull] this IOperationService operationService,
            Guid id,
            int amount,
            [NotNull] IProduct modifier,
            [CanBeNull] IProductGroup parentGroup,
            [NotNull] IOrder order,
            [NotNull] IOrderProductItem productItem,
            [NotNull] ICredentials credentials,
            int? payableAmount = null,
            decimal? predefinedPrice = null)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewOrderModifierItemStub orderModifierItem = editSession.AddOrderModifierItem(id, amount, modifier, parentGroup, order, productItem, payableAmount, predefinedPrice);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            return objectSet.Get(orderModifierItem);
        }
        
        /// <summary>
        /// Compound-item overload with an explicit Guid; apart from the id, its arguments and the
        /// stub-to-entity lookup match the id-less compound-item version.
        /// </summary>
        [NotNull]
        public static IOrderModifierItem AddOrderModifierItem(
            [NotNull] this IOperationService operationService,
            Guid id,
            int amount,
            [NotNull] IProduct modifier,
            [CanBeNull] IProductGroup parentGroup,
            [NotNull] IOrder order,
            [NotNull] IOrderCompoundItem compoundItem,
            [NotNull] ICredentials credentials,
            int? payableAmount = null,
            decimal? predefinedPrice = null)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewOrderModifierItemStub orderModifierItem = editSession.AddOrderModifierItem(id, amount, modifier, parentGroup, order, compoundItem, payableAmount, predefinedPrice);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            return objectSet.Get(orderModifierItem);
        }
        
        /// <summary>
        /// Component overload with an explicit Guid, the last of the six AddOrderModifierItem
        /// variants: two id choices for each of three owner types.
        /// </summary>
        [NotNull]
        public static IOrderModifierItem AddOrderModifierItem(
            [NotNull] this IOperationService operationService,
            Guid id,
            int amount,
            [NotNull] IProduct modifier,
            [CanBeNull] IProductGroup parentGroup,
            [NotNull] IOrder order,
            [NotNull] IOrderCompoundItemComponent component,
            [NotNull] ICredentials credentials,
            int? payableAmount = null,
            decimal? predefinedPrice = null)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewOrderModifierItemStub orderModifierItem = editSession.AddOrderModifierItem(id, amount, modifier, parentGroup, order, component, payableAmount, predefinedPrice);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            return objectSet.Get(orderModifierItem);
        }
        
        /// <summary>
        /// Adds a service product for a guest with an optional TimeSpan? limit, which is null when
        /// omitted. Unlike guests, product items, modifiers and payments, this class has no
        /// overload that takes an id for service items.
        /// </summary>
        [NotNull]
        public static IOrderServiceItem AddOrderServiceItem(
            [NotNull] this IOperationService operationService,
            [NotNull] IProduct service,
            [NotNull] IOrder order,
            [NotNull] IOrderGuestItem guest,
            [NotNull] ICredentials credentials,
            TimeSpan? timeLimit = null)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewOrderServiceItemStub serviceItem = editSession.AddOrderServiceItem(service, order, guest, timeLimit);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            return objectSet.Get(serviceItem);
        }
        
        /// <summary>
        /// Stores one ExternalDataItem under a string key on the order. Nothing here checks whether
        /// the key is already present, so the effect of a repeated key is decided past this method.
        /// </summary>
        public static void AddOrderExternalData(
            [NotNull] this IOperationService operationService,
            [NotNull] string key,
            [NotNull] ExternalDataItem externalDataItem,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.AddOrderExternalData(key, externalDataItem, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Removes external data by key alone, the same key used by AddOrderExternalData. A key
        /// that does not exist is not detected in this method.
        /// </summary>
        public static void DeleteOrderExternalData(
            [NotNull] this IOperationService operationService,
            [NotNull] string key,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.DeleteOrderExternalData(key, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The cooking item comes before the order, here and in the session call, whereas
        /// SplitOrderCookingItem takes the order first. The decimal amount is forwarded with no
        /// sign or range check.
        /// </summary>
        public static void ChangeOrderCookingItemAmount(
            [NotNull] this IOperationService operationService,
            decimal amount,
            [NotNull] IOrderCookingItem cookingItem,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeOrderCookingItemAmount(amount, cookingItem, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Splits an amount off an existing cooking item. The session returns an
        /// INewOrderCookingItemStub for a new item, and Get on the submitted set turns it into the
        /// IOrderCookingItem that is returned, so the caller gets the new item, not the original.
        /// </summary>
        [NotNull]
        public static IOrderCookingItem SplitOrderCookingItem(
            [NotNull] this IOperationService operationService,
            decimal amount,
            [NotNull] IOrder order,
            [NotNull] IOrderCookingItem cookingItem,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewOrderCookingItemStub newItem = editSession.SplitOrderCookingItem(amount, order, cookingItem);
            IObjectSet set = operationService.SubmitChanges(editSession, credentials);
            return set.Get(newItem);
        }
        
        /// <summary>
        /// Changes the course of one cooking item. Unlike AddOrderProductItem, course has no
        /// default value here and must be supplied; the item and the order follow it in that order.
        /// </summary>
        public static void ChangeOrderCookingItemCourse(
            [NotNull] this IOperationService operationService,
            [NotNull] OrderItemCourse course,
            [NotNull] IOrderCookingItem cookingItem,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeOrderCookingItemCourse(course, cookingItem, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// size is NotNull-annotated here, while AddOrderProductItem accepts a null size. The size
        /// is not compared with the item's product in this method before it is forwarded.
        /// </summary>
        public static void ChangeOrderCookingItemSize(
            [NotNull] this IOperationService operationService,
            [NotNull] IProductSize size,
            [NotNull] IOrderCookingItem cookingItem,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeOrderCookingItemSize(size, cookingItem, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Works on any IOrderRootItem and a guest within the same order. Moving an item into
        /// another order is MoveOrderItemToAnotherOrder, which also takes the source and
        /// destination orders.
        /// </summary>
        public static void MoveOrderItemToAnotherGuest(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrderRootItem product,
            [NotNull] IOrderGuestItem destinationGuest,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.MoveOrderItemToAnotherGuest(product, destinationGuest, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The owner item and the modifier together name the modifier to change; both go to the
        /// session with the new int amount and the optional payableAmount, which is null when
        /// omitted.
        /// </summary>
        public static void ChangeOrderModifierItemAmount(
            [NotNull] this IOperationService operationService,
            int amount,
            [NotNull] IOrder order,
            [NotNull] IOrderProductItem orderItem,
            [NotNull] IOrderModifierItem modifier,
            [NotNull] ICredentials credentials,
            int? payableAmount = null
        )
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeOrderModifierItemAmount(amount, order, orderItem, modifier, payableAmount);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Compound-item owner variant; which overload runs follows from the static type of
        /// orderItem, here IOrderCompoundItem.
        /// </summary>
        public static void ChangeOrderModifierItemAmount(
            [NotNull] this IOperationService operationService,
            int amount,
            [NotNull] IOrder order,
            [NotNull] IOrderCompoundItem orderItem,
            [NotNull] IOrderModifierItem modifier,
            [NotNull] ICredentials credentials,
            int? payableAmount = null
        )
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeOrderModifierItemAmount(amount, order, orderItem, modifier, payableAmount);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Component owner variant, with the parameter named compoundComponent; it takes the same
        /// position in the session call as the owner does in the other two overloads.
        /// </summary>
        public static void ChangeOrderModifierItemAmount(
            [NotNull] this IOperationService operationService,
            int amount,
            [NotNull] IOrder order,
            [NotNull] IOrderCompoundItemComponent compoundComponent,
            [NotNull] IOrderModifierItem modifier,
            [NotNull] ICredentials credentials,
            int? payableAmount = null
        )
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeOrderModifierItemAmount(amount, order, compoundComponent, modifier, payableAmount);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Serve and Unserve take identical arguments and differ only in the session method they
        /// call. Each runs its own session, so serving and then unserving are two separate
        /// submissions.
        /// </summary>
        public static void ServeOrderCookingItem(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrderCookingItem cookingItem,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ServeOrderCookingItem(cookingItem, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Counterpart of ServeOrderCookingItem; nothing in this method checks that the item was
        /// served before.
        /// </summary>
        public static void UnserveOrderCookingItem(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrderCookingItem cookingItem,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.UnserveOrderCookingItem(cookingItem, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The cooking items are turned into a list of IOrderCookingItemStub, the element type the
        /// session call takes. The ?. operator means a null list reaches the session as null
        /// instead of failing here.
        /// </summary>
        public static void GroupOrderCookingItems(
            [NotNull] this IOperationService operationService,
            [NotNull] IReadOnlyList<IOrderCookingItem> cookingItems,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            // ToList builds a new list, so the session gets its own List instance rather than the
            // caller's read-only list.
            editSession.GroupOrderCookingItems(cookingItems?.ToList<IOrderCookingItemStub>(), order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Mirrors GroupOrderCookingItems, with the same null-preserving list conversion; grouping
        /// and ungrouping the same items are two independent submissions.
        /// </summary>
        public static void UngroupOrderCookingItems(
            [NotNull] this IOperationService operationService,
            [NotNull] IReadOnlyList<IOrderCookingItem> cookingItems,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.UngroupOrderCookingItems(cookingItems?.ToList<IOrderCookingItemStub>(), order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The order comes before the guest here, the reverse of AddOrderGuest, and both are
        /// forwarded in that order. What becomes of the guest's items is not handled in this
        /// method.
        /// </summary>
        public static void DeleteOrderGuest(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrder order,
            [NotNull] IOrderGuestItem guest,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.DeleteOrderGuest(order, guest);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Names the guest by Guid rather than by IOrderGuestItem, unlike DeleteOrderGuest. The new
        /// name is NotNull-annotated, while AddOrderGuest accepts a null name.
        /// </summary>
        public static void RenameOrderGuest(
            [NotNull] this IOperationService operationService,
            Guid id,
            [NotNull] string newName,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.RenameOrderGuest(id, newName, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Removes one root item from the order. DeletePrintedOrderItems and
        /// DeletePrintedOrderModifierItem are separate methods that also take a comment and
        /// WriteoffOptions.
        /// </summary>
        public static void DeleteOrderItem(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrder order,
            [NotNull] IOrderRootItem orderItem,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.DeleteOrderItem(order, orderItem);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Removes a modifier from a product item. The owner must be passed along with the
        /// modifier, and its static type selects among the three overloads.
        /// </summary>
        public static void DeleteOrderModifierItem(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrder order,
            [NotNull] IOrderProductItem orderItem,
            [NotNull] IOrderModifierItem modifier,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.DeleteOrderModifierItem(order, orderItem, modifier);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Compound-item owner variant, forwarded in the same order as the others: order, owner,
        /// modifier.
        /// </summary>
        public static void DeleteOrderModifierItem(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrder order,
            [NotNull] IOrderCompoundItem orderItem,
            [NotNull] IOrderModifierItem modifier,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.DeleteOrderModifierItem(order, orderItem, modifier);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Component owner variant. Its parameter is named orderItem although its type is
        /// IOrderCompoundItemComponent, so calls with named arguments use orderItem.
        /// </summary>
        public static void DeleteOrderModifierItem(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrder order,
            [NotNull] IOrderCompoundItemComponent orderItem,
            [NotNull] IOrderModifierItem modifier,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.DeleteOrderModifierItem(order, orderItem, modifier);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Deletes several root items in one session and so in one submission, unlike
        /// DeleteOrderItem, which handles one. The comment may be null and WriteoffOptions is
        /// forwarded as given; the ?. conversion to IOrderRootItemStub lets a null list pass as
        /// null.
        /// </summary>
        public static void DeletePrintedOrderItems(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string comment,
            [NotNull] WriteoffOptions writeoffOptions,
            [NotNull] IOrder order,
            [NotNull] IReadOnlyList<IOrderRootItem> orderItems,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.DeletePrintedOrderItems(comment, writeoffOptions, order, orderItems?.ToList<IOrderRootItemStub>());
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Only a product-item owner is accepted; this method has no compound-item or component
        /// overload. Comment and write-off options come before the order, as in
        /// DeletePrintedOrderItems.
        /// </summary>
        public static void DeletePrintedOrderModifierItem(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string comment,
            [NotNull] WriteoffOptions writeoffOptions,
            [NotNull] IOrder order,
            [NotNull] IOrderProductItem orderItemProduct,
            [NotNull] IOrderModifierItem orderModifierItem,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.DeletePrintedOrderModifierItem(comment, writeoffOptions, order, orderItemProduct, orderModifierItem);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Whether it adds or updates, the session call returns an INewOrderModifierItemStub, and
        /// the returned IOrderModifierItem is looked up from it after submission. Here the order
        /// and product item come before modifier and parentGroup, whereas AddOrderModifierItem puts
        /// them after.
        /// </summary>
        [NotNull]
        public static IOrderModifierItem AddOrUpdateModifierForPrintedItem(
            [NotNull] this IOperationService operationService,
            int amount,
            [NotNull] IOrder order,
            [NotNull] IOrderProductItem orderItemProduct,
            [NotNull] IProduct modifier,
            [CanBeNull] IProductGroup parentGroup,
            [NotNull] ICredentials credentials,
            int? payableAmount = null,
            decimal? predefinedPrice = null)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewOrderModifierItemStub newOrderModifierItem = editSession.AddOrUpdateModifierForPrintedItem(amount, order, orderItemProduct, modifier, parentGroup, payableAmount, predefinedPrice);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            return objectSet.Get(newOrderModifierItem);
        }
        
        /// <summary>
        /// The comment is NotNull-annotated; removing a comment is the separate
        /// DeleteOrderItemComment call.
        /// </summary>
        public static void ChangeOrderItemComment(
            [NotNull] this IOperationService operationService,
            [NotNull] string comment,
            [NotNull] IOrder order,
            [NotNull] IOrderCookingItem cookingItem,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeOrderItemComment(comment, order, cookingItem);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Takes no text, only the order and the cooking item. DeletePrintedOrderItemComment has
        /// the same parameters but calls a different session method.
        /// </summary>
        public static void DeleteOrderItemComment(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrder order,
            [NotNull] IOrderCookingItem cookingItem,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.DeleteOrderItemComment(order, cookingItem);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Same signature as DeleteOrderItemComment; the only difference is the session method
        /// invoked, so the method name alone decides between them.
        /// </summary>
        public static void DeletePrintedOrderItemComment(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrder order,
            [NotNull] IOrderCookingItem cookingItem,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.DeletePrintedOrderItemComment(order, cookingItem);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The waiter for a single item may be null, whereas ChangeOrderWaiter requires a waiter
        /// for the whole order; the arguments go on as order, item, waiter.
        /// </summary>
        public static void ChangeOrderItemWaiter(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrder order,
            [NotNull] IOrderRootItem orderItem,
            [CanBeNull] IUser waiter,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeOrderItemWaiter(order, orderItem, waiter);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Sets the waiter at the order level; the waiter is NotNull-annotated and passed after the
        /// order.
        /// </summary>
        public static void ChangeOrderWaiter(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrder order,
            [NotNull] IUser waiter,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeOrderWaiter(order, waiter);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Adds a discount by type only; the flexible-sum and card variants below add a Decimal
        /// sum, a card number with an IDiscountCard, or both.
        /// </summary>
        public static void AddDiscount(
            [NotNull] this IOperationService operationService,
            [NotNull] IDiscountType discount,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.AddDiscount(discount, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The Decimal sum comes first, then the discount type and the order; the sum is forwarded
        /// without any range check.
        /// </summary>
        public static void AddFlexibleSumDiscount(
            [NotNull] this IOperationService operationService,
            Decimal sum,
            [NotNull] IDiscountType discount,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.AddFlexibleSumDiscount(sum, discount, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Both the card number string and the IDiscountCard are required; the number goes first
        /// and the card last in the session call.
        /// </summary>
        public static void AddDiscountByCardNumber(
            [NotNull] this IOperationService operationService,
            [NotNull] string cardNumber,
            [NotNull] IOrder order,
            [NotNull] IDiscountCard discountCard,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.AddDiscountByCardNumber(cardNumber, order, discountCard);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Combines the card-based and flexible-sum forms, forwarding card number, sum, order and
        /// card in that order.
        /// </summary>
        public static void AddFlexibleSumDiscountByCardNumber(
            [NotNull] this IOperationService operationService,
            [NotNull] string cardNumber,
            Decimal sum,
            [NotNull] IOrder order,
            [NotNull] IDiscountCard discountCard,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.AddFlexibleSumDiscountByCardNumber(cardNumber, sum, order, discountCard);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The read-only collection of CardLoyaltyDiscount values is passed on as the same
        /// instance, unlike the methods that convert item lists to stub lists before the session
        /// call.
        /// </summary>
        public static void AddCardLoyaltyDiscounts(
            [NotNull] this IOperationService operationService,
            [NotNull] IReadOnlyCollection<CardLoyaltyDiscount> discounts,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.AddCardLoyaltyDiscounts(discounts, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Each of the three lists may be null and is converted on its own with ?., so a caller can
        /// give only products and leave modifiers and components null. The non-null lists become
        /// stub-typed lists for the session.
        /// </summary>
        public static void ChangeSelectiveDiscount(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrder order,
            [NotNull] IDiscountType discountType,
            [CanBeNull] IReadOnlyList<IOrderProductItem> products,
            [CanBeNull] IReadOnlyList<IOrderModifierItem> modifiers,
            [CanBeNull] IReadOnlyList<IOrderCompoundItemComponent> components,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeSelectiveDiscount(
                order,
                discountType,
                products?.ToList<IOrderProductItemStub>(),
                modifiers?.ToList<IOrderModifierItemStub>(),
                components?.ToList<IOrderCompoundItemComponentStub>());
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Overload that names items by Guid with a decimal sum for each instead of passing item
        /// objects. The list of (itemId, sum) tuples is forwarded as is, null included, ahead of
        /// the order.
        /// </summary>
        public static void ChangeSelectiveDiscount(
            [NotNull] this IOperationService operationService,
            [CanBeNull] IReadOnlyList<(Guid itemId, decimal sum)> itemsIdWithSum,
            [NotNull] IOrder order,
            [NotNull] IDiscountType discountType,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeSelectiveDiscount(itemsIdWithSum, order, discountType);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Takes the applied IDiscountItem, not the IDiscountType used to add the discount, so the
        /// caller needs the discount entry found on the order.
        /// </summary>
        public static void DeleteDiscount(
            [NotNull] this IOperationService operationService,
            [NotNull] IDiscountItem discountItem,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.DeleteDiscount(discountItem, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Adds a payment and returns it resolved from the submitted set. currency and guest are
        /// optional and null by default; additionalData may be null and comes before the payment
        /// type in the session call.
        /// </summary>
        [NotNull]
        public static IPaymentItem AddPaymentItem(
            [NotNull] this IOperationService operationService,
            decimal paymentSum,
            [CanBeNull] IPaymentItemAdditionalData additionalData,
            [NotNull] IPaymentType paymentType,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials,
            [CanBeNull] IAdditionalCurrency currency = null,
            [CanBeNull] IOrderGuestItem guest = null)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewPaymentItemStub paymentItem = editSession.AddPaymentItem(paymentSum, additionalData, paymentType, order, currency, guest);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            return objectSet.Get(paymentItem);
        }
        
        /// <summary>
        /// Overload with a Guid from the caller, passed first; otherwise it matches AddPaymentItem
        /// above, including the optional currency and guest.
        /// </summary>
        [NotNull]
        public static IPaymentItem AddPaymentItem(
            [NotNull] this IOperationService operationService,
            Guid id,
            decimal paymentSum,
            [CanBeNull] IPaymentItemAdditionalData additionalData,
            [NotNull] IPaymentType paymentType,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials,
            [CanBeNull] IAdditionalCurrency currency = null,
            [CanBeNull] IOrderGuestItem guest = null)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewPaymentItemStub paymentItem = editSession.AddPaymentItem(id, paymentSum, additionalData, paymentType, order, currency, guest);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            return objectSet.Get(paymentItem);
        }
        
        /// <summary>
        /// Limited to IDeliveryOrder and, unlike AddPaymentItem, has no currency parameter; only
        /// the guest is optional.
        /// </summary>
        [NotNull]
        public static IPaymentItem AddPreliminaryPaymentItem(
            [NotNull] this IOperationService operationService,
            decimal paymentSum,
            [CanBeNull] IPaymentItemAdditionalData additionalData,
            [NotNull] IPaymentType paymentType,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials,
            [CanBeNull] IOrderGuestItem guest = null)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewPaymentItemStub paymentItem = editSession.AddPreliminaryPaymentItem(paymentSum, additionalData, paymentType, order, guest);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            return objectSet.Get(paymentItem);
        }
        
        /// <summary>
        /// Id-taking preliminary variant; the Guid leads the session call and the rest follows
        /// AddPreliminaryPaymentItem.
        /// </summary>
        [NotNull]
        public static IPaymentItem AddPreliminaryPaymentItem(
            [NotNull] this IOperationService operationService,
            Guid id,
            decimal paymentSum,
            [CanBeNull] IPaymentItemAdditionalData additionalData,
            [NotNull] IPaymentType paymentType,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials,
            [CanBeNull] IOrderGuestItem guest = null)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewPaymentItemStub paymentItem = editSession.AddPreliminaryPaymentItem(id, paymentSum, additionalData, paymentType, order, guest);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            return objectSet.Get(paymentItem);
        }
        
        /// <summary>
        /// Adds two arguments to the AddPaymentItem set: an isProcessed flag, forwarded right after
        /// the sum, and an optional OrganizationDetailsInfo, forwarded right after additionalData
        /// and before the payment type.
        /// </summary>
        [NotNull]
        public static IPaymentItem AddExternalPaymentItem(
            [NotNull] this IOperationService operationService,
            decimal paymentSum,
            bool isProcessed,
            [CanBeNull] IPaymentItemAdditionalData additionalData,
            [CanBeNull] OrganizationDetailsInfo organizationDetailsInfo,
            [NotNull] IPaymentType paymentType,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials,
            [CanBeNull] IAdditionalCurrency currency = null,
            [CanBeNull] IOrderGuestItem guest = null)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewPaymentItemStub paymentItem = editSession.AddExternalPaymentItem(paymentSum, isProcessed, additionalData, organizationDetailsInfo, paymentType, order, currency, guest);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            return objectSet.Get(paymentItem);
        }
        
        /// <summary>
        /// Id-taking external variant, which forwards the Guid first and every other argument in
        /// signature order, leaving out only the credentials.
        /// </summary>
        [NotNull]
        public static IPaymentItem AddExternalPaymentItem(
            [NotNull] this IOperationService operationService,
            Guid id,
            decimal paymentSum,
            bool isProcessed,
            [CanBeNull] IPaymentItemAdditionalData additionalData,
            [CanBeNull] OrganizationDetailsInfo organizationDetailsInfo,
            [NotNull] IPaymentType paymentType,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials,
            [CanBeNull] IAdditionalCurrency currency = null,
            [CanBeNull] IOrderGuestItem guest = null)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewPaymentItemStub paymentItem = editSession.AddExternalPaymentItem(id, paymentSum, isProcessed, additionalData, organizationDetailsInfo, paymentType, order, currency, guest);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            return objectSet.Get(paymentItem);
        }
        
        /// <summary>
        /// Same parameters as AddPaymentItem, with no isProcessed flag or organization details, but
        /// routed to a different session method.
        /// </summary>
        [NotNull]
        public static IPaymentItem AddExternalFiscalizedPaymentItem(
            [NotNull] this IOperationService operationService,
            decimal paymentSum,
            [CanBeNull] IPaymentItemAdditionalData additionalData,
            [NotNull] IPaymentType paymentType,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials,
            [CanBeNull] IAdditionalCurrency currency = null,
            [CanBeNull] IOrderGuestItem guest = null)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewPaymentItemStub paymentItem = editSession.AddExternalFiscalizedPaymentItem(paymentSum, additionalData, paymentType, order, currency, guest);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            return objectSet.Get(paymentItem);
        }
        
        /// <summary>
        /// Id-taking fiscalized variant; as elsewhere, the credentials serve only SubmitChanges.
        /// </summary>
        [NotNull]
        public static IPaymentItem AddExternalFiscalizedPaymentItem(
            [NotNull] this IOperationService operationService,
            Guid id,
            decimal paymentSum,
            [CanBeNull] IPaymentItemAdditionalData additionalData,
            [NotNull] IPaymentType paymentType,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials,
            [CanBeNull] IAdditionalCurrency currency = null,
            [CanBeNull] IOrderGuestItem guest = null)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewPaymentItemStub paymentItem = editSession.AddExternalFiscalizedPaymentItem(id, paymentSum, additionalData, paymentType, order, currency, guest);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            return objectSet.Get(paymentItem);
        }
        
        /// <summary>
        /// Besides the new sum it takes optional minimum and maximum sums. This method does not
        /// compare them with paymentSum, so a sum of 50 with a maximum of 40 still reaches the
        /// session unchanged.
        /// </summary>
        public static void ChangePaymentItemSum(
            [NotNull] this IOperationService operationService,
            decimal paymentSum,
            decimal? minPaymentSum,
            decimal? maxPaymentSum,
            [NotNull] IPaymentItem paymentItem,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangePaymentItemSum(paymentSum, minPaymentSum, maxPaymentSum, paymentItem, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Preliminary counterpart with no min or max bounds; the order is typed IOrder here,
        /// although AddPreliminaryPaymentItem requires an IDeliveryOrder.
        /// </summary>
        public static void ChangePreliminaryPaymentItemSum(
            [NotNull] this IOperationService operationService,
            decimal paymentSum,
            [NotNull] IPaymentItem paymentItem,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangePreliminaryPaymentItemSum(paymentSum, paymentItem, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The custom data string may be null. The three CustomData methods share this signature
        /// and differ only in which session method receives the value.
        /// </summary>
        public static void ChangePaymentItemCustomData(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string customData,
            [NotNull] IPaymentItem paymentItem,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangePaymentItemCustomData(customData, paymentItem, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Preliminary variant of the custom-data change, with the same nullable string and IOrder
        /// parameter.
        /// </summary>
        public static void ChangePreliminaryPaymentItemCustomData(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string customData,
            [NotNull] IPaymentItem paymentItem,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangePreliminaryPaymentItemCustomData(customData, paymentItem, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// External variant of the custom-data change. All three take the same types, so the
        /// compiler cannot tell them apart by arguments; the method name alone picks the session
        /// call.
        /// </summary>
        public static void ChangeExternalPaymentItemCustomData(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string customData,
            [NotNull] IPaymentItem paymentItem,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeExternalPaymentItemCustomData(customData, paymentItem, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Deletes a payment from an IOrder; the preliminary, external and external-fiscalized
        /// deletions below have the same shape with their own session methods.
        /// </summary>
        public static void DeletePaymentItem(
            [NotNull] this IOperationService operationService,
            [NotNull] IPaymentItem paymentItem,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.DeletePaymentItem(paymentItem, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The only delete variant that requires an IDeliveryOrder, in line with
        /// AddPreliminaryPaymentItem.
        /// </summary>
        public static void DeletePreliminaryPaymentItem(
            [NotNull] this IOperationService operationService,
            [NotNull] IPaymentItem paymentItem,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.DeletePreliminaryPaymentItem(paymentItem, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// External payment deletion, with the same argument order as DeletePaymentItem: payment
        /// item, then order.
        /// </summary>
        public static void DeleteExternalPaymentItem(
            [NotNull] this IOperationService operationService,
            [NotNull] IPaymentItem paymentItem,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.DeleteExternalPaymentItem(paymentItem, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// External fiscalized payment deletion, the last of the four payment deletion methods.
        /// </summary>
        public static void DeleteExternalFiscalizedPaymentItem(
            [NotNull] this IOperationService operationService,
            [NotNull] IPaymentItem paymentItem,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.DeleteExternalFiscalizedPaymentItem(paymentItem, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Creates a street from a Guid, a name and an ICity, and returns the IStreet that Get
        /// resolves from the INewStreetStub after submission.
        /// </summary>
        [NotNull]
        public static IStreet CreateStreet(
            [NotNull] this IOperationService operationService,
            Guid id,
            [NotNull] string name,
            [NotNull] ICity city,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewStreetStub street = editSession.CreateStreet(id, name, city);
            IObjectSet set = operationService.SubmitChanges(editSession, credentials);
            return set.Get(street);
        }
        
        /// <summary>
        /// Name-only overload: no id and no city are passed to the session.
        /// </summary>
        [NotNull]
        public static IStreet CreateStreet(
            [NotNull] this IOperationService operationService,
            [NotNull] string name,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewStreetStub street = editSession.CreateStreet(name);
            IObjectSet set = operationService.SubmitChanges(editSession, credentials);
            return set.Get(street);
        }
        
        /// <summary>
        /// Renames an existing street; the name is NotNull-annotated and passed before the street.
        /// </summary>
        public static void ChangeStreetName(
            [NotNull] this IOperationService operationService,
            [NotNull] string name,
            [NotNull] IStreet street,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeStreetName(name, street);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// One flag drives both directions, so restoring a street is the same call with delete set
        /// to false.
        /// </summary>
        public static void DeleteOrRestoreStreet(
            [NotNull] this IOperationService operationService,
            bool delete,
            [NotNull] IStreet street,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.DeleteOrRestoreStreet(delete, street);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// phones, cardNumber and dateCreated may all be null. The same List&lt;PhoneDto&gt;
        /// instance the caller passes goes on to the session, since this method makes no copy.
        /// </summary>
        [NotNull]
        public static IClient CreateClient(
            [NotNull] this IOperationService operationService,
            Guid id,
            [NotNull] string name,
            [CanBeNull] List<PhoneDto> phones,
            [CanBeNull] string cardNumber,
            DateTime? dateCreated,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewClientStub client = editSession.CreateClient(id, name, phones, cardNumber, dateCreated);
            IObjectSet set = operationService.SubmitChanges(editSession, credentials);
            return set.Get(client);
        }
        
        /// <summary>
        /// Takes sixteen data arguments between the service and the credentials and forwards them
        /// in the same order. Of the strings, only name and counteragentName are NotNull-annotated.
        /// Many neighbouring parameters are strings, so swapping two positional arguments compiles
        /// without complaint; named arguments avoid that mix-up.
        /// </summary>
        [NotNull]
        public static IClient CreateClientWithOrganizationDetails(
            [NotNull] this IOperationService operationService,
            Guid id,
            [NotNull] string name,
            [NotNull] string counteragentName,
            [CanBeNull] string counteragentCode,
            [CanBeNull] string counteragentAccountingReasonCode,
            [CanBeNull] string counteragentAddress,
            [CanBeNull] string counteragentRecipientCode,
            [CanBeNull] string publicOrganizationProjectCode,
            [CanBeNull] string publicOrganizationTenderCode,
            [CanBeNull] string fullAddressPostCode,
            [CanBeNull] string fullAddressCountry,
            [CanBeNull] string fullAddressRegion,
            [CanBeNull] string fullAddressCity,
            [CanBeNull] string fullAddressStreet,
            [CanBeNull] string fullAddressHouse,
            DateTime? dateCreated,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewClientStub client = editSession.CreateClientWithOrganizationDetails(
                id,
                name,
                counteragentName,
                counteragentCode,
                counteragentAccountingReasonCode,
                counteragentAddress,
                counteragentRecipientCode,
                publicOrganizationProjectCode,
                publicOrganizationTenderCode,
                fullAddressPostCode,
                fullAddressCountry,
                fullAddressRegion,
                fullAddressCity,
                fullAddressStreet,
                fullAddressHouse,
                dateCreated);
            IObjectSet set = operationService.SubmitChanges(editSession, credentials);
            return set.Get(client);
        }
        
        /// <summary>
        /// linkedCounteragent is an IUser and may be null. The client comes first in this call,
        /// unlike most client edits, where the value precedes the client.
        /// </summary>
        public static void ChangeClientLinkedCounteragent(
            [NotNull] this IOperationService operationService,
            [NotNull] IClient client,
            [CanBeNull] IUser linkedCounteragent,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientLinkedCounteragent(client, linkedCounteragent);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Sends thirteen strings followed by the client; name is required and the other twelve may
        /// be null. Some parameter names drop the counteragent prefix used by
        /// CreateClientWithOrganizationDetails, but the positions line up from name through
        /// fullAddressHouse.
        /// </summary>
        public static void ChangeClientOrganizationDetailsInfo(
            [NotNull] this IOperationService operationService,
            [NotNull] string name,
            [CanBeNull] string code,
            [CanBeNull] string accountingReasonCode,
            [CanBeNull] string address,
            [CanBeNull] string counteragentRecipientCode,
            [CanBeNull] string publicOrganizationProjectCode,
            [CanBeNull] string publicOrganizationTenderCode,
            [CanBeNull] string fullAddressPostCode,
            [CanBeNull] string fullAddressCountry,
            [CanBeNull] string fullAddressRegion,
            [CanBeNull] string fullAddressCity,
            [CanBeNull] string fullAddressStreet,
            [CanBeNull] string fullAddressHouse,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientOrganizationDetailsInfo(
                name,
                code,
                accountingReasonCode,
                address,
                counteragentRecipientCode,
                publicOrganizationProjectCode,
                publicOrganizationTenderCode,
                fullAddressPostCode,
                fullAddressCountry,
                fullAddressRegion,
                fullAddressCity,
                fullAddressStreet,
                fullAddressHouse,
                client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The name is NotNull-annotated, while surname, nick, card number and comment accept null
        /// in their methods.
        /// </summary>
        public static void ChangeClientName(
            [NotNull] this IOperationService operationService,
            [NotNull] string name,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientName(name, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The surname is CanBeNull, so null reaches the session unchanged; the value comes before
        /// the client, as in the other single-field client edits.
        /// </summary>
        public static void ChangeClientSurname(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string surname,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientSurname(surname, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The nick follows the same pattern: a nullable string, then the client, then a separate
        /// submission.
        /// </summary>
        public static void ChangeClientNick(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string nick,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientNick(nick, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The card number may be null; this method checks it for neither format nor uniqueness
        /// among clients.
        /// </summary>
        public static void ChangeClientCardNumber(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string cardNumber,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientCardNumber(cardNumber, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The client comment is nullable and unchecked here. Each such change is its own
        /// submission, so updating several fields takes several submits.
        /// </summary>
        public static void ChangeClientComment(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string comment,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientComment(comment, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Takes the whole List&lt;PhoneDto&gt; rather than one phone, and it is NotNull-annotated
        /// here, although CreateClient accepts a null phone list.
        /// </summary>
        public static void ChangeClientPhones(
            [NotNull] this IOperationService operationService,
            [NotNull] List<PhoneDto> phones,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientPhones(phones, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Emails are given as a whole List&lt;EmailDto&gt;; this class has no method that adds or
        /// removes a single email.
        /// </summary>
        public static void ChangeClientEmails(
            [NotNull] this IOperationService operationService,
            [NotNull] List<EmailDto> emails,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientEmails(emails, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Sends the address list with an optional main-address index. The index is not checked
        /// against the list length here, so for a list of 2 addresses an index of 5 reaches the
        /// session as is.
        /// </summary>
        public static void ChangeClientAddresses(
            [NotNull] this IOperationService operationService,
            [NotNull] List<AddressDto> addresses,
            int? mainAddressIndex,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientAddresses(addresses, mainAddressIndex, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Changes only the index, as a non-nullable int, without sending addresses; no range check
        /// is made here.
        /// </summary>
        public static void ChangeClientMainAddressIndex(
            [NotNull] this IOperationService operationService,
            int mainAddressIndex,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientMainAddressIndex(mainAddressIndex, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The flag and the reason travel in one call, so both change in a single submission; the
        /// reason may be null.
        /// </summary>
        public static void ChangeClientBlacklistInfo(
            [NotNull] this IOperationService operationService,
            bool isInBlacklist,
            [CanBeNull] string reason,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientBlacklistInfo(isInBlacklist, reason, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The Guid is forwarded without checks; as a non-nullable value it can never be null here.
        /// </summary>
        public static void ChangeClientBraratroBizId(
            [NotNull] this IOperationService operationService,
            Guid braratroBizId,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientBraratroBizId(braratroBizId, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The marketing source may be null; the value comes before the client, whereas
        /// ChangeDeliveryMarketingSource puts the order first.
        /// </summary>
        public static void ChangeClientMarketingSource(
            [NotNull] this IOperationService operationService,
            [CanBeNull] IMarketingSource marketingSource,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientMarketingSource(marketingSource, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// A null birth date passes through; no time part is stripped from a non-null value here.
        /// </summary>
        public static void ChangeClientBirthDate(
            [NotNull] this IOperationService operationService,
            DateTime? birthDate,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientBirthDate(birthDate, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Unlike the birth date, the last order date is a non-nullable DateTime, so this method
        /// cannot send null.
        /// </summary>
        public static void ChangeClientLastOrderDate(
            [NotNull] this IOperationService operationService,
            DateTime lastOrderDate,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientLastOrderDate(lastOrderDate, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Gender is NotNull-annotated and forwarded unchanged; no conversion or default is applied
        /// to it here.
        /// </summary>
        public static void ChangeClientGender(
            [NotNull] this IOperationService operationService,
            [NotNull] Gender gender,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientGender(gender, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// One of three notification flags, each with its own method, so changing all three takes
        /// three submissions.
        /// </summary>
        public static void ChangeClientReceivesOrderStatusNotifications(
            [NotNull] this IOperationService operationService,
            bool receivesOrderStatusNotifications,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientReceivesOrderStatusNotifications(receivesOrderStatusNotifications, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Loyalty-system notification flag, forwarded as a plain bool in its own submission.
        /// </summary>
        public static void ChangeClientReceivesLoyaltySystemNotifications(
            [NotNull] this IOperationService operationService,
            bool receivesLoyaltySystemNotifications,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientReceivesLoyaltySystemNotifications(receivesLoyaltySystemNotifications, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Promotional notification flag, the third of the three notification setters.
        /// </summary>
        public static void ChangeClientReceivesPromotionalNotifications(
            [NotNull] this IOperationService operationService,
            bool receivesPromotionalNotifications,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientReceivesPromotionalNotifications(receivesPromotionalNotifications, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Consent is bool?, so there are three values to send: true, false and null.
        /// </summary>
        public static void ChangeClientPersonalDataConsent(
            [NotNull] this IOperationService operationService,
            bool? consent,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientPersonalDataConsent(consent, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The bool marks or unmarks a delivery problem; the comment is set separately by
        /// ChangeDeliveryProblemComment, in its own submission.
        /// </summary>
        public static void ChangeDeliveryProblemStatus(
            [NotNull] this IOperationService operationService,
            bool hasProblem,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryProblemStatus(hasProblem, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The comment may be null and is sent apart from the problem flag.
        /// </summary>
        public static void ChangeDeliveryProblemComment(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string comment,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryProblemComment(comment, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The phone is NotNull-annotated, unlike the email below; no format check is done here.
        /// </summary>
        public static void ChangeDeliveryPhone(
            [NotNull] this IOperationService operationService,
            [NotNull] string phone,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryPhone(phone, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// A null email is forwarded; this method does not check the format.
        /// </summary>
        public static void ChangeDeliveryEmail(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string email,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryEmail(email, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Custom API data is a nullable string passed through unchanged and unparsed.
        /// </summary>
        public static void ChangeDeliveryCustomApiData(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string customApiData,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryCustomApiData(customApiData, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// This client name lives on the IDeliveryOrder, not on an IClient, so it is separate from
        /// ChangeClientName; it may be null.
        /// </summary>
        public static void ChangeDeliveryClientName(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string clientName,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryClientName(clientName, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Delivery comment, nullable; ChangeOrderComment offers the same for any IOrder.
        /// </summary>
        public static void ChangeDeliveryComment(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string comment,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryComment(comment, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The expected delivery time is a non-nullable DateTime, while the predicted and actual
        /// times below are DateTime?.
        /// </summary>
        public static void ChangeDeliveryExpectedDeliverTime(
            [NotNull] this IOperationService operationService,
            DateTime expectedDeliverTime,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryExpectedDeliverTime(expectedDeliverTime, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The predicted cooking completion time may be null, and null is forwarded as is.
        /// </summary>
        public static void ChangeDeliveryOrderPredictedCookingCompleteTime(
            [NotNull] this IOperationService operationService,
            DateTime? predictedCookingCompleteTime,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryOrderPredictedCookingCompleteTime(predictedCookingCompleteTime, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Predicted delivery time, nullable and set apart from the expected time above.
        /// </summary>
        public static void ChangeDeliveryPredictedDeliveryTime(
            [NotNull] this IOperationService operationService,
            DateTime? predictedDeliveryTime,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryPredictedDeliveryTime(predictedDeliveryTime, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The AddressDto may be null and is forwarded as the same instance.
        /// </summary>
        public static void ChangeDeliveryAddress(
            [NotNull] this IOperationService operationService,
            [CanBeNull] AddressDto address,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryAddress(address, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The manual-selection flag comes first and the courier last. The courier may be null, so
        /// a call with the flag and no courier still reaches the session.
        /// </summary>
        public static void ChangeDeliveryCourier(
            [NotNull] this IOperationService operationService,
            bool isCourierSelectedManually,
            [NotNull] IDeliveryOrder order,
            [CanBeNull] IUser courier,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryCourier(isCourierSelectedManually, order, courier);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The external courier service is given by id and name together, and both go to the
        /// session unchanged.
        /// </summary>
        public static void ChangeDeliveryExternalCourierService(
            [NotNull] this IOperationService operationService,
            Guid serviceId,
            [NotNull] string serviceName,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryExternalCourierService(serviceId, serviceName, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The confirm time is DateTime?, and null is forwarded as is.
        /// </summary>
        public static void ChangeDeliveryConfirmTime(
            [NotNull] this IOperationService operationService,
            DateTime? confirmTime,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryConfirmTime(confirmTime, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Takes only the order; delivered and undelivered are separate methods rather than one
        /// flag.
        /// </summary>
        public static void SetDeliveryUndelivered(
            [NotNull] this IOperationService operationService,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.SetDeliveryUndelivered(order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Counterpart of SetDeliveryUndelivered; the actual delivery time is set separately with
        /// ChangeDeliveryActualDeliverTime.
        /// </summary>
        public static void SetDeliveryDelivered(
            [NotNull] this IOperationService operationService,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.SetDeliveryDelivered(order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The actual delivery time is nullable and forwarded without adjustment.
        /// </summary>
        public static void ChangeDeliveryActualDeliverTime(
            [NotNull] this IOperationService operationService,
            DateTime? actualDeliverTime,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryActualDeliverTime(actualDeliverTime, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The close time is DateTime?, so null can be sent.
        /// </summary>
        public static void SetDeliveryCloseTime(
            [NotNull] this IOperationService operationService,
            DateTime? closeTime,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.SetDeliveryCloseTime(closeTime, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The duration is a non-nullable TimeSpan, unlike ChangeDeliveryExpectedDuration, which
        /// accepts null.
        /// </summary>
        public static void ChangeDeliveryDuration(
            [NotNull] this IOperationService operationService,
            TimeSpan duration,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryDuration(duration, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The operator is a required IUser and is passed after the order.
        /// </summary>
        public static void ChangeDeliveryOperator(
            [NotNull] this IOperationService operationService,
            [NotNull] IDeliveryOrder order,
            [NotNull] IUser deliveryOperator,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryOperator(order, deliveryOperator);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The flag is forwarded as is, so the same call both sets and clears it.
        /// </summary>
        public static void ChangeDeliverySplitBetweenPersons(
            [NotNull] this IOperationService operationService,
            bool splitBetweenPersons,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliverySplitBetweenPersons(splitBetweenPersons, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// There is no value argument: the call alone records the change on the delivery.
        /// </summary>
        public static void SetDeliveryCustomerAuthorizedInBraratroBiz(
            [NotNull] this IOperationService operationService,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.SetDeliveryCustomerAuthorizedInBraratroBiz(order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Order first, marketing source second, the reverse of ChangeClientMarketingSource; the
        /// source may be null.
        /// </summary>
        public static void ChangeDeliveryMarketingSource(
            [NotNull] this IOperationService operationService,
            [NotNull] IDeliveryOrder order,
            [CanBeNull] IMarketingSource marketingSource,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryMarketingSource(order, marketingSource);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Latitude and longitude are each double? and forwarded separately, so one can be null
        /// while the other has a value; no coordinate range check is made here.
        /// </summary>
        public static void ChangeDeliveryLocation(
            [NotNull] this IOperationService operationService,
            double? latitude,
            double? longitude,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryLocation(latitude, longitude, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Four nullable Guids, for the delivery and terminal group moved to and moved from, are
        /// forwarded in the given order; swapping two positional Guids would compile without
        /// warning.
        /// </summary>
        public static void ChangeDeliveryMoveIds(
            [NotNull] this IOperationService operationService,
            Guid? movedToDeliveryId,
            Guid? movedToTerminalGroupId,
            Guid? movedFromDeliveryId,
            Guid? movedFromTerminalGroupId,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeDeliveryMoveIds(movedToDeliveryId, movedToTerminalGroupId, movedFromDeliveryId, movedFromTerminalGroupId, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Creates a reserve for a client on a list of tables and returns the IReserve resolved
        /// from the stub after submission. externalId is default(Guid) when omitted, and the table
        /// list is passed as received.
        /// </summary>
        [NotNull]
        public static IReserve CreateReserve(
            [NotNull] this IOperationService operationService,
            DateTime estimatedStartTime,
            [NotNull] string activityType,
            [NotNull] IClient client,
            [NotNull] IReadOnlyList<ITable> tables,
            [NotNull] ICredentials credentials,
            Guid externalId = default(Guid))
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewReserveStub reserve = editSession.CreateReserve(estimatedStartTime, activityType, client, tables, externalId);
            IObjectSet set = operationService.SubmitChanges(editSession, credentials);
            return set.Get(reserve);
        }
        
        /// <summary>
        /// Same parameters as CreateReserve but calls the session's banquet method; the result is
        /// still typed IReserve.
        /// </summary>
        [NotNull]
        public static IReserve CreateBanquet(
            [NotNull] this IOperationService operationService,
            DateTime estimatedStartTime,
            [NotNull] string activityType,
            [NotNull] IClient client,
            [NotNull] IReadOnlyList<ITable> tables,
            [NotNull] ICredentials credentials,
            Guid externalId = default(Guid))
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewReserveStub banquet = editSession.CreateBanquet(estimatedStartTime, activityType, client, tables, externalId);
            IObjectSet set = operationService.SubmitChanges(editSession, credentials);
            return set.Get(banquet);
        }
        
        /// <summary>
        /// Banquet overload that takes an IOrder instead of a table list; the compiler picks it
        /// from the type of that argument.
        /// </summary>
        [NotNull]
        public static IReserve CreateBanquet(
            [NotNull] this IOperationService operationService,
            DateTime estimatedStartTime,
            [NotNull] string activityType,
            [NotNull] IClient client,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials,
            Guid externalId = default(Guid))
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewReserveStub banquet = editSession.CreateBanquet(estimatedStartTime, activityType, client, order, externalId);
            IObjectSet set = operationService.SubmitChanges(editSession, credentials);
            return set.Get(banquet);
        }
        
        /// <summary>
        /// The reserve comment is NotNull-annotated here, unlike the nullable order and delivery
        /// comments.
        /// </summary>
        public static void ChangeReserveComment(
            [NotNull] this IOperationService operationService,
            [NotNull] string comment,
            [NotNull] IReserve reserve,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeReserveComment(comment, reserve);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The duration is a TimeSpan forwarded without a check.
        /// </summary>
        public static void ChangeReserveDuration(
            [NotNull] this IOperationService operationService,
            TimeSpan duration,
            [NotNull] IReserve reserve,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeReserveDuration(duration, reserve);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Moves the estimated start, using the same DateTime type as CreateReserve.
        /// </summary>
        public static void ChangeReserveEstimatedStartTime(
            [NotNull] this IOperationService operationService,
            DateTime estimatedStartTime,
            [NotNull] IReserve reserve,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeReserveEstimatedStartTime(estimatedStartTime, reserve);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The guests count is an int with no bounds check here.
        /// </summary>
        public static void ChangeReserveGuestsCount(
            [NotNull] this IOperationService operationService,
            int guestsCount,
            [NotNull] IReserve reserve,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeReserveGuestsCount(guestsCount, reserve);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Sends the full list of tables for the reserve, passed as received.
        /// </summary>
        public static void ChangeReserveTables(
            [NotNull] this IOperationService operationService,
            [NotNull] IReadOnlyList<ITable> tables,
            [NotNull] IReserve reserve,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeReserveTables(tables, reserve);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// A single flag turns the reminder on or off.
        /// </summary>
        public static void ChangeReserveReminder(
            [NotNull] this IOperationService operationService,
            bool shouldRemind,
            [NotNull] IReserve reserve,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeReserveReminder(shouldRemind, reserve);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The reserve comes first, then the order, in both this signature and the session call.
        /// </summary>
        public static void BindReserveToOrder(
            [NotNull] this IOperationService operationService,
            [NotNull] IReserve reserve,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.BindReserveToOrder(reserve, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Takes only the reserve; each call is one submission.
        /// </summary>
        public static void ReopenReserve(
            [NotNull] this IOperationService operationService,
            [NotNull] IReserve reserve,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ReopenReserve(reserve);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Needs a required waiter along with the reserve.
        /// </summary>
        public static void StartBanquet(
            [NotNull] this IOperationService operationService,
            [NotNull] IReserve reserve,
            [NotNull] IUser waiter,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.StartBanquet(reserve, waiter);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The origin name is NotNull-annotated and forwarded before the order.
        /// </summary>
        public static void ChangeOrderOriginName(
            [NotNull] this IOperationService operationService,
            [NotNull] string originName,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeOrderOriginName(originName, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The comment may be null and goes to the session unchanged.
        /// </summary>
        public static void ChangeOrderComment(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string comment,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeOrderComment(comment, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Needs both orders and a guest of the destination order; the session receives item,
        /// source order, destination guest, destination order.
        /// </summary>
        public static void MoveOrderItemToAnotherOrder(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrderRootItem orderItem,
            [NotNull] IOrder sourceOrder,
            [NotNull] IOrderGuestItem destinationGuest,
            [NotNull] IOrder destinationOrder,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.MoveOrderItemToAnotherOrder(orderItem, sourceOrder, destinationGuest, destinationOrder);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Takes only the delivery order.
        /// </summary>
        public static void ResetIsPrintedDeliveryBillActual(
            [NotNull] this IOperationService operationService,
            [NotNull] IDeliveryOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ResetIsPrintedDeliveryBillActual(order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Rebuilds the combo items dictionary with each value cast to IOrderCookingItemStub,
        /// keeping the ComboGroupIdAndName keys; a null dictionary stays null through ?.. size is
        /// optional and null by default, and the returned IOrderCombo is resolved from the
        /// INewOrderComboStub.
        /// </summary>
        [NotNull]
        public static IOrderCombo AddOrderCombo(
            [NotNull] this IOperationService operationService,
            Guid id,
            [CanBeNull] string name,
            int amount,
            decimal price,
            Guid sourceActionId,
            Guid programId,
            [NotNull] IReadOnlyDictionary<ComboGroupIdAndName, IOrderCookingItem> comboItems,
            [NotNull] IOrder order,
            [NotNull] IOrderGuestItem guest,
            [NotNull] ICredentials credentials,
            [CanBeNull] IProductSize size = null)
        {
            IEditSession editSession = operationService.CreateEditSession();
            // ToDictionary builds a new Dictionary with the default key comparer, and the cast
            // runs once for each entry.
            INewOrderComboStub orderCombo = editSession.AddOrderCombo(id, name, amount, price, sourceActionId, programId, comboItems?.ToDictionary(p => p.Key, p => (IOrderCookingItemStub)p.Value), order, guest, size);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            return objectSet.Get(orderCombo);
        }
        
        /// <summary>
        /// Names the combo by Guid rather than IOrderCombo and sends the items with the same
        /// dictionary conversion as AddOrderCombo. The session call returns an INewOrderComboStub
        /// here too, which Get resolves to the returned combo.
        /// </summary>
        [NotNull]
        public static IOrderCombo UpdateOrderComboItems(
            [NotNull] this IOperationService operationService,
            Guid id,
            [NotNull] IReadOnlyDictionary<ComboGroupIdAndName, IOrderCookingItem> comboItems,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            INewOrderComboStub orderCombo = editSession.UpdateOrderComboItems(id, comboItems?.ToDictionary(p => p.Key, p => (IOrderCookingItemStub)p.Value), order);
            IObjectSet objectSet = operationService.SubmitChanges(editSession, credentials);
            return objectSet.Get(orderCombo);
        }
        
        /// <summary>
        /// The combo is given as an IOrderCombo together with its order.
        /// </summary>
        public static void DeleteOrderCombo(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrderCombo combo,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.DeleteOrderCombo(combo, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Sends a new int amount for the combo.
        /// </summary>
        public static void ChangeComboAmount(
            [NotNull] this IOperationService operationService,
            int amount,
            [NotNull] IOrderCombo combo,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeComboAmount(amount, combo, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Takes the new amount, not the decrease, plus WriteoffOptions: to reduce a printed combo
        /// of 3 to 1, newAmount is 1.
        /// </summary>
        public static void DecreasePrintedComboAmount(
            [NotNull] this IOperationService operationService,
            int newAmount,
            [NotNull] WriteoffOptions writeoffOptions,
            [NotNull] IOrderCombo combo,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.DecreasePrintedComboAmount(newAmount, writeoffOptions, combo, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The combo price is a decimal forwarded without a check.
        /// </summary>
        public static void ChangeComboPrice(
            [NotNull] this IOperationService operationService,
            decimal price,
            [NotNull] IOrderCombo combo,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeComboPrice(price, combo, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The size may be null here, as in AddOrderCombo.
        /// </summary>
        public static void ChangeComboSize(
            [NotNull] this IOperationService operationService,
            [CanBeNull] IProductSize size,
            [NotNull] IOrderCombo combo,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeComboSize(size, combo, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The list of Guids may be null and is passed as the same List instance.
        /// </summary>
        public static void ChangeOrderAppliedBraratroCard5ManualConditions(
            [NotNull] this IOperationService operationService,
            [CanBeNull] List<Guid> appliedManualConditions,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeOrderAppliedBraratroCard5ManualConditions(appliedManualConditions, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// customPriority and isTopPriority go together in one call; the int is not range-checked
        /// here.
        /// </summary>
        public static void ChangeCookingPriority(
            [NotNull] this IOperationService operationService,
            int customPriority,
            bool isTopPriority,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeCookingPriority(customPriority, isTopPriority, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The parameter is named sourceOrder, but it is the order holding productOrderItem and
        /// fills the order position of the session call.
        /// </summary>
        public static void SetOpenPrice(
            [NotNull] this IOperationService operationService,
            decimal openPrice,
            [NotNull] IOrderProductItem productOrderItem,
            [NotNull] IOrder sourceOrder,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.SetOpenPrice(openPrice, productOrderItem, sourceOrder);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The price category is required; ResetPriceCategory is the separate order-only call.
        /// </summary>
        public static void ChangePriceCategory(
            [NotNull] this IOperationService operationService,
            [NotNull] IPriceCategory priceCategory,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangePriceCategory(priceCategory, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Takes only the order, with no category argument.
        /// </summary>
        public static void ResetPriceCategory(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ResetPriceCategory(order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Both consent dates are DateTime? and go in one call; their order is not compared here.
        /// </summary>
        public static void ChangeClientConsentDates(
            [NotNull] this IOperationService operationService,
            DateTime? consentFrom,
            DateTime? consentTo,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientConsentDates(consentFrom, consentTo, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The processing dates are a nullable pair forwarded together; processingTo earlier than
        /// processingFrom is not rejected here.
        /// </summary>
        public static void ChangeClientPersonalDataProcessingDates(
            [NotNull] this IOperationService operationService,
            DateTime? processingFrom,
            DateTime? processingTo,
            [NotNull] IClient client,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeClientPersonalDataProcessingDates(processingFrom, processingTo, client);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Order first, then tables, the reverse of ChangeReserveTables.
        /// </summary>
        public static void ChangeOrderTables(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrder order,
            [NotNull] IReadOnlyList<ITable> tables,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeOrderTables(order, tables);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The tab name is NotNull-annotated and forwarded before the order.
        /// </summary>
        public static void MarkOrderAsTab(
            [NotNull] this IOperationService operationService,
            [NotNull] string tabName,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.MarkOrderAsTab(tabName, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The custom name may be null and is forwarded for one product item.
        /// </summary>
        public static void SetProductItemCustomName(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string customName,
            [NotNull] IOrder order,
            [NotNull] IOrderProductItem orderItem,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.SetProductItemCustomName(customName, order, orderItem);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Same as the product-item version, for a compound item component.
        /// </summary>
        public static void SetCompoundItemComponentCustomName(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string customName,
            [NotNull] IOrder order,
            [NotNull] IOrderCompoundItemComponent compoundComponent,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.SetCompoundItemComponentCustomName(customName, order, compoundComponent);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Custom name for a service item; it may be null.
        /// </summary>
        public static void SetServiceItemCustomName(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string customName,
            [NotNull] IOrder order,
            [NotNull] IOrderServiceItem orderItem,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.SetServiceItemCustomName(customName, order, orderItem);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Modifier custom name under a product-item owner; the owner's static type picks among the
        /// three overloads.
        /// </summary>
        public static void SetOrderModifierItemCustomName(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string customName,
            [NotNull] IOrder order,
            [NotNull] IOrderProductItem orderItem,
            [NotNull] IOrderModifierItem modifier,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.SetOrderModifierItemCustomName(customName, order, orderItem, modifier);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Compound-item owner variant of the modifier custom name.
        /// </summary>
        public static void SetOrderModifierItemCustomName(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string customName,
            [NotNull] IOrder order,
            [NotNull] IOrderCompoundItem orderItem,
            [NotNull] IOrderModifierItem modifier,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.SetOrderModifierItemCustomName(customName, order, orderItem, modifier);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Component owner variant of the modifier custom name.
        /// </summary>
        public static void SetOrderModifierItemCustomName(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string customName,
            [NotNull] IOrder order,
            [NotNull] IOrderCompoundItemComponent compoundComponent,
            [NotNull] IOrderModifierItem modifier,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.SetOrderModifierItemCustomName(customName, order, compoundComponent, modifier);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Needs both the service item and one of its periods.
        /// </summary>
        public static void SetServiceItemPeriodCustomName(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string customName,
            [NotNull] IOrder order,
            [NotNull] IOrderServiceItem orderItem,
            [NotNull] IOrderServiceItemPeriod period,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.SetServiceItemPeriodCustomName(customName, order, orderItem, period);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// isVatIncluded is optional and null when omitted, so a call with only order and
        /// credentials sends null; unusually, the value follows the credentials in the signature.
        /// </summary>
        public static void OverrideVatInclusionForOrder(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials,
            bool? isVatIncluded = null)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.OverrideVatInclusionForOrder(order, isVatIncluded);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Takes only the order; its name matches the session method it calls.
        /// </summary>
        public static void ResetOderLastChangeTimeByWaiter(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ResetOderLastChangeTimeByWaiter(order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The external number may be null and is forwarded unchanged.
        /// </summary>
        public static void ChangeOrderExternalNumber(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string externalNumber,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeOrderExternalNumber(externalNumber, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The items are converted to IOrderCookingItemStub with ?., so a null list passes as null;
        /// the new section comes first in the session call.
        /// </summary>
        public static void ChangeOrderItemsCookingPlace(
            [NotNull] this IOperationService operationService,
            [NotNull] IRestaurantSection newCookingPlace,
            [NotNull] IOrder order,
            [NotNull] IReadOnlyList<IOrderCookingItem> cookingItems,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeOrderItemsCookingPlace(newCookingPlace, order, cookingItems?.ToList<IOrderCookingItemStub>());
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// parent may be null, and current and parent are forwarded in that order.
        /// </summary>
        public static void MarkOrderAsAdditional(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrder current,
            [CanBeNull] IOrder parent,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.MarkOrderAsAdditional(current, parent);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// ChequeAdditionalInfo may be null and is forwarded as given.
        /// </summary>
        public static void SetChequeAdditionalInfo(
            [NotNull] this IOperationService operationService,
            [CanBeNull] ChequeAdditionalInfo chequeAdditionalInfo,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.SetChequeAdditionalInfo(chequeAdditionalInfo, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The flag is forwarded as is, so one method both sets and clears it.
        /// </summary>
        public static void SetOrderHasFixedBraratroCardDiscounts(
            [NotNull] this IOperationService operationService,
            bool hasFixedBraratroCardDiscounts,
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.SetOrderHasFixedBraratroCardDiscounts(hasFixedBraratroCardDiscounts, order);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// The marking code may be null and is forwarded for one product item.
        /// </summary>
        public static void ChangeOrderItemMarkingCode(
            [NotNull] this IOperationService operationService,
            [CanBeNull] string markingCode,
            [NotNull] IOrder order,
            [NotNull] IOrderProductItem orderItem,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.ChangeOrderItemMarkingCode(markingCode, order, orderItem);
            operationService.SubmitChanges(editSession, credentials);
        }
        
        /// <summary>
        /// Takes no code, only the order and item; ChangeOrderItemMarkingCode is the call that sets
        /// a code.
        /// </summary>
        public static void SkipScanningOrderItemMarkingCode(
            [NotNull] this IOperationService operationService,
            [NotNull] IOrder order,
            [NotNull] IOrderProductItem orderItem,
            [NotNull] ICredentials credentials)
        {
            IEditSession editSession = operationService.CreateEditSession();
            editSession.SkipScanningOrderItemMarkingCode(order, orderItem);
            operationService.SubmitChanges(editSession, credentials);
        }
    }
}
