/*
 * Declares the internal contract through which front-end operations are requested: authentication,
 * orders and deliveries, the menu and the stop list, payments and printing, kitchen orders, cash
 * registers, plugin UI buttons and the reference-data catalogues. Most state-changing methods take
 * an ICredentials value, so a caller first obtains one from an authentication method and then
 * passes it through every operation made on that user's behalf. Lookups usually come in pairs: a
 * Try form whose nullable return the caller must check, and a plain form whose signature returns a
 * non-nullable value. Registration and UI-extension methods return an IDisposable, and no matching
 * unregister method is declared.
 */
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Brd;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.DataTransferObjects;
using Brarovo.Front.Api.Data.Device;
using Brarovo.Front.Api.Data.Device.Results;
using Brarovo.Front.Api.Data.Device.Settings;
using Brarovo.Front.Api.Data.Device.Tasks;
using Brarovo.Front.Api.Data.Documents;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Payments;
using Brarovo.Front.Api.Data.PreliminaryOrders;
using Brarovo.Front.Api.Data.Print;
using Brarovo.Front.Api.Data.ProductStocks;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Data.Taxes;
using Brarovo.Front.Api.Data.Users;
using Brarovo.Front.Api.Editors;
using Brarovo.Front.Api.RemotingHelpers;
using Brarovo.Front.Api.UI;
using Search = Brarovo.Front.Api.Data.Search;

namespace Brarovo.Front.Api
{
	/// <exclude />
	internal interface IOperationServiceInternal
	{
		/// <summary>
		/// Source of the ICredentials value that the many operations below take as a parameter;
		/// this overload takes no input, unlike the PIN and user-based variants that follow.
		/// </summary>
		ICredentials GetDefaultCredentials();

		ICredentials AuthenticateByPin(string pin);

		/// <summary>
		/// Authenticates a known IUser rather than a PIN; the extra clientId Guid is part of the
		/// signature, so a caller must supply one alongside the user.
		/// </summary>
		ICredentials AuthenticateByUser(IUser user, Guid clientId);

		IUser GetUser(ICredentials credentials);

		/// <summary>
		/// With no argument, fromAllDepartments stays false, so the wider query has to be asked for
		/// explicitly by passing true.
		/// </summary>
		IReadOnlyList<IUser> GetUsers(bool fromAllDepartments = false);

		UserFullName GetUserFullName(IUser user);

		/// <summary>
		/// Both flags default to false. A bare call therefore leaves out deleted orders but keeps
		/// delivery orders in the result; each inclusion or exclusion has to be requested
		/// explicitly.
		/// </summary>
		IReadOnlyList<IOrder> GetOrders(bool includeDeleted = false, bool excludeDeliveryOrders = false);

		IReadOnlyList<IDeliveryOrder> GetDeliveryOrders(bool includeDeleted = false);

		IReadOnlyList<IReserve> GetReserves();

		/// <summary>
		/// Incremental counterpart of GetOrders: the caller passes a revision number and receives a
		/// ChangedEntities result instead of the full list. The same revisionFrom pattern is
		/// repeated for deliveries, kitchen orders and reserves below.
		/// </summary>
		ChangedEntities<IOrder> GetChangedOrders(int revisionFrom, bool excludeDeliveryOrders = false);

		ChangedEntities<IDeliveryOrder> GetChangedDeliveryOrders(int revisionFrom);

		ChangedEntities<IKitchenOrder> GetChangedKitchenOrders(int revisionFrom);

		ChangedEntities<IReserve> GetChangedReserves(int revisionFrom);

		bool IsActiveForDeliveries(IDiscountType discountType);

		IDeliveryTerminalWorkload CalculateDeliveryTerminalWorkload();

		IRestaurantSection GetDeliverySection();

		bool IsDeliveryActive();

		bool IsOrderHasVatInvoice(Guid orderId);

		bool IsDeliveryConfirmationActive();

		/// <summary>
		/// The cancel comment is nullable, so a cancellation can be recorded with only a cause. The
		/// cause itself is typed IDeliveryCancelCause, which comes from GetDeliveryCancelCauses or
		/// the by-id lookups near the end.
		/// </summary>
		void CancelNewDelivery(IDeliveryOrder delivery, IDeliveryCancelCause cancelCause, string? cancelComment, ICredentials credentials);

		/// <summary>
		/// throwOnChanges defaults to false; a caller that wants the stricter behaviour must pass
		/// true.
		/// </summary>
		void PrepareDeliveryForSending(IDeliveryOrder delivery, ICredentials credentials, bool throwOnChanges = false);

		void SendDelivery(IDeliveryOrder delivery, ICredentials credentials);

		void CancelSend(IDeliveryOrder delivery, ICredentials credentials);

		void PrintDeliveryBill(IDeliveryOrder delivery, ICredentials credentials);

		/// <summary>
		/// Unlike its delivery neighbours, this takes no ICredentials and identifies the delivery
		/// only by Guid. Marks maps a Guid key to an int value.
		/// </summary>
		void ChangeDeliveryOpinion(Guid DeliveryId, string OpinionComment, IDictionary<Guid, int> Marks);

		Guid GetHostAgentId();

		Guid GetHostDatabaseId();

		ITerminal GetHostTerminal();

		IReadOnlyList<ITerminal> GetTerminals();

		IHostTerminalSettings GetHostTerminalSettings();

		IReadOnlyList<IPointOfSale> GetHostTerminalPointsOfSale();

		ITerminalsGroup GetHostTerminalsGroup();

		IReadOnlyList<IPointOfSale> GetTerminalsGroupPointsOfSale(ITerminalsGroup terminalsGroup);

		IReadOnlyList<IRestaurantSection> GetTerminalsGroupRestaurantSections(ITerminalsGroup terminalsGroup);

		IReadOnlyList<ITerminal> GetTerminalsGroupTerminals(ITerminalsGroup terminalsGroup);

		/// <summary>
		/// Returns a nullable string, so a terminal without a known address yields null and callers
		/// must check for it before use.
		/// </summary>
		string? TryGetTerminalAddress(ITerminal terminal);

		IRestaurant GetHostRestaurant();

		IDeliverySettings GetHostDeliverySettings();

		IFrontDeliverySettings GetFrontDeliverySettings();

		void RegisterDeliveryTerminal(Guid deliveryTerminalId);

		/// <summary>
		/// Reads one external-data value by key and returns null when it is absent.
		/// GetOrderAllExternalData returns the whole key/value map; its publicDataOnly flag
		/// defaults to false, so the unfiltered set is returned unless the caller passes true.
		/// </summary>
		string? TryGetOrderExternalDataByKey(IOrder order, string key);

		IReadOnlyDictionary<string, string> GetOrderAllExternalData(IOrder order, bool publicDataOnly = false);

		IReadOnlyList<IRemovalType> GetActiveRemovalTypes();

		IReadOnlyList<IDonationType> GetDonationTypesCompatibleWith(IOrder order);

		IReadOnlyList<IProduct> GetActiveProducts();

		IReadOnlyList<IProduct> GetAllProducts();

		/// <summary>
		/// Every modifier query takes a nullable price category. Products use the plain pair of
		/// methods, while compound item templates have separate common and splittable pairs for
		/// both simple and group modifiers.
		/// </summary>
		IReadOnlyList<ISimpleModifier> GetSimpleModifiers(IProduct product, IPriceCategory? priceCategory);

