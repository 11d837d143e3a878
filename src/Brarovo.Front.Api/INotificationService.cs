/*
 * Defines the contract through which other code learns of changes in the front's data and hooks
 * into its order, payment and printing workflows. Most members are IObservable streams that push
 * changed entities, usually wrapped in EntityChangedEventArgs. The rest are INotification hooks:
 * each hands its handler a value, usually a tuple of the order, user, operation service and view
 * manager involved. Some hooks take a handler that returns a result for the notifying code. Every
 * subscription returns an IDisposable, and each member is annotated NotNull, so callers may
 * subscribe without null checks.
 */
using System;
using System.Reactive;
using System.Collections.Generic;
using System.Globalization;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Brd;
using Brarovo.Front.Api.Data.Cheques;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Device;
using Brarovo.Front.Api.Data.Documents;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Payments;
using Brarovo.Front.Api.Data.PreliminaryOrders;
using Brarovo.Front.Api.Data.ProductStocks;
using Brarovo.Front.Api.Data.Screens;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Data.Taxes;
using Brarovo.Front.Api.Data.View;
using Brarovo.Front.Api.OperationContexts;
using Brarovo.Front.Api.UI;

namespace Brarovo.Front.Api
{
    /// <summary>
    /// Combines passive change feeds with workflow hooks; the INotification members are the points
    /// where a subscriber runs code at a named step, often with an IViewManager it can use to show
    /// UI.
    /// </summary>
    public interface INotificationService
    {
        /// <summary>
        /// The entity change streams share one shape: EntityChangedEventArgs carries the affected
        /// entity of the given type rather than a bare id.
        /// </summary>
        [NotNull]IObservable<EntityChangedEventArgs<IRole>> RoleChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<ITable>> TableChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<ITerminal>> TerminalChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IOrderType>> OrderTypeChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IProductGroup>> ProductGroupChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IProductCategory>> ProductCategoryChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IProductItemCategory>> ProductItemCategoryChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IProductScale>> ProductScaleChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IMeasuringUnit>> MeasuringUnitChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IProductSize>> ProductSizeChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IProductTag>> ProductTagChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IProductTagGroup>> ProductTagGroupChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<ICompoundItemTemplate>> CompoundItemTemplateChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IRemovalType>> RemovalTypeChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IOrder>> OrderChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IDeliveryOrder>> DeliveryOrderChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IPriceCategory>> PriceCategoryChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IDiscountType>> DiscountTypeChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IDiscountCard>> DiscountCardChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IKitchenOrder>> KitchenOrderChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IPreliminaryOrder>> PreliminaryOrderChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IProductStocksList>> ProductStocksListChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IDeliveryCancelCause>> DeliveryCancelCauseChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IReserve>> ReserveChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IRegion>> RegionChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<ICity>> CityChanged { get; }
        /// <summary>
        /// Unlike their neighbours, StreetChanged and ClientChanged emit the entity itself without
        /// EntityChangedEventArgs, so handlers receive only the object.
        /// </summary>
        [NotNull]IObservable<IStreet> StreetChanged { get; }
        [NotNull]IObservable<IClient> ClientChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IMarketingSource>> MarketingSourceChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IPaymentType>> PaymentTypeChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IDonationType>> DonationTypeChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<ITaxCategory>> TaxCategoryChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<ICafeSession>> CafeSessionChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IWaiterTeam>> WaiterTeamChanged { get; }
        /// <summary>
        /// Emits a plain decimal amount, not an entity.
        /// </summary>
        [NotNull]IObservable<decimal> ChangeSumChanged { get; }
        [NotNull]IObservable<IScreen> ScreenChanged { get; }
        /// <summary>
        /// The tuple pairs the order whose bill was cancelled with a user; read items by position,
        /// Item1 being the order.
        /// </summary>
        [NotNull]IObservable<(IOrder, IUser)> OrderBillCancelled { get; }
        /// <summary>
        /// Emits a bool state value rather than an entity, so subscribers react to each pushed
        /// value.
        /// </summary>
        [NotNull]IObservable<bool> ConnectionToMainTerminalChanged { get; }
        /// <summary>
        /// Carries VoidValue instead of data, so a handler learns only that the event happened and
        /// must read any current values itself.
        /// </summary>
        [NotNull]IObservable<VoidValue> StopListProductsRemainingAmountsChanged { get; }
        [NotNull]IObservable<IDeliverySettings> DeliverySettingsChanged { get; }
        [NotNull]IObservable<VoidValue> QuickMenuUpdated { get; }
        [NotNull]IObservable<IProduct> ProductChanged { get; }
        /// <summary>
        /// Emits the whole user list each time rather than a single changed user.
        /// </summary>
        [NotNull]IObservable<IReadOnlyList<IUser>> UserSessionChanged { get; }
        [NotNull]IObservable<IUser> CurrentUserChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IUser>> UserChanged { get; }
        [NotNull]IObservable<ExternalOperationChangedEventArgs> ExternalOperationChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<IRestaurantSection>> RestaurantSectionChanged { get; }
        [NotNull]IObservable<ITerminalsGroup> TerminalsGroupChanged { get; }
        [NotNull]IObservable<IRestaurant> RestaurantChanged { get; }
        [NotNull]IObservable<EntityChangedEventArgs<Ride>> DeliveryRideChanged { get; }
        [NotNull]IObservable<StornedPastOrderInfo> PastOrderStorned { get; }
        [NotNull]IObservable<CustomDataChangedEventArgs> CustomDataChanged { get; }

