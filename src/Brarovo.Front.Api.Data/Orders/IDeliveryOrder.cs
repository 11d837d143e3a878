/*
 * Declares the read-only, serializable view of a delivery order and the lookup data around it.
 * IDeliveryOrder extends IOrder with client, courier, address, cancellation and timeline data. The
 * remaining interfaces cover terminal workload, discount cards, discount items, discount types,
 * price categories and per-kitchen load. A terminal workload combines kitchen and courier workload
 * lists with a peak flag, and a discount item points to its discount type and, optionally, to a
 * payment item.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Brd;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Payments;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Editors.Stubs;

namespace Brarovo.Front.Api.Data.Orders
{
	#region Interfaces

	#region Orders

	public interface IDeliveryOrder : IOrder, IDeliveryOrderStub
	{
		Guid? SourceId { get; }
		Guid DeliveryId { get; }

		/// <summary>
		/// Client, Courier and DeliveryOperator are annotated as possibly null, so callers check
		/// each one before use.
		/// </summary>
		[CanBeNull]
		IClient Client { get; }
		[CanBeNull]
		IUser Courier { get; }
		IExternalCourierServiceData ExternalCourierServiceData { get; }
		[CanBeNull]
		IUser DeliveryOperator { get; }
		bool IsCourierSelectedManually { get; }

		DeliveryStatus DeliveryStatus { get; }
		/// <summary>
		/// CancelCause, CancelComment and CancelTime can each be absent, so read them independently
		/// rather than assuming all three are set together.
		/// </summary>
		[CanBeNull]
		IDeliveryCancelCause CancelCause { get; }
		[CanBeNull]
		string CancelComment { get; }
		DateTime? CancelTime { get; }

		string Phone { get; }
		string PhoneExtension { get; }
		string Email { get; }
		string ClientName { get; }
		string Comment { get; }
		IAddress Address { get; }

		DateTime CreateTime { get; }
		/// <summary>
		/// Besides CreateTime, ExpectedDeliverTime is the only non-nullable timestamp in this
		/// interface; every stage time below it is DateTime? and may be null.
		/// </summary>
		DateTime ExpectedDeliverTime { get; }
		DateTime? ConfirmTime { get; }
		DateTime? CookingFinishTime { get; }
		DateTime? PrintTime { get; }
		DateTime? PackedTime { get; }
		DateTime? SendTime { get; }
		DateTime? ActualDeliverTime { get; }
		DateTime? DeliveryCloseTime { get; }
		DateTime? PredictedCookingCompleteTime { get; }
		DateTime? PredictedDeliveryTime { get; }

		bool IsPrintedBillActual { get; }

		TimeSpan? Duration { get; }
		bool FixedRestrictions { get; }

		string CafeAddress { get; }

		bool HasProblem { get; }
		string ProblemComment { get; }

		bool SplitBetweenPersons { get; }

		[CanBeNull]
		IMarketingSource MarketingSource { get; }
		/// <summary>
		/// Latitude and Longitude are separate nullable doubles, so either one may be null
		/// regardless of the other and of Address.
		/// </summary>
		double? Latitude { get; }
		double? Longitude { get; }
		string Zone { get; }

		int? IndexInCourierRoute { get; }
		bool IsCustomerAuthorizedInBraratroBiz { get; }

		[CanBeNull]
		string LastVerifiedDeliveryRestrictionsHash { get; }

		string CustomApiData { get; }
		TimeSpan? ExpectedDuration { get; }

		Guid? MovedToDeliveryId { get; }
		Guid? MovedFromDeliveryId { get; }
		Guid? MovedToTerminalGroupId { get; }
		Guid? MovedFromTerminalGroupId { get; }
		/// <summary>
		/// IsAsap is a nullable bool, so it has three states: true, false or null.
		/// </summary>
		bool? IsAsap { get; }
		DateTime? EstimatedTimeOfArrival { get; }
	}

	#endregion

	#region Terminals

	public interface IDeliveryTerminalWorkload : ISerializable
	{
		IReadOnlyList<IKitchenWorkload> KitchenWorkload { get; }
		IReadOnlyList<ICourierWorkload> CourierWorkload { get; }
		bool IsTimePeak { get; }
	}

	#endregion

	#region Discounts

	/// <summary>
	/// OwnerName is annotated non-null, while DiscountType and PriceCategory may be null and need a
	/// check.
	/// </summary>
	public interface IDiscountCard : ISerializable, IEntity
	{
		[NotNull]
		string OwnerName { get; }

		[CanBeNull]
		IDiscountType DiscountType { get; }

		[CanBeNull]
		IPriceCategory PriceCategory { get; }

		string CardNumber { get; }
	}

	public interface IDiscountItem : ISerializable
	{
		IDiscountType DiscountType { get; }
		bool IsSelectivelyApplied { get; }

		/// <summary>
		/// DiscountPaymentItem may be null, so a discount item is not always linked to a payment
		/// item.
		/// </summary>
		[CanBeNull]
		IPaymentItem DiscountPaymentItem { get; }
	}

	public interface IDiscountType : ISerializable, IEntity
	{
		string Name { get; }
		bool Deleted { get; }

		bool IsActive { get; }
		bool IsAutomatic { get; }
		bool CanApplyManually { get; }
		bool CanApplyByCardNumber { get; }

		bool DiscountByFlexibleSum { get; }
		bool CanApplyByDiscountCard { get; }
		bool CanApplySelectively { get; }
		bool IsCardLoyalty { get; }
	}

	public interface IPriceCategory : ISerializable, IEntity
	{
		string Name { get; }
		bool Deleted { get; }
		string Code { get; }

		bool CanApplyManually { get; }
	}

	#endregion

	#region Cookings

	/// <summary>
	/// Load is reported per cooking place type as whole minutes plus a cook count, both plain ints.
	/// </summary>
	public interface IKitchenWorkload : ISerializable
	{
		[NotNull]
		ICookingPlaceType CookingPlaceType { get; }

		int KitchenWorkloadInMinutes { get; }
		int CookCount { get; }
	}

	#endregion

	#endregion
}