		IReadOnlyList<IGroupModifier> GetGroupModifiers(IProduct product, IPriceCategory? priceCategory);

		IReadOnlyList<ISimpleModifier> GetCommonSimpleModifiers(ICompoundItemTemplate compoundItemTemplate, IPriceCategory? priceCategory);

		IReadOnlyList<IGroupModifier> GetCommonGroupModifiers(ICompoundItemTemplate compoundItemTemplate, IPriceCategory? priceCategory);

		IReadOnlyList<ISimpleModifier> GetSplittableSimpleModifiers(ICompoundItemTemplate compoundItemTemplate, IPriceCategory? priceCategory);

		IReadOnlyList<IGroupModifier> GetSplittableGroupModifiers(ICompoundItemTemplate compoundItemTemplate, IPriceCategory? priceCategory);

		HierarchicalMenu GetHierarchicalMenu();

		/// <summary>
		/// The quick menu is selected by both a restaurant section and a day of the week, so the
		/// same section can return different pages on different days.
		/// </summary>
		IReadOnlyList<IQuickMenuPage> GetQuickMenu(IRestaurantSection restaurantSection, DayOfWeek dayOfWeek);

		/// <summary>
		/// Menu images come back as nullable byte arrays; null means no image is returned for that
		/// product or group.
		/// </summary>
		byte[]? TryGetProductMenuImage(IProduct product);

		byte[]? TryGetProductGroupMenuImage(IProductGroup productGroup);

		/// <summary>
		/// Keyed by ProductAndSize. Each value pairs the remaining amount with an optional supply
		/// time, which may be null.
		/// </summary>
		Dictionary<ProductAndSize, (decimal amount, DateTime? supplyTime)> GetStopListProductsRemainingAmounts();

		void ClearStopList(ICredentials credentials);

		void RemoveProductFromStopList(IProduct product, IProductSize? productSize, ICredentials credentials);

		/// <summary>
		/// Batch forms of the single-product stop-list edits take read-only lists of tuples in
		/// which the size may be null, and they use one ICredentials for the whole batch.
		/// </summary>
		void RemoveProductsFromStopList(IReadOnlyList<(IProduct product, IProductSize? productSize)> productsWithSizes, ICredentials credentials);

		void SetStopListProductRemainingAmount(IProduct product, IProductSize? productSize, decimal amount, ICredentials credentials);

		void SetStopListProductsRemainingAmounts(IReadOnlyList<(IProduct product, IProductSize? productSize, decimal amount)> stopListItems, ICredentials credentials);

		void AddProductToStopList(IProduct product, IProductSize? productSize, ICredentials credentials);

		void AddProductsToStopList(IReadOnlyList<(IProduct product, IProductSize? productSize)> stopListItems, ICredentials credentials);

		bool IsStopListProductSellingRestricted(IProduct product, IProductSize? productSize);

		/// <summary>
		/// Pricing depends on size, optional price category and an explicit pricingTime, so the
		/// same product can price differently depending on the moment the caller passes.
		/// </summary>
		decimal GetPrice(IProduct product, IProductSize? productSize, IPriceCategory? priceCategory, DateTime pricingTime);

		bool GetIncludedInMenu(IProduct product, IProductSize? productSize, IRestaurantSection restaurantSection, IPriceCategory? priceCategory, DateTime pricingTime);

		/// <summary>
		/// Marked Obsolete, so the compiler warns at each call site; the attribute text points
		/// callers to SearchStreets instead.
		/// </summary>
		[Obsolete("Use SearchStreets method for effective application-side search. Transferring all streets for plugin-side filtering may nagatively affect performance.")]
		IReadOnlyList<IStreet> GetAllStreets();

		[Obsolete("Use SearchStreets method for effective application-side search. Transferring all streets for plugin-side filtering may nagatively affect performance.")]
		IReadOnlyList<IStreet> GetActiveStreets();

		/// <summary>
		/// By default this runs a prefix search over street names only. When cities is null, no
		/// city list is passed, so the call is not restricted to particular cities.
		/// </summary>
		IReadOnlyList<IStreet> SearchStreets(string query, Search.SearchType searchType = Search.SearchType.Prefix, Search.StreetFields fields = Search.StreetFields.Name, IReadOnlyList<ICity>? cities = null);

		/// <summary>
		/// Unlike SearchStreets, client search requires credentials. It defaults to a prefix search
		/// over all client fields.
		/// </summary>
		IReadOnlyList<IClient> SearchClients(string query, ICredentials credentials, Search.SearchType searchType = Search.SearchType.Prefix, Search.ClientFields fields = Search.ClientFields.All);

		IReadOnlyList<IProductSize> GetProductScaleSizes(IProductScale productScale);

		IReadOnlyList<IDeliveryOrder> GetRelatedDeliveryOrders(IDeliveryOrder delivery);

		/// <summary>
		/// Submits the changes collected in an edit session under the given credentials. The
		/// session comes from CreateEditSession, and the result is returned as ISubmittedEntities.
		/// </summary>
		ISubmittedEntities SubmitChanges(IEditSession editSession, ICredentials credentials);

		IEditSession CreateEditSession();

		/// <summary>
		/// The error, warning and notification messages share one shape: text, a sender string, and
		/// an optional timeout that is null when omitted.
		/// </summary>
		void AddErrorMessage(string message, string sender, TimeSpan? timeout = null);

		void AddWarningMessage(string message, string sender, TimeSpan? timeout = null);

		void AddNotificationMessage(string message, string sender, TimeSpan? timeout = null);

		void PrintOrderItems(IOrder order, IReadOnlyList<IOrderCookingItem> orderItems, ICredentials credentials);

		/// <summary>
		/// The printer selection mode defaults to PrinterSelectionMode.Default, so callers only
		/// pass it to override that choice.
		/// </summary>
		void PrintBillCheque(IOrder order, ICredentials credentials, PrinterSelectionMode printerSelectionMode = PrinterSelectionMode.Default);

		/// <summary>
		/// Takes a tape width as an int and returns a string, unlike the void printing methods
		/// around it.
		/// </summary>
		string BillOrder(IOrder order, int tapeWidth, ICredentials credentials);

		void CancelBill(IOrder order, ICredentials credentials);

		void StartCourseCooking(IOrder order, OrderItemCourse course, ICredentials credentials);

		void StartProductsCooking(IOrder order, IReadOnlyList<IOrderCookingItem> products, ICredentials credentials);

		void PrintBanquet(IReserve banquet, ICredentials credentials);

		void PrintTableReservedCheque(IReserve reserve, ICredentials credentials);

		/// <summary>
		/// Pays with an explicit payment type and sum. The payment types listed by
		/// GetPaymentTypesToPayOutOnUser are the ones offered for this operation.
		/// </summary>
		void PayOrderAndPayOutOnUser(IOrder order, bool isPaymentLocal, IPaymentType paymentType, decimal sum, ICredentials credentials, ChequeAdditionalInfo? chequeAdditionalInfo = null);

		void PayOrder(IOrder order, bool isPaymentLocal, ICredentials credentials, ChequeAdditionalInfo? chequeAdditionalInfo = null);