        /// <summary>
        /// Opening and closing hooks receive the receipt printer together with the view manager, so
        /// a handler can both print and show UI at that step.
        /// </summary>
        [NotNull]INotification<(IReceiptPrinter, IViewManager)> CafeSessionOpening { get; }
        [NotNull]INotification<(IReceiptPrinter, IViewManager)> CafeSessionClosing { get; }
        /// <summary>
        /// The five-item tuple bundles the order, point of sale, operation service, view manager
        /// and an operation context specific to this step.
        /// </summary>
        [NotNull]INotification<(IOrder, IPointOfSale, IOperationService, IViewManager, INavigatingToPaymentScreenOperationContext)> NavigatingToPaymentScreen { get; }
        [NotNull]INotification<(IPaymentScreenUpdatedContext, IViewManager)> PaymentScreenUpdated { get; }
        [NotNull]INotification<(IOrder, IReadOnlyCollection<IOrderCookingItem>, IOperationService, IViewManager)> BeforeServiceCheque { get; }
        [NotNull]INotification<(IOrder, IOperationService, IViewManager)> ServiceChequePrinted { get; }
        [NotNull]INotification<(IOrder, IUser, IOperationService, IViewManager)> BeforeOrderBill { get; }
        /// <summary>
        /// This uses the two-parameter form: the handler gets a Guid and must return a
        /// ChequeExtensions value to the notifying code.
        /// </summary>
        [NotNull]INotification<Guid, ChequeExtensions> BillChequePrinting { get; }
        [NotNull]INotification<Guid, ShortenedChequeExtensions> CashChequePrinting { get; }
        [NotNull]INotification<IDocument, ChequeExtensions> DocumentInvoicePrinting { get; }
        [NotNull]INotification<(IOrder, Guid, IUser)> OrderStorned { get; }
        [NotNull]INotification<(IOrder, Guid[], IUser)> OrderSplittedByCashRegisters { get; }
        [NotNull]INotification<(IOrder, IReadOnlyCollection<IOrderRootItem>, IReadOnlyCollection<IOrderCompoundItemComponent>, IReadOnlyCollection<IOrderModifierItem>, IUser, IViewManager)> BeforeAddOrderItems { get; }
        [NotNull]INotification<(IOrder, IReadOnlyCollection<IOrderRootItem>, IReadOnlyCollection<IOrderModifierItem>, IDeletionMethod, IUser, IViewManager)> BeforeDeletePrintedItems { get; }
        [NotNull]INotification<(IOrder, IReadOnlyCollection<IOrderRootItem>, IReadOnlyCollection<IOrderModifierItem>, IUser, IViewManager)> BeforeDeleteNonPrintedItems { get; }
        [NotNull]INotification<(IOrder, IUser, IViewManager)> BeforeDeleteOrder { get; }
        /// <summary>
        /// The handler returns a bool to the notifying code; its meaning is set by the code that
        /// raises this hook.
        /// </summary>
        [NotNull]INotification<(string, IOrder, IOperationService, IViewManager), bool> OrderEditBarcodeScanned { get; }
        [NotNull]INotification<(CardInputDialogResult, IOrder, IOperationService, IViewManager), bool> OrderEditCardSlided { get; }
        /// <summary>
        /// The handler receives an order and a flag and returns the IPointOfSale to use.
        /// </summary>
        [NotNull]INotification<(IOrder, bool), IPointOfSale> BillChequePosResolving { get; }
        [NotNull]INotification<(IOrder, IReadOnlyCollection<IPaymentItem>, IOperationService, IViewManager)> BeforeDoCheque { get; }
        [NotNull]INotification<(IOrder, IViewManager)> BeforeOrganizationDetailsEdited { get; }
        /// <summary>
        /// Carries two CultureInfo values as a tuple; handlers must rely on the raising code for
        /// which position holds which culture.
        /// </summary>
        [NotNull]INotification<(CultureInfo, CultureInfo)> CurrentCultureChanged { get; }
        [NotNull]INotification<(IPaymentItem, IOrder, IViewManager)> BeforePaymentAdded { get; }
        [NotNull]INotification<(IOrder, IOrder, IOperationService, IViewManager)> ChildOrderCreated { get; }
        /// <summary>
        /// The handler gets the custom data dictionary and returns a read-only collection of
        /// strings.
        /// </summary>
        [NotNull]INotification<IDictionary<string, string>, IReadOnlyCollection<string>> BeforeCustomDataClear { get; }
        [NotNull]INotification<(IOrder, IViewManager, IOperationService)> BeforeProceedOrderPayment { get; }
    }

    /// <summary>
    /// T is declared out because it appears only as the argument of Action&lt;T&gt;, which is
    /// contravariant; for example an INotification&lt;string&gt; can be used where an
    /// INotification&lt;object&gt; is expected, since an Action&lt;object&gt; handler also accepts
    /// strings.
    /// </summary>
    public interface INotification<out T>
    {
        /// <summary>
        /// Both the handler and the returned IDisposable are marked NotNull; keep the IDisposable
        /// to manage the subscription.
        /// </summary>
        [NotNull]IDisposable Subscribe([NotNull]Action<T> handler);
    }

    /// <summary>
    /// TResult is declared in because it is returned by the handler Func, whose covariance flips to
    /// contravariance in parameter position; an INotification&lt;X, object&gt; can serve as
    /// INotification&lt;X, string&gt;, since a handler returning string is a valid Func&lt;X,
    /// object&gt;.
    /// </summary>
    public interface INotification<out T, in TResult>
    {
        /// <summary>
        /// The handler must not be null and has to return a TResult for every call; the returned
        /// IDisposable is likewise marked NotNull.
        /// </summary>
        [NotNull]IDisposable Subscribe([NotNull]Func<T, TResult> handler);
    }
}
