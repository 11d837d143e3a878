/*
 * Declares the contracts between the front application and a payment plugin, and the product
 * assortment model. IPaymentProcessor is the plugin side: each of its operations receives the
 * printer, the view manager and an IPaymentDataContext as arguments instead of holding them.
 * IPluginIntegrationService and IReceiptPrinter give that code access to directories, settings,
 * versions and receipt printing. The assortment interfaces expose products, modifiers, quick-menu
 * pages and their lookups as read-only properties, and each extends ISerializable. Nullability and
 * purity are stated only through the empty marker attributes declared alongside, so nothing here
 * checks them at run time.
 */
namespace Brarovo.Front.Api
{
   using Brarovo.Front.Api.Attributes.JetBrains;

    [PublicAPI]
    public interface IPaymentDataContext
    {
        /// <summary>
        /// Both values are marked as possibly null, and the contract fixes no format for the card
        /// number or the card type.
        /// </summary>
        [PublicAPI]
        void SetInfoForReports([CanBeNull] string cardNumber, [CanBeNull] string cardType);

        /// <summary>
        /// Stores one opaque string for this payment. The processor picks its own serialization and
        /// must read the value back through GetRollbackData with the same scheme.
        /// </summary>
        [PublicAPI]
        void SetRollbackData([CanBeNull] string serializedData);

        /// <summary>
        /// Marked as possibly null, so a caller must handle the case where no rollback data is
        /// present.
        /// </summary>
        [CanBeNull, PublicAPI]
        string GetRollbackData();

        /// <summary>
        /// A second string slot, separate from the rollback data, with the same opaque-string
        /// rules.
        /// </summary>
        [PublicAPI]
        void SetCustomData([CanBeNull] string serializedData);

        [CanBeNull, PublicAPI]
        string GetCustomData();
    }
}
namespace Brarovo.Front.Api
{
    using System.Collections.Generic;

    using Data.Device;
    using Brarovo.Front.Api.Attributes.JetBrains;
    using Brarovo.Front.Api.Data.Settings;

    /// <summary>
    /// Services offered to a plugin: storage and config paths, per-plugin settings, and version and
    /// process information.
    /// </summary>
    public interface IPluginIntegrationService
    {
        /// <summary>
        /// Marked Pure and NotNull, so callers may fetch the path repeatedly without side effects
        /// and need no null check.
        /// </summary>
        [NotNull, Pure, PublicAPI]
        string GetDataStorageDirectoryPath();

        [NotNull, Pure, PublicAPI]
        string GetConfigsDirectoryPath();

        /// <summary>
        /// Settings are looked up by plugin key plus an optional bound entity id. The result may be
        /// null, so callers need a fallback when nothing is stored.
        /// </summary>
        [CanBeNull, PublicAPI]
        IPluginSettings GetPluginSettings(System.Guid pluginKey, System.Guid? boundEntityId);

        /// <summary>
        /// Takes a whole list of changed settings in one call. The list itself must not be null.
        /// </summary>
        [PublicAPI]
        void UpdatePluginSettings([NotNull] List<IPluginSettings> updatedSettings);

        /// <summary>
        /// Maps a processor instance to a Guid. The processor argument must not be null.
        /// </summary>
        [PublicAPI]
        System.Guid GetPaymentProcessorSettingsKey([NotNull] IPaymentProcessor processor);

        /// <summary>
        /// Both the list and each string in it are marked non-null. includePrerelease controls
        /// whether prerelease versions are included.
        /// </summary>
        [NotNull, ItemNotNull, PublicAPI]
        IReadOnlyList<string> GetSupportedApiVersions(bool includePrerelease);

        [NotNull, PublicAPI]
        string GetApplicationVersion();

        /// <summary>
        /// Unlike the other members of this interface, it carries no nullability or API markers.
        /// </summary>
        int GetMainApplicationProcessId();
    }
}
namespace Brarovo.Front.Api
{
    using Brarovo.Front.Api.Attributes.JetBrains;
    using Brarovo.Front.Api.Data.Cheques;

    /// <summary>
    /// The only printing entry point handed to payment operations. The slip must not be null.
    /// </summary>
    public interface IReceiptPrinter
    {
        [PublicAPI]
        void Print([NotNull] ReceiptSlip slip);
    }
}
namespace Brarovo.Front.Api
{
    using System;

    using Brarovo.Front.Api.Attributes.JetBrains;
    using Brarovo.Front.Api.Data.Organization;
    using Brarovo.Front.Api.Data.Payments;
    using Brarovo.Front.Api.Data.Security;
    using Brarovo.Front.Api.UI;