		void PrintFiscalChequeBeforePaymentOrder(IOrder order, bool doLocal, ICredentials credentials, ChequeAdditionalInfo? chequeAdditionalInfo = null);

		/// <summary>
		/// Returns an IOrder rather than void, so the caller receives an order object back from the
		/// storno.
		/// </summary>
		IOrder StornoOrder(IOrder order, ICredentials credentials, ChequeAdditionalInfo? chequeAdditionalInfo = null);

		/// <summary>
		/// NeedToSplitOrderBeforePayment returns a CheckSplitResultDto, and this method returns the
		/// list of orders produced by a split between cash registers.
		/// </summary>
		IReadOnlyList<IOrder> SplitOrderBetweenCashRegisters(IOrder order, ICredentials credentials);

		CheckSplitResultDto NeedToSplitOrderBeforePayment(IOrder order);

		IReadOnlyList<IPaymentType> GetPaymentTypesToPayOutOnUser();

		bool CheckCanEditOrder(IOrder order, ICredentials credentials);

		/// <summary>
		/// Takes a map from product-and-size to amount and returns a ProductsSellingRestrictions
		/// result, which lets a whole order's quantities be checked against the stop list in one
		/// call.
		/// </summary>
		ProductsSellingRestrictions CheckStopListProductsSellingRestrictions(Dictionary<ProductAndSize, decimal> productsAndAmount, ICredentials credentials);

		/// <summary>
		/// Registration only returns an IDisposable, with no separate unregister method declared.
		/// The two optional flags default to false and FiscalPaymentTypeGroup.Default.
		/// </summary>
		IDisposable RegisterPaymentSystem(RemotablePaymentProcessor paymentProcessor, bool canProcessPaymentReturnWithoutOrder = false, FiscalPaymentTypeGroup fiscalPaymentTypeGroup = FiscalPaymentTypeGroup.Default);

		IDisposable RegisterCashRegisterFactory(RemotableCashRegisterFactory cashRegisterFactory);

		IDisposable RegisterScaleFactory([NotNull] RemotableScaleFactory scaleFactory);

		IDisposable RegisterChequeTaskProcessor(RemotableChequeTaskProcessor chequeTaskProcessor);

		/// <summary>
		/// Each provider registers a remotable callback that the host can call. Here it returns an
		/// array of service id and name pairs for the given providerId.
		/// </summary>
		IDisposable RegisterExternalCourierServicesProvider(string providerId, RemotableFunc<(Guid serviceId, string serviceName)[]> getServicesCallback);

		/// <summary>
		/// The callback maps a query string to an array of address tuples, each carrying
		/// coordinates and a nested full-address tuple; its element names are part of the contract
		/// and are used as they stand.
		/// </summary>
		IDisposable RegisterExternalAddressSearchProvider(RemotableFunc<string, (string Street, string House, string Korpus, string Entrance, decimal Latitude, decimal Longitude, string Address, (string RegionName, string CityName, string StreetName, string StreetCode, string BuildingNumber, string BuildingCorpus, int? StreetCodeType) FullAddress)[]> getAddressesCallback);

		IDisposable RegisterExternalCompanyInfoSearchProvider(RemotableFunc<string, ExternalCompanyInfo> getCompanyInfoCallback);

		bool CanProductBePaidWithPaymentType(IProduct product, IPaymentType paymentType);

		void DeleteOrder(IOrder order, ICredentials credentials);

		void CancelReserve(IReserve reserve, ReserveCancelReason reason, ICredentials credentials);

		/// <summary>
		/// Looks a reserve up by its external id rather than its own id and returns null when none
		/// is found.
		/// </summary>
		IReserve? TryGetReserveByExternalId(Guid externalId);

		bool IsAllCafeSessionsOpen();

		bool IsAllCafeSessionsClosed();

		bool IsMultiCashRegisterConfiguration();

		/// <summary>
		/// Returns the order's cooking items grouped as a list of lists.
		/// </summary>
		IReadOnlyList<IReadOnlyList<IOrderCookingItem>> GetOrderItemProductGroups(IOrder order);

		IReadOnlyList<IPreliminaryOrder> GetPreliminaryOrders();

		/// <summary>
		/// The plain form returns a non-nullable preliminary order, while the Try form returns null
		/// when no order has that id.
		/// </summary>
		IPreliminaryOrder GetPreliminaryOrderById(Guid id);

		IPreliminaryOrder? TryGetPreliminaryOrderById(Guid id);

		/// <summary>
		/// The number and origin name may be null; the product list is required.
		/// ChangePreliminaryOrder replaces the same three values on an existing order.
		/// </summary>
		IPreliminaryOrder CreatePreliminaryOrder(string? number, string? originName, IReadOnlyList<PreliminaryOrderItemProduct> products);

		void DeletePreliminaryOrder(IPreliminaryOrder order);

		void ChangePreliminaryOrder(IPreliminaryOrder order, string? newNumber, string? newOriginName, IReadOnlyList<PreliminaryOrderItemProduct> newProducts);

		void EnablePreliminaryOrdersScreen();

		/// <summary>
		/// Returns null when no card has that number. CreateDiscountCard and UpdateDiscountCard
		/// accept a nullable price category and discount type.
		/// </summary>
		IDiscountCard? SearchDiscountCardByNumber(string cardNumber);

		IDiscountCard CreateDiscountCard(string cardNumber, string ownerName, IPriceCategory? priceCategory, IDiscountType? discountType);

		IDiscountCard UpdateDiscountCard(Guid id, string ownerName, IPriceCategory? priceCategory, IDiscountType? cardDiscountType);

		/// <summary>
		/// Adding and removing an order client both return a bool, so callers should read the
		/// result instead of assuming the change happened.
		/// </summary>
		bool AddClientToOrder(IOrder order, IClient client, ICredentials credentials);

		bool RemoveOrderClient(IOrder order, IClient client, ICredentials credentials);

		IReadOnlyList<IPaymentType> GetActivePaymentTypes(string paymentSystemKey);

		ISelectiveDiscountItemSettings? TryGetSelectiveDiscountItemSettings(IOrder Order, IDiscountItem DiscountItem);

		void AddBraratroCardReferrerToOrder(IOrder order, Guid referrerId);

		/// <summary>
		/// Retrieves client info by phone number.
		/// </summary>
		/// <param name="phone">The phone number to search by.</param>
		/// <param name="credentials">The operator who performs search operation.</param>
		/// <returns><see cref="IClient">Client</see>object, or null if no client were found.</returns>
		IClient? TryGetClientByPhone(string phone, ICredentials credentials);

		/// <summary>
		/// Both ChequeAdditionalInfo and OrganizationDetailsInfo are optional, so a bare call
		/// passes only the order, payment item and credentials.
		/// </summary>
		void ProcessPrepay(IOrder order, IPaymentItem paymentItem, ICredentials credentials, ChequeAdditionalInfo? chequeAdditionalInfo = null, OrganizationDetailsInfo? organizationDetailsInfo = null);

		/// <summary>
		/// Kitchen-order external data is keyed by string, with add-or-update, delete and nullable
		/// Try-get operations. The item-level variants that follow identify the item by
		/// baseOrderItemId.
		/// </summary>
		void AddOrUpdateKitchenOrderExternalData(IKitchenOrder order, string key, ExternalDataItem externalDataItem);

