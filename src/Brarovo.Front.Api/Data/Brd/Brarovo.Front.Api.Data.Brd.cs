/*
 * Declares the client, address, reserve and delivery data model as read-only interfaces, each
 * extending ISerializable. Entity types also extend IEntity, and clients, reserves and streets add
 * IVersionedEntity and a stub interface from the editors namespace. Clients reference addresses,
 * phones, emails, a marketing source and a counteragent. Addresses reference regions and streets,
 * and streets reference cities. The enums list reserve and delivery states and options, and the
 * closing DTO classes are marked Serializable but declare no members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Editors.Stubs;

namespace Brarovo.Front.Api.Data.Brd
{
	/// <summary>
	/// Every string and reference in an address is marked as possibly null, so consumers must
	/// null-check each part.
	/// </summary>
	public interface IAddress : ISerializable
	{
		[CanBeNull]
		string Line1 { get; }

		[CanBeNull]
		string Line2 { get; }

		[CanBeNull]
		IRegion Region { get; }

		[CanBeNull]
		IStreet Street { get; }

		[CanBeNull]
		string House { get; }

		[CanBeNull]
		string Building { get; }

		[CanBeNull]
		string Flat { get; }

		[CanBeNull]
		string Entrance { get; }

		[CanBeNull]
		string Floor { get; }

		[CanBeNull]
		string Doorphone { get; }

		[CanBeNull]
		string Index { get; }

        [CanBeNull]
        string ExternalCartographyId { get; }

		[CanBeNull]
        string AdditionalInfo { get; }

		/// <summary>
        /// Заголовок адреса (<see cref="Subtitle"/> - подзаголовок адреса).
        /// </summary>        
		[CanBeNull]
        string Title { get; }

        [CanBeNull]
        string Subtitle { get; }

        /// <summary>
        /// A nullable int whose unit the interface does not state.
        /// </summary>
        int? Distance { get; }
    }

	public interface ICity : ISerializable, IEntity
	{
		string Name { get; } // Наименование

		bool IsActive { get; }
	}
	
	/// <summary>
	/// Name is the only text member marked non-null. Surname, Nick and Comment carry no mark.
	/// </summary>
	public interface IClient : ISerializable, IEntity, IVersionedEntity, IClientStub {
        [NotNull]
        string Name { get; }

        string Surname { get; }
        string Nick { get; }
        string Comment { get; }

        [CanBeNull]
        string CardNumber { get; }

        bool InBlacklist { get; }

        [CanBeNull]
        string BlacklistReason { get; }

        IReadOnlyList<IAddress> Addresses { get; }
        /// <summary>
        /// The main address is stored as a nullable position value alongside the list. IPhone and
        /// IEmail instead flag their main entry with IsMain on each item.
        /// </summary>
        int? MainAddressIndex { get; }
        IReadOnlyList<IPhone> Phones { get; }
        IReadOnlyList<IEmail> Emails { get; }

        [CanBeNull]
        IMarketingSource MarketingSource { get; }
        // ID of client in online system
        Guid BraratroBizId { get; }

        DateTime? DateCreated { get; }

        /// <summary>
        /// Контрагент, привязанный к клиенту
        /// </summary>
        [CanBeNull]
        IUser LinkedCounteragent { get; }

        DateTime? BirthDate { get; }
        DateTime? LastOrderDate { get; }

        Gender Gender { get; }
        /// <summary>
        /// This is nullable, unlike the three notification flags that follow, which are plain
        /// bools.
        /// </summary>
        bool? PersonalDataConsent { get; }

        /// <summary>
        /// Клиент согласился на получение рассылки об изменении статуса заказа (из онлайна)
        /// </summary>
        bool ReceivesOrderStatusNotifications { get; }

        /// <summary>
        /// Клиент согласился на получение рассылки сообщений по системе лояльности (из онлайна)
        /// </summary>
        bool ReceivesLoyaltySystemNotifications { get; }

        /// <summary>
        /// Клиент согласился на получение рассылки промо-сообщений (из онлайна)
        /// </summary>
        bool ReceivesPromotionalNotifications { get; }

        /// <summary>
        /// The consent and processing period bounds are all optional, so either end of either range
        /// may be missing.
        /// </summary>
        DateTime? ConsentDateTo { get; }
        DateTime? ConsentDateFrom { get; }
        DateTime? ProcessingDateFrom { get; }
        DateTime? ProcessingDateTo { get; }

        /// <summary>
        /// Separate from LinkedCounteragent. That one is an IUser marked as possibly null, while
        /// this is an ICounteragent with no nullability mark.
        /// </summary>
        ICounteragent Counteragent { get; }
    }

    /// <summary>
    /// Контрагент клиента.
    /// </summary>
    public interface ICounteragent : ISerializable {
        /// <summary>
        /// Only the two public-organization codes at the end are explicitly marked as possibly
        /// null.
        /// </summary>
        string Name { get; }
        string Code { get; }
        string AccountingReasonCode { get; }
        string Address { get; }
        string RecipientCode { get; }

        /// <summary>
        /// Почтовый индекс в полном адресе покупателя
        /// </summary>
        string FullAddressPostCode { get; }
        /// <summary>
        /// Страна в полном адресе покупателя
        /// </summary>
        string FullAddressCountry { get; }
        /// <summary>
        /// Область в полном адресе покупателя
        /// </summary>
        string FullAddressRegion { get; }
        /// <summary>
        /// Город в полном адресе покупателя
        /// </summary>
        string FullAddressCity { get; }
        /// <summary>
        /// Улица в полном адресе покупателя
        /// </summary>
        string FullAddressStreet { get; }
        /// <summary>
        /// Здание в адресе покупателя
        /// </summary>
        string FullAddressHouse { get; }

        [CanBeNull]
        string PublicOrganizationProjectCode { get; }

        [CanBeNull]
        string PublicOrganizationTenderCode { get; }
    }

	/// <summary>
	/// NotSpecified is zero, so the default Gender value is NotSpecified.
	/// </summary>
	[PublicAPI]
	public enum Gender {
        [PublicAPI]NotSpecified = 0,
        [PublicAPI]Male = 1,
        [PublicAPI]Female = 2
    }

    public interface IDeliveryCancelCause : ISerializable, IEntity
	{
        string Name { get; } // Наименование
    }

	public interface IEmail : ISerializable
	{
		string Value { get; }

		string Comment { get; }

		bool IsMain { get; }
	}

	/// <summary>
	/// All three fields are marked non-null, including Comment.
	/// </summary>
	public interface IExternalCourier : ISerializable
	{
		[NotNull]
		string Name { get; }

		[NotNull]
		string Phone { get; }

		[NotNull]
		string Comment { get; }
	}

	public interface IExternalCourierService : ISerializable
	{
		Guid Id { get; }

		[NotNull]
		string Name { get; }
	}

	/// <summary>
	/// The service is always present, but the specific courier may be null.
	/// </summary>
	public interface IExternalCourierServiceData : ISerializable
	{
		[NotNull]
		IExternalCourierService Service { get; }

		[CanBeNull]
		IExternalCourier Courier { get; }
	}

	public interface IMarketingSource : ISerializable, IEntity
	{
		string Name { get; } // Наименование
	}

	public interface IPhone : ISerializable
	{
		string Value { get; } // Номер телефона

		bool IsMain { get; }
	}

	public interface IRegion : ISerializable, IEntity
	{
		string Name { get; }
	}

	/// <summary>
	/// Order may be null while Client is required. EstimatedStartTime always has a value, but
	/// GuestsComingTime is nullable.
	/// </summary>
	public interface IReserve : ISerializable, IEntity, IVersionedEntity, IReserveStub {
        [CanBeNull]
        IOrder Order { get; }
        [NotNull]
        IClient Client { get; }
        DateTime? GuestsComingTime { get; }
        DateTime EstimatedStartTime { get; }
        [NotNull]
        string Comment { get; }

        ReserveStatus Status { get; }

        /// <summary>
        /// Nullable, so a reserve that was not cancelled can carry no reason.
        /// </summary>
        ReserveCancelReason? CancelReason { get; }

        [NotNull]
        IReadOnlyList<ITable> Tables { get; }

        int GuestsCount { get; }
        TimeSpan Duration { get; }
        bool ShouldRemind { get; }
        bool IsBanquet { get; }
        Guid ExternalId { get; }
        Guid LastChangedTerminalId { get; }
        string ActivityType { get; }
    }

	/// <summary>
	/// City is required; ExternalId may be null.
	/// </summary>
	public interface IStreet : ISerializable, IEntity, IVersionedEntity, IStreetStub
	{
		string Name { get; }

		bool IsActive { get; }

        [NotNull]
		ICity City { get; }

        [CanBeNull]
        string ExternalId { get; }
    }

    public interface ISurveyItem : ISerializable, IEntity
    {
        SurveyType Type { get; }

        string Question { get; }
    }

    /// <summary>
    /// No explicit numbers are given, so the values follow declaration order (0, 1, 2). Reordering
    /// the members changes the stored numbers.
    /// </summary>
    public enum ReserveCancelReason
    {
        ClientNotAppeared,
        ClientRefused,
        Other
    }

    /// <summary>
    /// Implicit values New = 0, Started = 1 and Closed = 2 follow declaration order.
    /// </summary>
    public enum ReserveStatus
    {
        New,
        Started,
        Closed
    }

    /// <summary>
    /// Explicit values from 0 to 9 keep each status number fixed regardless of member order.
    /// </summary>
    public enum DeliveryStatus
    {
        New = 0,
        Confirmed = 1,
        CookingStarted = 2,
        CookingCompleted = 3,
        Packed = 4,
        Waiting = 5,
        OnWay = 6,
        Delivered = 7,
        Closed = 8,
        Cancelled = 9
    }

    /// <summary>
    /// BeforeSending is the implicit zero, and therefore the default value.
    /// </summary>
    public enum DeliveryPaymentTimeOption {
        BeforeSending,
        BeforeClosing
    }

    /// <summary>
    /// Values are implicit from 0 upward. This enum also has an Unconfirmed event, although
    /// DeliveryStatus has no Unconfirmed member.
    /// </summary>
    [PublicAPI]
    public enum DeliverySmsSendingEventType
    {
        [PublicAPI]OnDeliveryStatusSetUnconfirmed,
        [PublicAPI]OnDeliveryStatusSetNew,
        [PublicAPI]OnDeliveryItemsCookingStarted,
        [PublicAPI]OnDeliveryItemsCookingCompleted,
        [PublicAPI]OnDeliveryStatusSetWaiting,
        [PublicAPI]OnDeliveryStatusSetOnWay,
        [PublicAPI]OnDeliveryStatusSetDelivered,
        [PublicAPI]OnDeliveryStatusSetClosed,
        [PublicAPI]OnDeliveryStatusSetCanceled,
        [PublicAPI]OnDeliverySumChanged
    }

    /// <summary>
    /// Manually is the implicit zero, and therefore the default value.
    /// </summary>
    public enum DeliveryBillPrintTimeOption {
        Manually,
        AutomaticallyOnCookingStarted,
        AutomaticallyOnCookingCompleted,
        AutomaticallyOnSending,
        AutomaticallyOnPayment
    }

	/// <summary>
	/// Marked Serializable but declares no fields, so an instance carries no data.
	/// </summary>
	[Serializable]
	public class AddressDto
	{
	}

	[Serializable]
	public class EmailDto
	{
	}

	[Serializable]
	public class PhoneDto
	{
	}

	[Serializable]
	public class ExternalCompanyInfo
	{
	}

	[Serializable]
	public class Ride
	{
	}
}
