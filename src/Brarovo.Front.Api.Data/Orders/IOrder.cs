/*
 * Defines the read-only, serializable order model. IOrder exposes totals, guests, root items,
 * removed items, payments, donations, discounts, combos, status and fiscal data. Root items are
 * specialised into cooking, product, compound and service interfaces. Compound items split into a
 * required primary and an optional secondary component, each with its own modifiers. Product and
 * modifier items can carry nested lists of identifier codes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Payments;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Editors.Stubs;

namespace Brarovo.Front.Api.Data.Orders
{
	#region Interfaces

	#region Orders

	public interface IOrder : IOrderStub
	{
		decimal FullSum { get; }
		decimal ResultSum { get; }

		/// <summary>
		/// Discount data comes in three lists: Discounts holds IDiscountItem entries, while
		/// AppliedDiscounts and PaymentDiscounts both hold IAppliedDiscountItem entries.
		/// </summary>
		IReadOnlyList<IDiscountItem> Discounts { get; }
		IReadOnlyList<IAppliedDiscountItem> AppliedDiscounts { get; }
		IReadOnlyList<IAppliedDiscountItem> PaymentDiscounts { get; }
		IReadOnlyList<Guid> CustomerIds { get; }

		/// <summary>
		/// Guests, Items, RemovedItems, Payments and Donations are annotated non-null, so an order
		/// that has none must expose an empty list rather than null.
		/// </summary>
		[NotNull]
		IReadOnlyList<IOrderGuestItem> Guests { get; }
		[NotNull]
		IReadOnlyList<IOrderRootItem> Items { get; }
		[NotNull]
		IReadOnlyList<IRemovedOrderItem> RemovedItems { get; }

		[NotNull]
		IReadOnlyList<IPaymentItem> Payments { get; }
		[NotNull]
		IReadOnlyList<IPaymentItem> Donations { get; }

		OrderStatus Status { get; }

		/// <summary>
		/// OpenTime is always present, while BillTime and CloseTime are nullable and may be null.
		/// </summary>
		DateTime OpenTime { get; }
		DateTime? BillTime { get; }
		DateTime? CloseTime { get; }

		int RepeatBillNumber { get; }

		/// <summary>
		/// FiscalChequeNumbers is typed as IList&lt;int&gt;, unlike the IReadOnlyList properties
		/// used elsewhere in this interface.
		/// </summary>
		IList<int> FiscalChequeNumbers { get; }
		bool IsFiscalizedBeforePayment { get; }

		int Number { get; }

		IReadOnlyList<ITable> Tables { get; }

		IUser Waiter { get; }
		IUser Cashier { get; }

		Guid? ReserveId { get; }

		Guid? EInvoiceOrganizationId { get; }

		bool IsBanquetOrder { get; }
		bool IsFastFoodOrder { get; }

		decimal ProcessedPaymentsSum { get; }
		int EstimatedGuestsCount { get; }

		/// <summary>
		/// OrderType, OriginName and Comment are annotated as possibly null and need a check before
		/// use.
		/// </summary>
		[CanBeNull]
		IOrderType OrderType { get; }

		[CanBeNull]
		string OriginName { get; }

		[CanBeNull]
		string Comment { get; }
		DateTime? PricingTime { get; }

		[NotNull]
		IReadOnlyList<IOrderCombo> Combos { get; }

		/// <summary>
		/// BraratroCard51Info is annotated non-null, so no null check is needed on the info object
		/// itself, although its Coupon property carries no annotation.
		/// </summary>
		[NotNull]
		IBraratroCard51OrderInfo BraratroCard51Info { get; }

		bool WasPrepaid { get; }
		bool IsTopCookingPriority { get; }
		int CookingPriority { get; }
		IPriceCategory PriceCategory { get; }

		[CanBeNull]
		string TabName { get; }

		Guid? StornedOrderId { get; }
		Guid LastChangedTerminalId { get; }

		/// <summary>
		/// Номер заказа во внешней системе.
		/// Ограничения:
		/// - только латинские (1234567890abcde...) и кириллические (абвгд...) буквы, цифры и тире;
		/// - первый символ - не тире;
		/// - максимальная длина 32 символа;
		/// - уникальность внутри ресторана за последний день (не может быть двух заказов с одинаковым внешним номером, у которых временной промежуток создания заказов меньше 24 часов).
		/// </summary>
		[CanBeNull]
		string ExternalNumber { get; }

		Guid? ParentOrderId { get; }
		Guid? GroupOrderId { get; }

		[CanBeNull]
		ChequeAdditionalInfo ChequeAdditionalInfo { get; }

		[CanBeNull]
		VatInvoiceParameters VatInvoiceParameters { get; }

		/// <summary>
		/// DetailedVatInvoiceParameters maps Guid keys to VatInvoiceParameters and may itself be
		/// null, independently of the single VatInvoiceParameters value above.
		/// </summary>
		[CanBeNull]
		IReadOnlyDictionary<Guid, VatInvoiceParameters> DetailedVatInvoiceParameters { get; }
	}

	/// <summary>
	/// OrderRootItemsByGroups maps each ComboGroupIdAndName key to one Guid, so a combo group holds
	/// at most one entry; Size may be null.
	/// </summary>
	public interface IOrderCombo : IOrderComboStub
	{
		Guid SourceActionId { get; }
		Guid ProgramId { get; }
		string Name { get; }

		int Amount { get; }
		decimal Price { get; }

		Guid GuestId { get; }

		Dictionary<ComboGroupIdAndName, Guid> OrderRootItemsByGroups { get; }

		[CanBeNull]
		Assortment.IProductSize Size { get; }
	}

	#endregion

	#region Items

	/// <summary>
	/// Pairs a product group and its child modifiers with integer MinimumAmount and MaximumAmount
	/// values.
	/// </summary>
	public interface IFixedGroupModifier : ISerializable
	{
		Assortment.IProductGroup ProductGroup { get; }

		IReadOnlyList<IFixedChildModifier> Items { get; }

		int MinimumAmount { get; }
		int MaximumAmount { get; }
	}

	/// <summary>
	/// Template and PrimaryComponent are required and SecondaryComponent is optional.
	/// CommonModifiers lists modifiers on the whole item, while the four Available lists give fixed
	/// simple and group choices at the common and the component scope.
	/// </summary>
	public interface IOrderCompoundItem : IOrderCookingItem, IOrderCompoundItemStub
	{
		[NotNull]
		Assortment.ICompoundItemTemplate Template { get; }

		[NotNull]
		IOrderCompoundItemComponent PrimaryComponent { get; }

		[CanBeNull]
		IOrderCompoundItemComponent SecondaryComponent { get; }

		[NotNull]
		IReadOnlyList<IOrderModifierItem> CommonModifiers { get; }

		[NotNull]
		IReadOnlyList<IFixedSimpleModifier> AvailableCommonSimpleModifiers { get; }

		[NotNull]
		IReadOnlyList<IFixedGroupModifier> AvailableCommonGroupModifiers { get; }

		[NotNull]
		IReadOnlyList<IFixedSimpleModifier> AvailableComponentSimpleModifiers { get; }

		[NotNull]
		IReadOnlyList<IFixedGroupModifier> AvailableComponentGroupModifiers { get; }
	}

	/// <summary>
	/// Each component carries its own product, price, cost, result sum, optional tax percent,
	/// modifier list and optional food value, separate from the parent compound item.
	/// </summary>
	public interface IOrderCompoundItemComponent : ISerializable, IOrderCompoundItemComponentStub
	{
		[NotNull]
		Assortment.IProduct Product { get; }

		[CanBeNull]
		string ProductCustomName { get; }

		decimal Price { get; }
		bool IsPricePredefined { get; }

		decimal Cost { get; }

		decimal ResultSum { get; }
		decimal? TaxPercent { get; }

		[NotNull]
		IReadOnlyList<IOrderModifierItem> Modifiers { get; }

		[CanBeNull]
		DataTransferObjects.FoodValue FoodValue { get; }
	}

	/// <summary>
	/// Cooking start, finish and duration and the serve time are each nullable on their own, so any
	/// of them may be missing; Kitchen is annotated non-null.
	/// </summary>
	public interface IOrderCookingItem : IOrderRootItem, IOrderCookingItemStub
	{
		decimal Amount { get; }

		DateTime? CookingStartTime { get; }
		DateTime? CookingFinishTime { get; }
		TimeSpan? CookingTime { get; }

		DateTime? ServeTime { get; }

		[CanBeNull]
		IOrderCookingItemComment Comment { get; }

		OrderItemCourse Course { get; }

		[CanBeNull]
		Assortment.IProductSize Size { get; }

		[NotNull]
		IRestaurantSection Kitchen { get; }
	}

	/// <summary>
	/// Deleted is a separate flag from the non-null Comment text, so a deleted comment still
	/// exposes a string.
	/// </summary>
	public interface IOrderCookingItemComment : ISerializable
	{
		[NotNull]
		string Comment { get; }

		bool Deleted { get; }
	}

	public interface IOrderGuestItem : ISerializable, IOrderGuestItemStub
	{
		string Name { get; }
		int Rank { get; }
	}

	public interface IOrderModifierItem : ISerializable, IOrderModifierItemStub
	{
		Assortment.IProduct Product { get; }

		[CanBeNull]
		string ProductCustomName { get; }

		Assortment.IProductGroup ProductGroup { get; }

		/// <summary>
		/// Amount and PayableAmount are separate decimal values on the modifier.
		/// </summary>
		decimal Amount { get; }
		decimal PayableAmount { get; }

		decimal Price { get; }
		bool IsPricePredefined { get; }

		decimal Cost { get; }

		decimal ResultSum { get; }
		decimal? TaxPercent { get; }

		bool Deleted { get; }
		IDeletionMethod DeletionMethod { get; }

		[NotNull]
		IRestaurantSection Kitchen { get; }

		bool IsSeparate { get; }
		bool AmountIndependentOfParentAmount { get; }

		[CanBeNull]
		DataTransferObjects.FoodValue FoodValue { get; }

		[CanBeNull]
		string CommodityMark { get; }

		/// <summary>
		/// Все коды товаров, использованных в позиции заказа.
		/// Первый уровень - группы кодов по коду позиционного алгоритма <see cref="IdentifierCodeFlags"/> (идентификатор плагина, добавившего код, "скрепленный" с кодом).
		/// Второй уровень - коды в группе.
		/// </summary>
		[CanBeNull]
		IReadOnlyList<IReadOnlyList<OrderItemIdentifierCode>> Codes { get; }
	}

	/// <summary>
	/// Product is annotated non-null and OpenPrice is an optional decimal beside Price; the outer
	/// Codes list may be null, and each inner list is one group.
	/// </summary>
	public interface IOrderProductItem : IOrderCookingItem, IOrderProductItemStub
	{
		[NotNull]
		Assortment.IProduct Product { get; }

		[CanBeNull]
		string ProductCustomName { get; }

		decimal Price { get; }
		decimal Cost { get; }

		decimal? OpenPrice { get; }
		bool IsPricePredefined { get; }

		[CanBeNull]
		string CommodityMark { get; }

		/// <summary>
		/// Все коды товаров, использованных в позиции заказа.
		/// Первый уровень - группы кодов по коду позиционного алгоритма <see cref="IdentifierCodeFlags"/> (идентификатор плагина, добавившего код, "скрепленный" с кодом).
		/// Второй уровень - коды в группе.
		/// </summary>
		[CanBeNull]
		IReadOnlyList<IReadOnlyList<OrderItemIdentifierCode>> Codes { get; }

		decimal ResultSum { get; }
		decimal? TaxPercent { get; }

		/// <summary>
		/// AssignedModifiers holds modifiers attached to this item, while the two Available lists
		/// describe the fixed simple and group choices, all annotated non-null.
		/// </summary>
		[NotNull]
		IReadOnlyList<IOrderModifierItem> AssignedModifiers { get; }

		[NotNull]
		IReadOnlyList<IFixedSimpleModifier> AvailableSimpleModifiers { get; }

		[NotNull]
		IReadOnlyList<IFixedGroupModifier> AvailableGroupModifiers { get; }

		[CanBeNull]
		DataTransferObjects.FoodValue FoodValue { get; }
	}

	/// <summary>
	/// Each root item is tied to a non-null guest and has a status, an optional print time, a
	/// Deleted flag with an optional DeletionMethod and an optional waiter.
	/// </summary>
	public interface IOrderRootItem : ISerializable, IOrderRootItemStub
	{
		[NotNull]
		IOrderGuestItem Guest { get; }

		DateTime? PrintTime { get; }
		OrderItemStatus Status { get; }

		bool Deleted { get; }
		[CanBeNull]
		IDeletionMethod DeletionMethod { get; }

		[CanBeNull]
		IUser Waiter { get; }
	}

	/// <summary>
	/// A service item exposes an optional TimeLimit, an IsStarted flag, a non-null RateSchedule and
	/// a non-null list of periods, each with its own price, cost and elapsed time.
	/// </summary>
	public interface IOrderServiceItem : IOrderRootItem, IOrderServiceItemStub
	{
		[NotNull]
		Assortment.IProduct Service { get; }

		[CanBeNull]
		string ServiceCustomName { get; }

		decimal Price { get; }
		decimal Cost { get; }
		decimal RemainingLimitCost { get; }

		decimal ResultSum { get; }
		decimal? TaxPercent { get; }

		TimeSpan? TimeLimit { get; }
		bool IsStarted { get; }

		[NotNull]
		RateSchedule RateSchedule { get; }

		[NotNull]
		IReadOnlyList<IOrderServiceItemPeriod> Periods { get; }

		[NotNull]
		IRestaurantSection Kitchen { get; }
	}

	public interface IOrderServiceItemPeriod : ISerializable, IOrderServiceItemPeriodStub
	{
		[NotNull]
		Assortment.IProduct Service { get; }

		[CanBeNull]
		string ServiceCustomName { get; }

		decimal Price { get; }
		decimal Cost { get; }

		TimeSpan ElapsedTime { get; }
	}

	#endregion

	#region Removed Items

	/// <summary>
	/// Unlike live items, a removed item's TaxPercent is a plain decimal rather than decimal?, and
	/// ParentId is an optional Guid.
	/// </summary>
	public interface IRemovedOrderItem : ISerializable
	{
		Guid Id { get; }

		[NotNull]
		Assortment.IProduct Product { get; }

		[CanBeNull]
		string ProductCustomName { get; }

		decimal Price { get; }
		decimal Amount { get; }

		decimal Cost { get; }

		[CanBeNull]
		IUser Waiter { get; }
		decimal TaxPercent { get; }
		[NotNull]
		ICookingPlaceType CookingPlaceType { get; }
		[NotNull]
		IRestaurantSection CookingPlace { get; }
		[CanBeNull]
		string Comment { get; }
		[CanBeNull]
		Assortment.IProductSize Size { get; }

		Guid? ParentId { get; }
	}

	#endregion

	#endregion
}