		void DeleteKitchenOrderExternalData(IKitchenOrder order, string key);

		string? TryGetKitchenOrderExternalDataByKey(IKitchenOrder order, string key);

		void AddOrUpdateKitchenOrderItemExternalData(IKitchenOrder order, Guid baseOrderItemId, string key, ExternalDataItem externalDataItem);

		void DeleteKitchenOrderItemExternalData(IKitchenOrder order, Guid baseOrderItemId, string key);

		string? TryGetKitchenOrderItemExternalDataByKey(IKitchenOrder order, Guid baseOrderItemId, string key);

		IReadOnlyDictionary<string, string> GetKitchenOrderItemAllExternalData(IKitchenOrder order, Guid baseOrderItemId, bool publicDataOnly = false);

		IReadOnlyDictionary<string, string> GetKitchenOrderAllExternalData(IKitchenOrder order, bool publicDataOnly = false);

		/// <summary>
		/// Adds or updates an external tab on the kitchen order by name.
		/// DeleteExternalKitchenOrderTab takes only the order, so an order is handled as having at
		/// most one such tab here.
		/// </summary>
		void AddOrUpdateExternalKitchenOrderTab(IKitchenOrder order, string tabName);

		void DeleteExternalKitchenOrderTab(IKitchenOrder order);

		void ChangeGroupMainTerminal(ITerminal newTerminal, ICredentials credentials);

		/// <summary>
		/// isReturnUnfiscalWhenCannotReturnFiscal defaults to false, so the non-fiscal return path
		/// named by the flag has to be asked for explicitly.
		/// </summary>
		void UnprocessPayment(IOrder order, IPaymentItem paymentItem, ICredentials credentials, ChequeAdditionalInfo? chequeAdditionalInfo = null, bool isReturnUnfiscalWhenCannotReturnFiscal = false);

		/// <summary>
		/// Returns the created IPaymentItem; that item is what DeleteDonation later takes. The
		/// guest parameter is optional and defaults to null.
		/// </summary>
		IPaymentItem AddDonation(IOrder order, IDonationType donationType, IPaymentType paymentType, IPaymentItemAdditionalData? additionalData, bool isProcessed, decimal donationSum, ICredentials credentials, IOrderGuestItem? guest = null);

		void DeleteDonation(IOrder order, IPaymentItem paymentItem, ICredentials credentials);

		void DeleteOrderAndHideItemsFromOlap(IOrder order, ICredentials credentials);

		void CancelNewDeliveryAndHideItemsFromOlap(IDeliveryOrder delivery, IDeliveryCancelCause cancelCause, ICredentials credentials);

		/// <summary>
		/// Opening and closing the cafe session both run under credentials; IsAllCafeSessionsOpen
		/// and IsAllCafeSessionsClosed above query the resulting state.
		/// </summary>
		void OpenCafeSession(ICredentials credentials);

		void CloseCafeSession(ICredentials credentials);

		decimal GetHostTerminalCafeSessionCashSum(ICafeSession cafeSession);

		/// <summary>
		/// Each printer getter returns null when no printer is found; checkIsConfigured defaults to
		/// false. GetReportPrinter is the only getter here whose return type is non-nullable.
		/// </summary>
		IPrinterQueueRef? TryGetBillPrinter(IRestaurantSection? section = null, bool checkIsConfigured = false);

		IPrinterQueueRef? TryGetDocumentPrinter(IRestaurantSection? section = null, bool checkIsConfigured = false);

		IPrinterQueueRef? TryGetStickerPrinter(IRestaurantSection? section = null, bool checkIsConfigured = false);

		IPrinterQueueRef? TryGetReceiptChequePrinter(bool checkIsConfigured = false);

		IPrinterQueueRef GetReportPrinter();

		IPrinterQueueRef? TryGetDishPrinter(IRestaurantSection? section = null, bool checkIsConfigured = false);

		/// <summary>
		/// Two Print overloads are chosen by the printer's static type: a queue reference, which
		/// has an optional checkIsCompleted flag, or a printing device info. Both return a bool.
		/// </summary>
		bool Print(IPrinterQueueRef printer, Document document, bool checkIsCompleted = false);

		bool Print(IPrintingDeviceInfo printer, Document document);

		void OpenCashDrawer(IPrinterQueueRef printer);

		/// <summary>
		/// The markup methods here return Document values, and the Print overloads and
		/// PrintReceiptCheque accept a Document. That lets the markup be built, formatted for a
		/// device and then printed in separate calls.
		/// </summary>
		Document GetReceiptMarkup(ChequeTask chequeTask, CashRegisterChequeExtensions chequeExtensions, ICashRegisterInfo cashRegister);

		Document FormatDocumentOnPrintingDevice(IPrintingDeviceInfo? printingDeviceInfo, Document documentMarkup);

		Document GetReportMarkupById(string reportId, ICashRegisterInfo? cashRegister);

		void PrintReceiptCheque(Guid cashRegisterId, Document document);

		/// <summary>
		/// Operations are addressed by plugin module id, service name and operation name. The
		/// registered callback receives the request bytes with the caller's details and returns
		/// response bytes; CallExternalOperation sends bytes and GetExternalOperations lists the
		/// registered triples.
		/// </summary>
		IDisposable RegisterExternalOperation(string serviceName, string operationName, RemotableFunc<(byte[] request, string userName, int pluginModuleId, Guid clientId), byte[]> callback);

		byte[] CallExternalOperation(int pluginModuleId, string serviceName, string operationName, byte[] request, ITerminal? terminal = null);

		IReadOnlyList<(int pluginModuleId, string serviceName, string operationName)> GetExternalOperations();

		ITransportSettings GetTransportSettings();

		/// <summary>
		/// Runs a remotable action that receives an IOperationService.
		/// </summary>
		void ExecuteContinuousOperation(RemotableAction<IOperationService> continuousOperation);

		ICafeSession? TryGetCafeSessionByCashRegister(ICashRegisterInfo cashRegister);

		string GetPaymentSystemKey(IPaymentType paymentType);

		void SendHrsCardTransactionToServer(Guid orderId, string guestName, string guestId, string roomNumber);

		/// <summary>
		/// Gets a past order
		/// </summary>
		/// <param name="orderId">The order Id</param>
		/// <returns><see cref="PastOrder"/> object</returns>
		PastOrder GetPastOrder(Guid orderId);

		/// <summary>
		/// Gets past orders
		/// </summary>
		/// <param name="orderNumber">The order number</param>
		/// <param name="minCloseTime">The minimum close time for an order</param>
		/// <param name="maxCloseTime">The maximum close time for an order</param>
		/// <param name="isEndOfOrderNumber">Whether it is necessary to select orders where the passed orderNumber is the end of their order number</param>
		/// <returns>List of <see cref="PastOrder"/> objects</returns>
		IReadOnlyCollection<PastOrder> GetPastOrders(int? orderNumber = null, DateTime? minCloseTime = null, DateTime? maxCloseTime = null, bool isEndOfOrderNumber = false);