    /// <summary>
    /// Payment callbacks come in two families. The interactive methods take an IViewManager and may
    /// show screens. The "Silently" variants take none, so they have no view manager to show
    /// screens with. Most methods repeat the same trailing printer, view manager and context
    /// arguments.
    /// </summary>
    public interface IPaymentProcessor
    {
        /// <summary>
        /// The key and name identify the payment system. The interface places no nullability mark
        /// on either.
        /// </summary>
        string PaymentSystemKey { get; }

        string PaymentSystemName { get; }

        /// <summary>
        /// Receives order and payment-type ids but no sum or transaction id. Only the cashier is
        /// required to be non-null.
        /// </summary>
        void CollectData(
            Guid orderId,
            Guid paymentTypeId,
            [NotNull] IUser cashier,
            IReceiptPrinter printer,
            IViewManager viewManager,
            IPaymentDataContext context);

        /// <summary>
        /// The main interactive payment call. sum is a decimal amount and transactionId identifies
        /// this payment. Here operationService and viewManager are required, while printer and
        /// context carry no mark.
        /// </summary>
        void Pay(
            decimal sum,
            [NotNull] Data.Orders.IOrder order,
            [NotNull] IPaymentItem paymentItem,
            Guid transactionId,
            [NotNull] IPointOfSale pointOfSale,
            [NotNull] IUser cashier,
            [NotNull] IOperationService operationService,
            IReceiptPrinter printer,
            [NotNull] IViewManager viewManager,
            IPaymentDataContext context);

        /// <summary>
        /// orderId is nullable, so a cancellation can be requested without an order. viewManager
        /// has no NotNull mark here, unlike in ReturnPayment.
        /// </summary>
        void EmergencyCancelPayment(
            decimal sum,
            Guid? orderId,
            Guid paymentTypeId,
            Guid transactionId,
            [NotNull] IPointOfSale pointOfSale,
            [NotNull] IUser cashier,
            IReceiptPrinter printer,
            IViewManager viewManager,
            IPaymentDataContext context);

        /// <summary>
        /// Has the same parameters as EmergencyCancelPayment, but here viewManager is marked
        /// non-null.
        /// </summary>
        void ReturnPayment(
            decimal sum,
            Guid? orderId,
            Guid paymentTypeId,
            Guid transactionId,
            [NotNull] IPointOfSale pointOfSale,
            [NotNull] IUser cashier,
            IReceiptPrinter printer,
            [NotNull] IViewManager viewManager,
            IPaymentDataContext context);

        /// <summary>
        /// A hook with no sum or transaction id; it receives the order and the payment item
        /// directly.
        /// </summary>
        void OnPaymentAdded(
                [NotNull] Data.Orders.IOrder order,
                [NotNull] IPaymentItem paymentItem,
                [NotNull] IUser cashier,
                [NotNull] IOperationService operationService,
                IReceiptPrinter printer,
                [NotNull] IViewManager viewManager,
                IPaymentDataContext context);

        /// <summary>
        /// The only hook in this interface that returns a value. Its parameter list matches
        /// OnPaymentAdded.
        /// </summary>
        bool OnPreliminaryPaymentEditing(
            [NotNull] Data.Orders.IOrder order,
            [NotNull] IPaymentItem paymentItem,
            [NotNull] IUser cashier,
            [NotNull] IOperationService operationService,
            IReceiptPrinter printer,
            [NotNull] IViewManager viewManager,
            IPaymentDataContext context);

        /// <summary>
        /// Takes no transaction id and no data context. This is the only method that explicitly
        /// allows a null view manager.
        /// </summary>
        void ReturnPaymentWithoutOrder(
                decimal sum,
                Guid? orderId,
                Guid paymentTypeId,
                [NotNull] IPointOfSale pointOfSale,
                [NotNull] IUser cashier,
                IReceiptPrinter printer,
                [CanBeNull] IViewManager viewManager);

        /// <summary>
        /// Mirrors Pay without operationService and viewManager, so the implementation cannot show
        /// screens or use operation services here.
        /// </summary>
        void PaySilently(
                decimal sum,
                [NotNull] Data.Orders.IOrder order,
                [NotNull] IPaymentItem paymentItem,
                Guid transactionId,
                [NotNull] IPointOfSale pointOfSale,
                [NotNull] IUser cashier,
                IReceiptPrinter printer,
                IPaymentDataContext context);

        /// <summary>
        /// <see cref="EmergencyCancelPayment"/>
        /// </summary>
        void EmergencyCancelPaymentSilently(
                decimal sum,
                Guid? orderId,
                Guid paymentTypeId,
                Guid transactionId,
                [NotNull] IPointOfSale pointOfSale,
                [NotNull] IUser cashier,
                IReceiptPrinter printer,
                IPaymentDataContext context);