		/// <summary>
		/// Gets past orders by payment sum
		/// </summary>
		/// <param name="minPaymentSum">The minimum order payment sum</param>
		/// <param name="maxPaymentSum">The maximum order payment sum</param>
		/// <param name="minCloseTime">The minimum close time for an order</param>
		/// <param name="maxCloseTime">The maximum close time for an order</param>
		/// <returns>List of <see cref="PastOrder"/> objects</returns>
		IReadOnlyCollection<PastOrder> GetPastOrdersBySum(decimal minPaymentSum, decimal maxPaymentSum, DateTime? minCloseTime = null, DateTime? maxCloseTime = null);

		/// <summary>
		/// Gets past orders by external number
		/// </summary>
		/// <param name="externalNumber">The external number</param>
		/// <param name="minCloseTime">The minimum close time for an order</param>
		/// <param name="maxCloseTime">The maximum close time for an order</param>
		/// <param name="isPartOfExternalNumber">Whether it is necessary to select orders where the passed externalNumber is the part of their external number</param>
		/// <returns>List of <see cref="PastOrder"/> objects</returns>
		IReadOnlyCollection<PastOrder> GetPastOrdersByExternalNumber(string? externalNumber = null, DateTime? minCloseTime = null, DateTime? maxCloseTime = null, bool isPartOfExternalNumber = false);

		/// <summary>
		/// Storno of a past order needs a payment type, removal type, section and credentials. The
		/// three GetXToStornoPastOrderItems lists below give the payment types, removal types and
		/// taxation systems that go with these calls.
		/// </summary>
		void StornoPastOrder(PastOrder pastOrder, IPaymentType paymentType, IRemovalType removalType, IRestaurantSection restaurantSection, IOrderType? orderType, ICredentials credentials, ChequeAdditionalInfo? chequeAdditionalInfo = null, TaxationSystem? taxationSystem = null, OrganizationDetailsInfo? organizationDetailsInfo = null);

		void StornoPastOrderItems(IReadOnlyList<PastOrderItem> items, IPaymentType paymentType, IRemovalType removalType, IRestaurantSection restaurantSection, IOrderType? orderType, ICredentials credentials, ChequeAdditionalInfo? chequeAdditionalInfo = null, TaxationSystem? taxationSystem = null, OrganizationDetailsInfo? organizationDetailsInfo = null);

		IReadOnlyList<IRemovalType> GetRemovalTypesToStornoPastOrderItems();

		IReadOnlyList<IPaymentType> GetPaymentTypesToStornoPastOrderItems();

		IReadOnlyList<TaxationSystem> GetTaxationSystemsToStornoPastOrderItems();

		/// <summary>
		/// Service items are started and stopped as separate calls, each taking the order, the
		/// service item and credentials.
		/// </summary>
		void StartService(IOrder order, IOrderServiceItem service, ICredentials credentials);

		void StopService(IOrder order, IOrderServiceItem service, ICredentials credentials);

		byte[] GetOrganizationFingerprint();

		/// <summary>
		/// newStatus is nullable and defaults to null, so the method can be called with the order
		/// alone.
		/// </summary>
		void SetKitchenOrderProcessingStatus(IKitchenOrder order, KitchenOrderProcessingStatus? newStatus = null);

		/// <summary>
		/// Applies new status to the specified items of the <paramref name="order"/>
		/// </summary>
		/// <remarks>
		/// If any of the <paramref name="cookingItems"/> doesn't belong to the <paramref name="order"/> then all changes are cancelled and no
		/// change will be applied to the <paramref name="order"/>. If <paramref name="cookingItems"/> contains item more than once, it is treated
		/// as normal item without any warnings.
		/// If the same item is specified in both <paramref name="cookingItems"/> and <paramref name="separateModifiers"/> then modifiers takes
		/// precedence over the <paramref name="cookingItems"/>: whole item will be split, and irrelevant changes are applied to the item and each of the modifiers.
		/// If <paramref name="separateModifiers"/> contains modifiers, which are no longer
		/// in a <paramref name="order"/> (due to modification of the item by the other client), then such modifiers are ignored. If this
		/// situation results in the situation, when the only modifiers in a <paramref name="separateModifiers"/> are not in the
		/// <paramref name="order"/> anymore, then the original item will retain new status.
		/// If <paramref name="order"/> status is increased then it will be increased for all items. Otherwise item statuses are applied
		/// independently and calculation of <paramref name="order"/> status is performed after that.
		///</remarks>
		/// <param name="order">Kitchen order to change.</param>
		/// <param name="cookingItems">Items to change.</param>
		/// <param name="separateModifiers">Separate modifiers to change.</param>
		/// <param name="newStatus">New status of the items.</param>
		/// <returns>True, if state was changed; false otherwise (due to concurrent modifications).</returns>
		bool ChangeKitchenOrderItemsProcessingStatus(IKitchenOrder order, IReadOnlyList<IKitchenOrderCookingItem> cookingItems, IReadOnlyList<IKitchenOrderModifierItem> separateModifiers, KitchenOrderItemProcessingStatus newStatus);

		/// <summary>
		/// Available kitchen statuses are returned per restaurant section.
		/// </summary>
		IReadOnlyList<KitchenStatusInfo> GetAvailableKitchenStatuses(IRestaurantSection restaurantSection);

		/// <summary>
		/// Opens a user personal session
		/// </summary>
		bool OpenPersonalSession(ICredentials credentials, IRole? role = null, IUser? user = null);

		/// <summary>
		/// Both role and user are optional for opening a session; closing takes only an optional
		/// user. Each call returns a bool.
		/// </summary>
		bool ClosePersonalSession(ICredentials credentials, IUser? user = null);

		IReadOnlyList<IRole> GetUserRoles(IUser user);

		IReadOnlyList<IAllergenGroup> GetAllergenGroupsByOrderRootItem(IOrderRootItem orderRootItem);

		IReadOnlyList<IAllergenGroup> GetAllergenGroupsByProductIds(Guid[] productIds);

		/// <summary>
		/// Runs the callback with the current order, an operation service and a view manager. The
		/// payment-screen variant returns a nullable collection of item ids with sums.
		/// </summary>
		void TryEditCurrentOrder(RemotableAction<(IOrder order, IOperationService context, IViewManager viewManager)> callback);
		
		void TryEditCurrentPaymentScreen(RemotableFunc<(IOrder order, OperationContexts.IPaymentScreenUpdatedContext context, IOperationService operationService, IViewManager viewManager), IReadOnlyCollection<(Guid itemId, decimal sum)>?> callback);

		void TryExecuteUiOperation(RemotableAction<IViewManager> callback);

		string GetServerUrl();

		SmsSendingResultDto SendDeliverySms(string phone, string message, int orderNumber, IDeliveryOrder deliveryOrder);

		/// <summary>
		/// Returns the new kitchen order's Guid, which GetKitchenOrderById and
		/// TryGetKitchenOrderById accept.
		/// </summary>
		Guid CreateKitchenOrder(KitchenOrderDto kitchenOrder, ICredentials credentials);

		void DeleteKitchenOrderItems(IKitchenOrder kitchenOrder);

		IUser? GetCurrentUser();

		IRole? GetStrictAccordanceToScheduleUserRole(IUser user);

		/// <summary>
		/// Permission checks take an optional role. The plural form combines several codes
		/// according to PermissionsCheckMode.
		/// </summary>
		bool CheckPermission(IUser user, string permissionCode, IRole? role = null);

		bool CheckPermissions(IUser user, string[] permissionCodes, PermissionsCheckMode checkMode, IRole? role = null);

		/// <summary>
		/// Each button registration returns an IDisposable that the caller keeps; no separate
		/// remove-button method is declared.
		/// </summary>
		IDisposable AddButtonToPluginsMenu(string caption, RemotableAction<(IViewManager viewManager, IReceiptPrinter printer)> callback);

		IDisposable AddButtonToClosedOrderScreen(string caption, RemotableAction<(IViewManager viewManager, IOrder order, ICashRegisterInfo? cashRegisterInfo)> callback, string? iconGeometry = null);

		IDisposable AddButtonToPastOrderScreen(string caption, RemotableAction<(IViewManager viewManager, PastOrder pastOrder, OrganizationDetailsInfo? organizationDetailsInfo)> callback, string? iconGeometry = null);

		IDisposable AddButtonToProductsReturnScreen(string caption, RemotableAction<(IViewManager viewManager, Guid cashRegisterId, ICashRegisterInfo? cashRegisterInfo)> callback);

		IDisposable AddButtonToOrderEditScreen(string caption, RemotableAction<(IOrder order, IOperationService context, IViewManager viewManager)> callback, string? iconGeometry = null);

		IDisposable AddButtonToDocumentsScreen(string caption, RemotableAction<(IDocument document, IViewManager viewManager)> callback, string? iconGeometry = null);

		(Guid buttonId, IDisposable disposable) AddButtonToPaymentScreen(string caption, bool isChecked, bool isEnabled, RemotableAction<(IOrder order, IOperationService context, IViewManager viewManager, (Guid paymentId, string caption, bool isChecked, string iconGeometry) toggleButton)> callback, string? iconGeometry = null);

		IDisposable AddButtonToWindowsServiceMenu(string caption, RemotableAction<IViewManager> callback);

		(Guid buttonId, IDisposable disposable) AddButtonToDeliveriesScreen(string caption, bool isChecked, bool isEnabled, RemotableAction<(IViewManager viewManager, (Guid paymentId, string caption, bool isChecked, string iconGeometry) toggleButton)> callback, string? iconGeometry = null);

		/// <summary>
		/// Takes the buttonId returned with the disposable by AddButtonToDeliveriesScreen. Every
		/// other parameter is optional and null by default, so a caller passes only the fields it
		/// is changing.
		/// </summary>
		void UpdateDeliveriesScreenButtonState(Guid buttonId, string? caption = null, bool? isChecked = null, bool? isEnabled = null, string? iconGeometry = null);

		/// <summary>
		/// Updates a button created by AddButtonToPaymentScreen, addressed by the buttonId from
		/// that call's returned tuple.
		/// </summary>
		void UpdatePaymentScreenButtonState(Guid buttonId, string? caption = null, bool? isChecked = null, bool? isEnabled = null, string? iconGeometry = null);

		(Guid buttonId, IDisposable disposable) AddButtonToDeliveryOrderEditScreen(string caption, bool isChecked, bool isEnabled, RemotableAction<(IDeliveryOrder deliveryOrder, IOperationService context, IViewManager viewManager, (Guid paymentId, string caption, bool isChecked, string iconGeometry) toggleButton)> callback, string? iconGeometry = null);

		/// <summary>
		/// Updates a button created by AddButtonToDeliveryOrderEditScreen, again addressed by the
		/// buttonId from that call's returned tuple.
		/// </summary>
		void UpdateDeliveryOrderEditScreenButtonState(Guid buttonId, string? caption = null, bool? isChecked = null, bool? isEnabled = null, string? iconGeometry = null);

		/// <summary>
		/// rank is a byte defaulting to 255 and widthRate a double defaulting to 1; disposing the
		/// returned handle is the only removal path declared.
		/// </summary>
		IDisposable AddStatusBarInfo(string text, bool isError = false, byte rank = 255, double widthRate = 1);

		/// <summary>
		/// The registered callback maps an order to a decimal.
		/// </summary>
		IDisposable RegisterCustomRoundingHandler(RemotableFunc<IOrder, decimal> callback);

		/// <summary>
		/// The before and after handlers share one shape: given a cash register id and a Document,
		/// they return a Document.
		/// </summary>
		IDisposable RegisterBeforeFormatDocumentHandler(RemotableFunc<(Guid cashRegisterId, Document document), Document> callback);

		IDisposable RegisterAfterFormatDocumentHandler(RemotableFunc<(Guid cashRegisterId, Document document), Document> callback);

		/// <summary>
		/// Each entry pairs a mark string with an optional volume; the section may be null.
		/// </summary>
		void AddEgaisMarkEventForCocktailsVolume(IReadOnlyCollection<(string egaisMark, int? volume)> egaisUnsealProductData, string fsRarId, DateTime chequeDate, IUser user, IRestaurantSection? section);

		IReadOnlyCollection<AlcoholMarkingProduct> GetAlcoholMarkingPluginNomenclature();

		/// <summary>
		/// Returns null when no product matches the barcode; deleted products are left out unless
		/// includeDeleted is true.
		/// </summary>
		IProduct? GetProductByBarcode(string barcode, bool includeDeleted = false);

		/// <summary>
		/// Ride operations address a ride by Guid. TryGetRideByDeliveryOrderId finds a ride from
		/// its delivery order and returns null when there is none.
		/// </summary>
		void ChangeRideExternalCourier(Guid rideId, string? courierName, string? courierPhone, string? courierComment, ICredentials credentials);

		void ChangeRideStatus(Guid rideId, RideStatus newStatus, string? statusDetails, ICredentials credentials);

		void ChangeRideExternalId(Guid rideId, string externalId);

		Ride? TryGetRideByDeliveryOrderId(Guid orderId);

		IWaiterTeam? TryGetWaiterTeamForUser(IUser user);

		/// <summary>
		/// The callback receives the order, an optional item id, the split mode, payment details
		/// and the current VAT invoice items, and returns the item collection to use.
		/// </summary>
		IDisposable RegisterBuildEInvoiceOrderItemsHandler(RemotableFunc<(IOrder order, Guid? orderItemId, PaymentSplitMode paymentSplitMode, IReadOnlyCollection<(Guid? paymentId, decimal sum, bool isProcessed)> paymentsInfo, IReadOnlyCollection<VatInvoiceOrderItem> orderItems), IReadOnlyCollection<VatInvoiceOrderItem>> callback);

		/// <summary>
		/// Custom data is a string-to-string store with add-or-update, remove (which reports
		/// success as a bool), nullable get, clear and get-all operations.
		/// </summary>
		void AddOrUpdateCustomData(string key, string value);

		bool TryRemoveCustomData(string key);

		string? TryGetCustomData(string key);

		void ClearCustomData();

		IDictionary<string, string> GetAllCustomData();

		IReadOnlyList<IRestaurantSection> GetHostTerminalRestaurantSections();
		
		/// <summary>
		/// date is nullable and defaults to null; the per-order variant takes the order instead of
		/// a date.
		/// </summary>
		Dictionary<IAdditionalCurrency, decimal> GetCurrencyRates(DateTime? date = null);

		Dictionary<IAdditionalCurrency, decimal> GetCurrencyRatesForOrder(IOrder order);