        /// <summary>
        /// <see cref="ReturnPayment"/>
        /// </summary>
        void ReturnPaymentSilently(
                decimal sum,
                Guid? orderId,
                Guid paymentTypeId,
                Guid transactionId,
                [NotNull] IPointOfSale pointOfSale,
                [NotNull] IUser cashier,
                IReceiptPrinter printer,
                IPaymentDataContext context);

        /// <summary>
        /// Проверка, можно ли провести такой платеж в бесшовном режиме.
        /// Если метод возвращает <see langword="true" />, то в дальнейшем без
        /// запросов к пользователю платеж будет проведен методом <see cref="PaySilently"/>.
        /// Иначе будет предпринята попытка провести платеж поэкранный методом <see cref="Pay"/>.
        /// </summary>
        bool CanPaySilently(
                decimal sum,
                Guid? orderId,
                Guid paymentTypeId,
                IPaymentDataContext context);

        /// <summary>
        /// The counterpart of OnPaymentAdded, with an identical parameter list.
        /// </summary>
        void OnPaymentDeleting(
                [NotNull] Data.Orders.IOrder order,
                [NotNull] IPaymentItem paymentItem,
                [NotNull] IUser cashier,
                [NotNull] IOperationService operationService,
                IReceiptPrinter printer,
                [NotNull] IViewManager viewManager,
                IPaymentDataContext context);
    }