		/// <summary>
		/// Cash register operations take the register and credentials. Several of them return
		/// result types such as PostResult rather than void.
		/// </summary>
		PostResult OpenCashRegisterSession(ICashRegisterInfo cashRegister, ICredentials credentials);

		PostResult DoZReport(ICashRegisterInfo cashRegister, bool printCashRegisterTape, ICredentials credentials);

		void CashRegisterOpenDrawer(ICashRegisterInfo cashRegister, bool ignoreSuspending, ICredentials credentials);

		bool CashRegisterDrawerIsOpened(ICashRegisterInfo cashRegister, ICredentials credentials);

		PostResult GetCashRegisterData(ICashRegisterInfo cashRegister, ICredentials credentials);

		/// <summary>
		/// The caller lists which status fields it wants in statusFields.
		/// </summary>
		CashRegisterStatus GetCashRegisterStatus(ICashRegisterInfo cashRegister, IReadOnlyList<CashRegisterStatusField> statusFields, ICredentials credentials);

		QueryInfoResult GetQueryInfo(ICashRegisterInfo cashRegister, ICredentials credentials);

		DirectIoResult CashRegisterDirectIO(ICashRegisterInfo cashRegister, DirectIoTask task, ICredentials credentials);

		AutosearchDeviceSettingsResult AutosearchSettings(ICashRegisterInfo cashRegister, ICredentials credentials);

		FiscalTagsResult GetDocumentFiscalTags(ICashRegisterInfo cashRegister, GetFiscalTagsTask task, ICredentials credentials);

		ConfigureDeviceSettingsResult ConfigureSettings(ICashRegisterInfo cashRegister, List<DeviceSetting> settings, ICredentials credentials);

		void CashRegisterStart(ICashRegisterInfo cashRegister, ICredentials credentials);

		void CashRegisterStop(ICashRegisterInfo cashRegister, ICredentials credentials);

		CheckFfd12MarkingResult CheckFfd12Marking(ICashRegisterInfo cashRegister, ChequeSale chequeSale, ICredentials credentials);

		IPointOfSale? TryGetPointOfSaleByCookingPlaceType(ICookingPlaceType cookingPlaceType);

		PrinterDriverParameters GetPrinterDriverParameters(IPrintingDeviceInfo? printer);
		
		bool IsConnectedToMainTerminal();

		/// <summary>
		/// Both maps are nullable, so a call can update order-level data, item-level data or both.
		/// </summary>
		void ComplexAddOrUpdateKitchenOrderAndItemsExternalData(IKitchenOrder order, IDictionary<string, ExternalDataItem>? orderExternalData, IDictionary<IKitchenOrderCookingItem, IDictionary<string, ExternalDataItem>>? itemsExternalData);

		void ComplexDeleteKitchenOrderAndItemsExternalData(IKitchenOrder order, HashSet<string>? orderExternalDataKeys, IDictionary<IKitchenOrderCookingItem, HashSet<string>>? itemsExternalDataKeys);

		/// <summary>
		/// The printer may be null. GetCashMemoMarkup returns the same cheque as a Document without
		/// printing it.
		/// </summary>
		void PrintCashMemoCheque(PastOrder pastOrder, IPrintingDeviceInfo? printer, ICredentials credentials);

		Document GetCashMemoMarkup(PastOrder pastOrder, IPrintingDeviceInfo? printingDeviceInfo = null);

		void ResetOrderCounter();

		IReadOnlyList<CardLoyaltyDiscount> GetCardLoyaltyDiscounts(Guid orderId);

		/// <summary>
		/// External data is left out unless includeExternalData is true.
		/// </summary>
		IReadOnlyCollection<IKitchenOrder> GetKitchenOrders(bool includeExternalData = false);

		IKitchenOrder? TryGetKitchenOrderByOrder(IOrder? baseOrder);
		
		/// <summary>
		/// Returns an observable of strings for a named subscription; InvokeExternalNotification
		/// sends data under a name, and GetAllExternalNotificationsNames lists the names.
		/// </summary>
		IObservable<string> GetExternalNotificationSubscription(string subscriptionName);
		
		void InvokeExternalNotification(string subscriptionName, string notificationData);
		
		IReadOnlyList<string> GetAllExternalNotificationsNames();

		/// <summary>
		/// Each product entry carries an id, an optional size code, names and an amount, and the
		/// remaining parameters apply to the whole batch.
		/// </summary>
		void AddEventToProcessProductDatasIntoClosed(IReadOnlyList<(Guid productId, int? sizeCode, string productName, string sizeName, decimal amount)> productDatas, string fsRarId, DateTime date, IUser user, string cashRegisterNumber, string shift, string chequeNumber);

		/// <summary>
		/// currentGroupMode defaults to false.
		/// </summary>
		IReadOnlyList<ITable> GetTables(bool currentGroupMode = false);

		void ExistsEgaisMarkInfo(IReadOnlyCollection<string> exciseStamps, string fsRarId);
		
		bool IsMainCashConnected();
		
		bool IsMainCashPresent();

		/// <summary>
		/// The full-list catalogue getters from here onward take no arguments and return read-only
		/// lists.
		/// </summary>
		IReadOnlyList<IRole> GetRoles();

		IReadOnlyList<IRestaurantSection> GetRestaurantSections();

		IReadOnlyList<ITerminalsGroup> GetTerminalsGroups();

		IReadOnlyList<IOrderType> GetOrderTypes();

		IReadOnlyList<IOrderType> GetDeletedOrderTypes();

		IReadOnlyList<IProductGroup> GetProductGroups();

		IReadOnlyList<IProductCategory> GetProductCategories();

		IReadOnlyList<IProductItemCategory> GetProductItemCategories();

		IReadOnlyList<IProductScale> GetProductScales();

		IReadOnlyList<IMeasuringUnit> GetMeasuringUnits();

		IReadOnlyList<IProductSize> GetProductSizes();

		IReadOnlyList<IProductTag> GetProductTags();

		IReadOnlyList<IProductTagGroup> GetProductTagGroups();

		IReadOnlyList<ICompoundItemTemplate> GetCompoundItemTemplates();

		IReadOnlyList<ICookingPlaceType> GetCookingPlaceTypes();

		IReadOnlyList<IPriceCategory> GetPriceCategories();

		IReadOnlyList<IDiscountType> GetDiscountTypes();

		IReadOnlyList<IDiscountCard> GetDiscountCards();

		IReadOnlyList<IProductStocksList> GetProductStocksLists();

		IReadOnlyList<IDeliveryCancelCause> GetDeliveryCancelCauses();

		IReadOnlyList<IRegion> GetRegions();

		IReadOnlyList<ICity> GetCities();

		IReadOnlyList<IMarketingSource> GetMarketingSources();

		IReadOnlyList<ISurveyItem> GetSurveyItems();

		IReadOnlyList<IPaymentType> GetPaymentTypes();

		IReadOnlyList<ITaxCategory> GetTaxCategories();

		IReadOnlyList<ICashRegisterInfo> GetCashRegisterInfos();

		IReadOnlyList<IPrintingDeviceInfo> GetPrintingDeviceInfos();

		IReadOnlyList<ICafeSession> GetCafeSessions();

		IReadOnlyList<IWaiterTeam> GetWaiterTeams();