    /// <summary>
    /// Values are set explicitly, which makes All the enum's zero, or default, value.
    /// </summary>
    public enum PermissionsCheckMode
    {
        All = 0,
        Any = 1,
    }
}
namespace Brarovo.Front.Api.Data.Assortment
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Brarovo.Front.Api.Attributes.JetBrains;
    using Brarovo.Front.Api.Data.Common;
    using Brarovo.Front.Api.Data.DataTransferObjects;
    using Brarovo.Front.Api.Data.Device;
    using Brarovo.Front.Api.Data.Orders;
    using Brarovo.Front.Api.Data.Taxes;
    using Brarovo.Front.Api.Data.View;

    /// <summary>
    /// Goods is zero, so an uninitialized ProductType reads as Goods. Every member has an explicit
    /// number from 0 to 8.
    /// </summary>
    public enum ProductType
    {
        Goods = 0,

        Dish = 1,

        Modifier = 2,

        Service = 3,

        Rate = 4,

        Petrol = 5,

        HalfFinishedGoods = 6,

        ExternalGoods = 7,

        ForPurchase = 8,
    }

    #region Текущий ассортимент

    /// <summary>
    /// Describes one product attached as a modifier, with its default, minimum, maximum and
    /// free-of-charge amounts kept as plain ints.
    /// </summary>
    public interface IChildModifierBase : ISerializable
    {
        IProduct Product { get; }

        int DefaultAmount { get; }

        bool HideIfDefaultAmount { get; }

        int MinimumAmount { get; }

        int MaximumAmount { get; }

        int FreeOfChargeAmount { get; }

        bool AmountIndependentOfParentAmount { get; }
    }

    public interface ICompoundItemTemplate : ISerializable, IEntity
    {
        string Name { get; }

        bool AllowProductsCombining { get; }

        [CanBeNull]
        IProductScale Scale { get; }
    }

    public interface IContainer : ISerializable
    {
        string Name { get; }

        decimal Amount { get; }
    }

    public interface IBarcodeContainer : ISerializable
    {
        [NotNull]
        string Barcode { get; }

        [NotNull]
        IContainer Container { get; }
    }

    /// <summary>
    /// Groups child modifiers under one product group. The group has its own min, max and free
    /// amounts, plus a MenuIndex for ordering.
    /// </summary>
    public interface IGroupModifier : ISerializable
    {
        IProductGroup ProductGroup { get; }

        IReadOnlyList<IChildModifier> Items { get; }

        int MinimumAmount { get; }

        int MaximumAmount { get; }

        int FreeOfChargeAmount { get; }

        int MenuIndex { get; }
    }

    public interface IMeasuringUnit : ISerializable, IEntity
    {
        string FullName { get; }

        string Name { get; }

        string Code { get; }
    }

    /// <summary>
    /// The central product record. Category, ItemCategory, Scale, Template, MeasuringUnit,
    /// RateSchedule, TaxCategory and OuterEconomicActivityNomenclatureCode may be null. FoodValue
    /// and Number are marked non-null.
    /// </summary>
    public interface IProduct : ISerializable, IEntity
    {
        string Name { get; }

        string FullName { get; }

        string Description { get; }

        string ForeignName { get; }

        string DescriptionForeign { get; } // Описание на иностранном языке

        string KitchenName { get; }

        [NotNull]
        FoodValue FoodValue { get; }

        decimal Price { get; }

        bool CanSetOpenPrice { get; }

        OrderItemCourse DefaultCourse { get; }

        ProductType Type { get; }

        [CanBeNull]
        IProductCategory Category { get; }

        [CanBeNull]
        IProductItemCategory ItemCategory { get; }

        bool IsActive { get; }

        int MenuIndex { get; }

        [NotNull]
        string Number { get; }

        TimeSpan? ExpirationTime { get; }

        [CanBeNull]
        IProductScale Scale { get; } // Шкала размеров

        [CanBeNull]
        ICompoundItemTemplate Template { get; } // Шаблон комбо

        [CanBeNull]
        IMeasuringUnit MeasuringUnit { get; } // Единица измерения

        [CanBeNull]
        RateSchedule RateSchedule { get; }

        Color? BackgroundColor { get; }

        string FastCode { get; }

        Color? FontColor { get; }

        bool HasMenuImage { get; }

        bool ImmediateCookingStart { get; }

        IReadOnlyList<IBarcodeContainer> BarcodeContainers { get; }

        [CanBeNull]
        ITaxCategory TaxCategory { get; }

        [CanBeNull]
        IOuterEconomicActivityNomenclatureCode OuterEconomicActivityNomenclatureCode { get; }

        bool UseBalanceForSell { get; }

        IReadOnlyList<IProductTag> ProductTags { get; }

        string UzFiscalCode { get; }

        ICookingPlaceType CookingPlaceType { get; }
    }

    public interface IProductCategory : ISerializable, IEntity
    {
        string Name { get; }
    }

    public interface IProductGroup : ISerializable, IEntity
    {
        string Name { get; }

        int MenuIndex { get; }

        [NotNull]
        string Number { get; }

        Color? BackgroundColor { get; }

        Color? FontColor { get; }

        bool HasMenuImage { get; }

        string FastCode { get; }
    }

    public interface IProductItemCategory : ISerializable, IEntity
    {
        string Code { get; }
    }

    public interface IProductScale : ISerializable, IEntity
    {
        string Name { get; }

        [CanBeNull]
        IProductSize DefaultSize { get; }
    }

    public interface IProductSize : ISerializable, IEntity
    {
        string Name { get; }

        string KitchenName { get; }

        int MenuIndex { get; }
    }

    public interface IProductTag : ISerializable, IEntity
    {
        string Value { get; } // Значение метки

        IProductTagGroup Group { get; }
    }

    public interface IProductTagGroup : ISerializable, IEntity
    {
        string Name { get; }
    }

    /// <summary>
    /// Items is a two-dimensional grid of menu cells. Entries can be product items or product-group
    /// items, as declared below.
    /// </summary>
    public interface IQuickMenuPage : ISerializable
    {
        string Name { get; }

        IQuickMenuItem[,] Items { get; }
    }

    public interface IQuickMenuProductGroupItem : ISerializable, IQuickMenuItem
    {
        IProductGroup ProductGroup { get; }
    }

    public interface IQuickMenuProductItem : ISerializable, IQuickMenuItem
    {
        IProduct Product { get; }
    }

    public interface ISimpleModifierBase : ISerializable
    {
        IProduct Product { get; }

        int MinimumAmount { get; }

        int MaximumAmount { get; }

        int DefaultAmount { get; }

        int FreeOfChargeAmount { get; }

        bool AmountIndependentOfParentAmount { get; }

        int MenuIndex { get; }
    }

    /// <summary>
    /// Unlike the other modifier interfaces, the minimum and maximum amounts are nullable here.
    /// Both Product and ProductGroup may also be null.
    /// </summary>
    public interface ITemplatedModifierParams : ISerializable
    {
        [CanBeNull]
        IProduct Product { get; }

        [CanBeNull]
        IProductGroup ProductGroup { get; }

        int DefaultAmount { get; }

        int FreeOfChargeAmount { get; }

        int? MinimumAmount { get; }

        int? MaximumAmount { get; }
    }

    /// <summary>
    /// Режим задания доли порции у товара
    /// </summary>
    [PublicAPI]
    public enum FractionalProductAmountMode
    {
        /// <summary>
        /// Allowed is zero, and therefore the default value of the enum.
        /// </summary>
        [PublicAPI] Allowed = 0,
        [PublicAPI] Denied = 1,
        [PublicAPI] WeightOnly = 2
    }
    #endregion
}