		IReadOnlyList<IDocument> GetDocuments();

		/// <summary>
		/// From here each entity type has a pair of lookups: a Try form returning null for an
		/// unknown id, and a plain form whose signature promises a non-null result.
		/// </summary>
		IUser? TryGetUserById(Guid id);

		IUser GetUserById(Guid id);

		IRole? TryGetRoleById(Guid id);

		IRole GetRoleById(Guid id);

		ITable? TryGetTableById(Guid id);

		ITable GetTableById(Guid id);

		IRestaurantSection? TryGetRestaurantSectionById(Guid id);

		IRestaurantSection GetRestaurantSectionById(Guid id);

		ITerminalsGroup? TryGetTerminalsGroupById(Guid id);

		ITerminalsGroup GetTerminalsGroupById(Guid id);

		ITerminal? TryGetTerminalById(Guid id);

		ITerminal GetTerminalById(Guid id);

		IConception? TryGetConceptionById(Guid id);

		IConception GetConceptionById(Guid id);

		IPointOfSale? TryGetPointOfSaleById(Guid id);

		IPointOfSale GetPointOfSaleById(Guid id);

		IOrderType? TryGetOrderTypeById(Guid id);

		IOrderType GetOrderTypeById(Guid id);

		IProduct? TryGetProductById(Guid id);

		IProduct GetProductById(Guid id);

		IProductGroup? TryGetProductGroupById(Guid id);

		IProductGroup GetProductGroupById(Guid id);

		IProductCategory? TryGetProductCategoryById(Guid id);

		IProductCategory GetProductCategoryById(Guid id);

		IProductItemCategory? TryGetProductItemCategoryById(Guid id);

		IProductItemCategory GetProductItemCategoryById(Guid id);

		IProductScale? TryGetProductScaleById(Guid id);

		IProductScale GetProductScaleById(Guid id);

		IMeasuringUnit? TryGetMeasuringUnitById(Guid id);

		IMeasuringUnit GetMeasuringUnitById(Guid id);

		IProductSize? TryGetProductSizeById(Guid id);

		IProductSize GetProductSizeById(Guid id);

		IProductTag? TryGetProductTagById(Guid id);

		IProductTag GetProductTagById(Guid id);

		IProductTagGroup? TryGetProductTagGroupById(Guid id);

		IProductTagGroup GetProductTagGroupById(Guid id);

		ICompoundItemTemplate? TryGetCompoundItemTemplateById(Guid id);

		ICompoundItemTemplate GetCompoundItemTemplateById(Guid id);

		IRemovalType? TryGetRemovalTypeById(Guid id);

		IRemovalType GetRemovalTypeById(Guid id);

		IOrder? TryGetOrderById(Guid id);

		IOrder GetOrderById(Guid id);

		IDeliveryOrder? TryGetDeliveryOrderById(Guid id);

		IDeliveryOrder GetDeliveryOrderById(Guid id);

		ICookingPlaceType? TryGetCookingPlaceTypeById(Guid id);

		ICookingPlaceType GetCookingPlaceTypeById(Guid id);

		IPriceCategory? TryGetPriceCategoryById(Guid id);

		IPriceCategory GetPriceCategoryById(Guid id);

		IDiscountType? TryGetDiscountTypeById(Guid id);

		IDiscountType GetDiscountTypeById(Guid id);

		IDiscountCard? TryGetDiscountCardById(Guid id);

		IDiscountCard GetDiscountCardById(Guid id);

		IKitchenOrder? TryGetKitchenOrderById(Guid id);

		IKitchenOrder GetKitchenOrderById(Guid id);

		IProductStocksList? TryGetProductStocksListById(Guid id);

		IProductStocksList GetProductStocksListById(Guid id);

		IDeliveryCancelCause? TryGetDeliveryCancelCauseById(Guid id);

		IDeliveryCancelCause GetDeliveryCancelCauseById(Guid id);

		IReserve? TryGetReserveById(Guid id);

		IReserve GetReserveById(Guid id);

		IRegion? TryGetRegionById(Guid id);

		IRegion GetRegionById(Guid id);

		ICity? TryGetCityById(Guid id);

		ICity GetCityById(Guid id);

		IStreet? TryGetStreetById(Guid id);

		IStreet GetStreetById(Guid id);

		IClient? TryGetClientById(Guid id);

		IClient GetClientById(Guid id);

		IMarketingSource? TryGetMarketingSourceById(Guid id);

		IMarketingSource GetMarketingSourceById(Guid id);

		ISurveyItem? TryGetSurveyItemById(Guid id);

		ISurveyItem GetSurveyItemById(Guid id);

		IPaymentType? TryGetPaymentTypeById(Guid id);

		IPaymentType GetPaymentTypeById(Guid id);

		ITaxCategory? TryGetTaxCategoryById(Guid id);

		ITaxCategory GetTaxCategoryById(Guid id);

		ICashRegisterInfo? TryGetCashRegisterInfoById(Guid id);

		ICashRegisterInfo GetCashRegisterInfoById(Guid id);

		IPrintingDeviceInfo? TryGetPrintingDeviceInfoById(Guid id);

		IPrintingDeviceInfo GetPrintingDeviceInfoById(Guid id);

		ICafeSession? TryGetCafeSessionById(Guid id);

		ICafeSession GetCafeSessionById(Guid id);

		IWaiterTeam? TryGetWaiterTeamById(Guid id);

		IWaiterTeam GetWaiterTeamById(Guid id);

		IDocument? TryGetDocumentById(Guid id);

		IDocument GetDocumentById(Guid id);

		/// <summary>
		/// Returns null when the section has no schema.
		/// </summary>
		ISectionSchema? TryGetSectionSchemaByRestaurantSection(IRestaurantSection restaurantSection);

		IProductGroup? TryGetParentByProduct(IProduct product);

		/// <summary>
		/// The related-list lookups come in pairs as well; the Try forms declare a nullable list,
		/// while the plain forms declare a non-null one.
		/// </summary>
		IReadOnlyList<IRestaurantSection> GetIncludedInMenuSectionsByProduct(IProduct product);

		IReadOnlyList<IRestaurantSection>? TryGetIncludedInMenuSectionsByProduct(IProduct product);

		IReadOnlyList<IProductSize> GetDisabledSizesByProduct(IProduct product);

		IReadOnlyList<IProductSize>? TryGetDisabledSizesByProduct(IProduct product);

		IReadOnlyList<ITemplatedModifierParams> GetTemplatedModifiersParamsByProduct(IProduct product);

		IReadOnlyList<ITemplatedModifierParams>? TryGetTemplatedModifiersParamsByProduct(IProduct product);

		IProductGroup? TryGetParentByProductGroup(IProductGroup productGroup);

		IReadOnlyList<IProduct> GetChildProductsByProductGroup(IProductGroup productGroup);

		IReadOnlyList<IProduct>? TryGetChildProductsByProductGroup(IProductGroup productGroup);

		IReadOnlyList<IProductGroup> GetChildGroupsByProductGroup(IProductGroup productGroup);

		/// <summary>
		/// Child groups follow the same pattern, so a caller must null-check the result of the Try
		/// form.
		/// </summary>
		IReadOnlyList<IProductGroup>? TryGetChildGroupsByProductGroup(IProductGroup productGroup);
	}
}
