/*
 * Implements IOperationService by passing almost every call, with the same arguments in the same
 * order, to one wrapped IOperationServiceInternal held in svc. The facade adds no caching,
 * validation or state of its own beyond that reference. Members that receive plugin delegates or
 * objects first wrap them in RemotingHelpers types and hand the wrappers to svc. They then return
 * a DisposableSubscription that ends the svc registration and afterwards disposes the wrappers.
 * Callbacks needed only while one call runs sit in a using block and are disposed as soon as svc
 * returns. The generic external-operation members convert typed requests and responses to byte
 * arrays with a BinaryFormatter, and an empty array stands for null on both the calling and the
 * called side.
 */
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Security;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Brarovo.Front.Api
{
    /// <summary>
    /// Marked serializable, so a formatter that honours this attribute writes out the facade's
    /// fields. The only instance field is svc, so the wrapped service reference goes with any
    /// serialized copy.
    /// </summary>
    [Serializable]
    sealed class OperationServiceFacade : IOperationService
    {
        /// <summary>
        /// The one dependency every member below forwards to. It is assigned only in the
        /// constructor, after the null check, and is readonly afterwards, so no forwarding member
        /// has to test it.
        /// </summary>
        [NotNull]
        readonly IOperationServiceInternal svc;

        /// <summary>
        /// The only place in the facade that validates an argument; every other member relies on
        /// svc being set here and leaves its own argument checking to svc.
        /// </summary>
        public OperationServiceFacade([NotNull] IOperationServiceInternal service)
        {
            // Failing here turns a missing dependency into an ArgumentNullException at
            // construction, rather than a NullReferenceException on the first forwarded call.
            if (service == null)
                throw new ArgumentNullException("service");
            svc = service;
        }

        #region IOperationService

        /// <summary>
        /// Adapts a typed handler to the byte-array form that svc registers. For each incoming
        /// request, the bytes are deserialized to TRequest, the handler runs, and its TResponse is
        /// serialized back. The binder and surrogate selector captured here apply to every
        /// invocation. The typed CallExternalOperation applies the same empty-array-means-null rule
        /// on the caller side, so the two ends match only when both resolve the same types.
        /// </summary>
        IDisposable IOperationService.RegisterExternalOperation<TRequest, TResponse>([NotNull] string serviceName, [NotNull] string operationName, [NotNull] Func<ValueTuple<TRequest, string, int, Guid>, TResponse> callback, SerializationBinder binder, ISurrogateSelector surrogateSelector)
        {
            // The lambda has the same (byte[], string, int, Guid) to byte[] shape as the raw
            // overload's callback. svc therefore receives the same kind of registration whether or
            // not the plugin uses typed messages.
            var wrappedCallback = new RemotingHelpers.RemotableFunc<(byte[], string, int, Guid), byte[]>(args => {
                // A new formatter is built on every invocation from the captured surrogateSelector
                // and binder. The CrossProcess streaming context tells surrogates and
                // ISerializable types that the data comes from a different process.
                var formatter = new BinaryFormatter(surrogateSelector, new StreamingContext(StreamingContextStates.CrossProcess))
                {
                    Binder = binder
                };
                // Stays default(TRequest) when the request bytes are empty, so the handler then
                // receives null for a reference type or zero for a numeric type.
                TRequest arg = default(TRequest);
                // An empty array encodes a null request: the typed CallExternalOperation sends
                // Array.Empty<byte>() when its request is null. For example, a call with request =
                // null arrives here as arg = null and never reaches Deserialize, which could not
                // read an empty stream.
                if (args.Item1.Length != 0)
                {
                    // The stream reads the received array directly and is disposed as soon as the
                    // one object has been read.
                    using (var stream = new MemoryStream(args.Item1))
                    {
                        // The cast throws InvalidCastException when the payload is not a TRequest.
                        // Nothing here catches that exception or a deserialization failure, so
                        // either one leaves the wrapped callback.
                        arg = (TRequest)formatter.Deserialize(stream);
                    }
                }
                // Login, plugin module id and terminal id from the raw tuple are passed through
                // unchanged beside the deserialized request, so a typed handler sees the same
                // context as a raw one.
                var response = callback((arg, args.Item2, args.Item3, args.Item4));
                // A null response goes back as an empty array, which the typed caller turns into
                // default(TResponse). A non-nullable value-type response never equals null, so it
                // is always serialized, even when it is zero.
                if (response == null)
                    return Array.Empty<byte>();
                using (var stream = new MemoryStream())
                {
                    formatter.Serialize(stream, response);
                    // ToArray returns a new array sized to the bytes actually written, so the
                    // reply carries no unused buffer capacity.
                    return stream.ToArray();
                }
            });
            // Disposing the returned object first disposes the svc registration and then the
            // wrapper, in that order.
            return new DisposableSubscription(svc.RegisterExternalOperation(serviceName, operationName, wrappedCallback), wrappedCallback);
        }

        /// <summary>
        /// Typed counterpart of the raw CallExternalOperation: it serializes the request, calls svc
        /// with the bytes and deserializes the reply, with an empty array standing for null in both
        /// directions. [CanBeNull] covers the default(TResponse) returned for an empty reply.
        /// </summary>
        [CanBeNull]
        TResponse IOperationService.CallExternalOperation<TRequest, TResponse>(int pluginModuleId, [NotNull] string serviceName, [NotNull] string operationName, [CanBeNull] TRequest request, ITerminal terminal, SerializationBinder binder, ISurrogateSelector surrogateSelector)
        {
            // Built once per call from the caller's binder and surrogate selector, and used for
            // both the request and the reply, so the same binding rules apply in each direction.
            var formatter = new BinaryFormatter(surrogateSelector, new StreamingContext(StreamingContextStates.CrossProcess))
            {
                Binder = binder
            };
            // Starts empty so that a null request is sent as zero bytes. The typed handler in
            // RegisterExternalOperation maps that form back to default(TRequest).
            var rawRequest = Array.Empty<byte>();
            // For a non-nullable value type this test is always true, so such a request is always
            // serialized, even when it equals its default.
            if (request != null)
            {
                using (var stream = new MemoryStream())
                {
                    formatter.Serialize(stream, request);
                    rawRequest = stream.ToArray();
                }
            }
            // All five arguments reach svc unchanged; the facade does not look up or check the
            // module, names or terminal itself.
            var rawResponse = svc.CallExternalOperation(pluginModuleId, serviceName, operationName, rawRequest, terminal);
            // An empty reply is what a typed handler sends for a null result, so it maps to
            // default(TResponse). For example, a handler returning null gives null for a string
            // response and 0 for an int response.
            if (rawResponse.Length == 0)
                return default(TResponse);
            using (var stream = new MemoryStream(rawResponse))
            {
                // The cast throws InvalidCastException when the reply deserializes to a type other
                // than TResponse.
                return (TResponse) formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// Value-returning form of the Action overload: the lambda stores the result of
        /// continuousOperation in a captured local, and that local is read once the Action overload
        /// returns. Because these members are explicit interface implementations, the code casts
        /// this to IOperationService to reach that overload.
        /// </summary>
        T IOperationService.ExecuteContinuousOperation<T>([NotNull] Func<IOperationService, T> continuousOperation)
        {
            // Remains default(T) if svc never invokes the callback. If svc invokes it more than
            // once, the last assignment wins.
            T result = default(T);
            ((IOperationService)this).ExecuteContinuousOperation(operations => { result = continuousOperation(operations); });
            // Only callback runs that finish before the Action overload returns show up here,
            // because that overload disposes its wrapper at the end of the call.
            return result;
        }

        #endregion

        ICredentials IOperationService.GetDefaultCredentials()
        {
            // Forwarded directly. Nothing is cached in the facade, so every call reaches svc.
            return svc.GetDefaultCredentials();
        }

        ICredentials IOperationService.AuthenticateByPin([NotNull] string pin)
        {
            // The PIN goes to svc untouched. Despite [NotNull], no null, length or trimming check
            // happens here.
            return svc.AuthenticateByPin(pin);
        }

        ICredentials IOperationService.AuthenticateByUser([NotNull] IUser user, Guid clientId)
        {
            // Both the user and clientId go straight to svc; the facade does not verify that the
            // user exists.
            return svc.AuthenticateByUser(user, clientId);
        }

        IUser IOperationService.GetUser([NotNull] ICredentials credentials)
        {
            // Credentials are passed as received; resolving them to a user is entirely up to svc.
            return svc.GetUser(credentials);
        }

        IReadOnlyList<IUser> IOperationService.GetUsers(bool fromAllDepartments)
        {
            // The flag is forwarded unchanged, and the returned list is not filtered or copied
            // here.
            return svc.GetUsers(fromAllDepartments);
        }

        Data.Users.UserFullName IOperationService.GetUserFullName(IUser user)
        {
            // Unlike GetUser, the user parameter carries no [NotNull] here; any null handling lies
            // in svc.
            return svc.GetUserFullName(user);
        }

        /// <summary>
        /// Получить список счетов, открытых в системе
        /// </summary>
        /// <returns>Список счетов</returns>
        IReadOnlyList<IOrder> IOperationService.GetOrders(bool includeDeleted, bool excludeDeliveryOrders)
        {
            // Both flags are bool and are forwarded in declaration order. Swapping them at a call
            // site would still compile, so argument order matters.
            return svc.GetOrders(includeDeleted, excludeDeliveryOrders);
        }

        /// <summary>
        /// Получить список заказов на доставку, открытых в системе
        /// </summary>
        /// <returns>Список заказов на доставку</returns>
        IReadOnlyList<IDeliveryOrder> IOperationService.GetDeliveryOrders(bool includeDeleted)
        {
            // Only includeDeleted is passed; this member has no delivery-exclusion flag like
            // GetOrders.
            return svc.GetDeliveryOrders(includeDeleted);
        }

        IReadOnlyList<Data.Brd.IReserve> IOperationService.GetReserves()
        {
            // A parameterless forward whose result is returned as svc produced it.
            return svc.GetReserves();
        }

        Data.Common.ChangedEntities<IOrder> IOperationService.GetChangedOrders(int revisionFrom, bool excludeDeliveryOrders)
        {
            // revisionFrom is passed unchanged. The facade does no range check, so svc alone
            // decides what a negative or future revision yields.
            return svc.GetChangedOrders(revisionFrom, excludeDeliveryOrders);
        }

        Data.Common.ChangedEntities<IDeliveryOrder> IOperationService.GetChangedDeliveryOrders(int revisionFrom)
        {
            // Same revision pass-through as GetChangedOrders, minus the delivery flag.
            return svc.GetChangedDeliveryOrders(revisionFrom);
        }

        Data.Common.ChangedEntities<Data.Kitchen.IKitchenOrder> IOperationService.GetChangedKitchenOrders(int revisionFrom)
        {
            // Kitchen-order changes use the same revisionFrom pass-through as the other change
            // queries.
            return svc.GetChangedKitchenOrders(revisionFrom);
        }

        Data.Common.ChangedEntities<Data.Brd.IReserve> IOperationService.GetChangedReserves(int revisionFrom)
        {
            // Reserve changes: revisionFrom reaches svc as given.
            return svc.GetChangedReserves(revisionFrom);
        }

        bool IOperationService.IsActiveForDeliveries([NotNull] Data.Orders.IDiscountType discountType)
        {
            // discountType is annotated [NotNull] but not checked here.
            return svc.IsActiveForDeliveries(discountType);
        }

        /// <summary>
        /// Получить текущую уровень нагруженности ТЛО данного плагина
        /// </summary>
        Data.Orders.IDeliveryTerminalWorkload IOperationService.CalculateDeliveryTerminalWorkload()
        {
            // Returns svc's result object directly, without computing anything in the facade.
            return svc.CalculateDeliveryTerminalWorkload();
        }

        Data.Organization.Sections.IRestaurantSection IOperationService.GetDeliverySection()
        {
            return svc.GetDeliverySection();
        }

        bool IOperationService.IsDeliveryActive()
        {
            // A plain boolean query with no state kept in the facade between calls.
            return svc.IsDeliveryActive();
        }

        bool IOperationService.IsOrderHasVatInvoice(Guid orderId)
        {
            // orderId is a Guid value; no check against Guid.Empty happens here.
            return svc.IsOrderHasVatInvoice(orderId);
        }
        
        bool IOperationService.IsDeliveryConfirmationActive()
        {
            // Forwarded boolean query.
            return svc.IsDeliveryConfirmationActive();
        }

        void IOperationService.CancelNewDelivery([NotNull] IDeliveryOrder delivery, [NotNull] Data.Brd.IDeliveryCancelCause cancelCause, [CanBeNull] string cancelComment, [NotNull] ICredentials credentials)
        {
            // cancelComment is the one nullable argument; the other three are annotated [NotNull]
            // and passed unchanged.
            svc.CancelNewDelivery(delivery, cancelCause, cancelComment, credentials);
        }

        /// <summary>
        /// Подготавливает заказ к отправке
        /// </summary>
        void IOperationService.PrepareDeliveryForSending([NotNull] IDeliveryOrder delivery, [NotNull] ICredentials credentials, bool throwOnChanges)
        {
            // throwOnChanges is passed through, so any exception it enables comes from svc and
            // propagates out of this member.
            svc.PrepareDeliveryForSending(delivery, credentials, throwOnChanges);
        }

        void IOperationService.SendDelivery([NotNull] IDeliveryOrder delivery, [NotNull] ICredentials credentials)
        {
            // Delivery and credentials go to svc in the same order as declared.
            svc.SendDelivery(delivery, credentials);
        }

        void IOperationService.CancelSend([NotNull] IDeliveryOrder delivery, [NotNull] ICredentials credentials)
        {
            // Forwarded; the facade does not check the delivery's state before calling svc.
            svc.CancelSend(delivery, credentials);
        }

        void IOperationService.PrintDeliveryBill([NotNull] IDeliveryOrder delivery, [NotNull] ICredentials credentials)
        {
            // Printing is done by svc; the facade only passes the delivery and credentials.
            svc.PrintDeliveryBill(delivery, credentials);
        }

        void IOperationService.ChangeDeliveryOpinion(Guid DeliveryId, string OpinionComment, IDictionary<Guid, int> Marks)
        {
            // The id, comment and marks dictionary go to svc as received; none of them is
            // annotated or checked here.
            svc.ChangeDeliveryOpinion(DeliveryId, OpinionComment, Marks);
        }

        /// <summary>
        /// Получить идентификатор рабочей станции, на которой запущен сервер
        /// </summary>
        /// <returns>Идентификатор рабочей станции</returns>
        Guid IOperationService.GetHostAgentId()
        {
            // Returns svc's Guid unchanged.
            return svc.GetHostAgentId();
        }

        /// <summary>
        /// Получить идентификатор базы данных, к которой подключен данный клиент
        /// </summary>
        /// <returns>Идентификатор базы</returns>
        Guid IOperationService.GetHostDatabaseId()
        {
            // Same pass-through as GetHostAgentId.
            return svc.GetHostDatabaseId();
        }

        Data.Organization.ITerminal IOperationService.GetHostTerminal()
        {
            // Returns the terminal object svc provides.
            return svc.GetHostTerminal();
        }

        IReadOnlyList<Data.Organization.ITerminal> IOperationService.GetTerminals()
        {
            // The list is returned as svc built it.
            return svc.GetTerminals();
        }

        Data.Organization.IHostTerminalSettings IOperationService.GetHostTerminalSettings()
        {
            // Forwarded settings query.
            return svc.GetHostTerminalSettings();
        }

        IReadOnlyList<Data.Organization.IPointOfSale> IOperationService.GetHostTerminalPointsOfSale()
        {
            return svc.GetHostTerminalPointsOfSale();
        }

        Data.Organization.ITerminalsGroup IOperationService.GetHostTerminalsGroup()
        {
            // Returns the group object used as the argument of the three GetTerminalsGroup members
            // that follow.
            return svc.GetHostTerminalsGroup();
        }

        IReadOnlyList<Data.Organization.IPointOfSale> IOperationService.GetTerminalsGroupPointsOfSale([NotNull] Data.Organization.ITerminalsGroup terminalsGroup)
        {
            // The group argument is passed unchanged; the same applies to the sections and
            // terminals queries below.
            return svc.GetTerminalsGroupPointsOfSale(terminalsGroup);
        }

        IReadOnlyList<Data.Organization.Sections.IRestaurantSection> IOperationService.GetTerminalsGroupRestaurantSections([NotNull] Data.Organization.ITerminalsGroup terminalsGroup)
        {
            return svc.GetTerminalsGroupRestaurantSections(terminalsGroup);
        }

        IReadOnlyList<Data.Organization.ITerminal> IOperationService.GetTerminalsGroupTerminals([NotNull] Data.Organization.ITerminalsGroup terminalsGroup)
        {
            return svc.GetTerminalsGroupTerminals(terminalsGroup);
        }

        string IOperationService.TryGetTerminalAddress([NotNull] Data.Organization.ITerminal terminal)
        {
            // Result may be whatever svc returns for a terminal without an address; the facade
            // adds no fallback.
            return svc.TryGetTerminalAddress(terminal);
        }

        Data.Organization.IRestaurant IOperationService.GetHostRestaurant()
        {
            return svc.GetHostRestaurant();
        }

        Data.Organization.IDeliverySettings IOperationService.GetHostDeliverySettings()
        {
            // Forwarded settings query.
            return svc.GetHostDeliverySettings();
        }

        Data.Orders.IFrontDeliverySettings IOperationService.GetFrontDeliverySettings()
        {
            return svc.GetFrontDeliverySettings();
        }

        string IOperationService.TryGetOrderExternalDataByKey([NotNull] IOrder order, [NotNull] string key)
        {
            // Order and key go to svc unchanged; no key normalisation happens here.
            return svc.TryGetOrderExternalDataByKey(order, key);
        }

        IReadOnlyDictionary<string, string> IOperationService.GetOrderAllExternalData(
            [NotNull] IOrder order, bool publicDataOnly)
        {
            // publicDataOnly is forwarded, so any filtering of the dictionary happens in svc.
            return svc.GetOrderAllExternalData(order, publicDataOnly);
        }

        IReadOnlyList<Data.Orders.IRemovalType> IOperationService.GetActiveRemovalTypes()
        {
            // Forwarded list query.
            return svc.GetActiveRemovalTypes();
        }
        
        IReadOnlyList<Data.Payments.IDonationType> IOperationService.GetDonationTypesCompatibleWith([NotNull] IOrder order)
        {
            // The order is passed as is for svc to match donation types against.
            return svc.GetDonationTypesCompatibleWith(order);
        }

        #region Products

        IReadOnlyList<Data.Assortment.IProduct> IOperationService.GetActiveProducts()
        {
            // Forwarded product list.
            return svc.GetActiveProducts();
        }

        IReadOnlyList<Data.Assortment.IProduct> IOperationService.GetAllProducts()
        {
            // Differs from GetActiveProducts only in the svc member it calls.
            return svc.GetAllProducts();
        }

        /// <summary>
        /// Получить список основных модификаторов блюда (возвращает основные модификаторы для данного ценового уровня)
        /// </summary>
        /// <param name="product">Блюдо</param>
        /// <param name="priceCategory">Ценовой уровень</param>
        /// <returns>Список модификаторов</returns>
        IReadOnlyList<Data.Assortment.ISimpleModifier> IOperationService.GetSimpleModifiers([NotNull] Data.Assortment.IProduct product, [CanBeNull] Data.Orders.IPriceCategory priceCategory)
        {
            // priceCategory may be null per [CanBeNull] and is passed to svc as null in that case.
            return svc.GetSimpleModifiers(product, priceCategory);
        }

        /// <summary>
        /// Получить список групповых модификаторов
        /// (возвращает групповые модификаторы для данного ценового уровня)
        /// </summary>
        /// <param name="product">Блюдо</param>
        /// <param name="priceCategory">Ценовой уровень</param>
        /// <returns>Список модификаторов</returns>
        IReadOnlyList<Data.Assortment.IGroupModifier> IOperationService.GetGroupModifiers([NotNull] Data.Assortment.IProduct product, [CanBeNull] Data.Orders.IPriceCategory priceCategory)
        {
            // Same argument pattern as GetSimpleModifiers, routed to the group-modifier svc
            // member.
            return svc.GetGroupModifiers(product, priceCategory);
        }

        /// <summary>
        /// Получить список основных модификаторов блюда,
        /// доступных для всех элементов комбо-типа
        /// </summary>
        /// <param name="compoundItemTemplate">Шаблон составного блюда</param>
        /// <param name="priceCategory">Ценовой уровень</param>
        /// <returns>Список модификаторов</returns>
        IReadOnlyList<Data.Assortment.ISimpleModifier> IOperationService.GetCommonSimpleModifiers([NotNull] Data.Assortment.ICompoundItemTemplate compoundItemTemplate, [CanBeNull] Data.Orders.IPriceCategory priceCategory)
        {
            // The template and optional price category are forwarded unchanged.
            return svc.GetCommonSimpleModifiers(compoundItemTemplate, priceCategory);
        }

        /// <summary>
        /// Получить список групповых модификаторов блюда,
        /// доступных для всех элементов комбо-типа
        /// </summary>
        /// <param name="compoundItemTemplate">Шаблон составного блюда</param>
        /// <param name="priceCategory">Ценовой уровень</param>
        /// <returns>Список модификаторов</returns>
        IReadOnlyList<Data.Assortment.IGroupModifier> IOperationService.GetCommonGroupModifiers([NotNull] Data.Assortment.ICompoundItemTemplate compoundItemTemplate, [CanBeNull] Data.Orders.IPriceCategory priceCategory)
        {
            return svc.GetCommonGroupModifiers(compoundItemTemplate, priceCategory);
        }

        /// <summary>
        /// Получить список основных модификаторов блюда,
        /// которые можно раскладывать по элементам комбо-типа
        /// </summary>
        /// <param name="compoundItemTemplate">Шаблон составного блюда</param>
        /// <param name="priceCategory">Ценовой уровень</param>
        /// <returns>Список модификаторов</returns>
        IReadOnlyList<Data.Assortment.ISimpleModifier> IOperationService.GetSplittableSimpleModifiers([NotNull] Data.Assortment.ICompoundItemTemplate compoundItemTemplate, [CanBeNull] Data.Orders.IPriceCategory priceCategory)
        {
            // Forwarded like the other compound-template modifier queries.
            return svc.GetSplittableSimpleModifiers(compoundItemTemplate, priceCategory);
        }

        /// <summary>
        /// Получить список групповых модификаторов блюда,
        /// которые можно раскладывать по элементам комбо-типа
        /// </summary>
        /// <param name="compoundItemTemplate">Шаблон составного блюда</param>
        /// <param name="priceCategory">Ценовой уровень</param>
        /// <returns>Список модификаторов</returns>
        IReadOnlyList<Data.Assortment.IGroupModifier> IOperationService.GetSplittableGroupModifiers([NotNull] Data.Assortment.ICompoundItemTemplate compoundItemTemplate, [CanBeNull] Data.Orders.IPriceCategory priceCategory)
        {
            return svc.GetSplittableGroupModifiers(compoundItemTemplate, priceCategory);
        }
        
        Data.DataTransferObjects.HierarchicalMenu IOperationService.GetHierarchicalMenu()
        {
            // Returns svc's menu object without transformation.
            return svc.GetHierarchicalMenu();
        }

        /// <summary>
        /// Метод, возвращающий все быстрые страницы на данный день недели по ресторанной секции.
        /// </summary>
        IReadOnlyList<Data.Assortment.IQuickMenuPage> IOperationService.GetQuickMenu([NotNull] Data.Organization.Sections.IRestaurantSection restaurantSection, DayOfWeek dayOfWeek)
        {
            // dayOfWeek is a System.DayOfWeek value passed straight through, for example
            // DayOfWeek.Monday.
            return svc.GetQuickMenu(restaurantSection, dayOfWeek);
        }

        /// <summary>
        /// Получить изображение из карты меню в кассовом приложении. 
        /// Метод получает изображение блюда из карты меню, в файловом хранилище кассового приложения.
        /// </summary>
        /// <param name="product">Блюдо.</param>
        /// <returns>Массив байтов, содержащий изображение.</returns>
        byte[] IOperationService.TryGetProductMenuImage([NotNull] Data.Assortment.IProduct product)
        {
            // The byte array from svc is returned as is; the facade does not decode or check it.
            return svc.TryGetProductMenuImage(product);
        }

        /// <summary>
        /// Получить изображение из карты меню в кассовом приложении. 
        /// Метод получает изображение группы из карты меню, в файловом хранилище кассового приложения.
        /// </summary>
        /// <param name="productGroup">Группа.</param>
        /// <returns>Массив байтов, содержащий изображение.</returns>
        byte[] IOperationService.TryGetProductGroupMenuImage([NotNull] Data.Assortment.IProductGroup productGroup)
        {
            // Same as the product image query, for a group.
            return svc.TryGetProductGroupMenuImage(productGroup);
        }

        #endregion

        Dictionary<Data.Assortment.ProductAndSize, (decimal, DateTime?)> IOperationService.GetStopListProductsRemainingAmounts()
        {
            // Returns svc's dictionary directly. Each value pairs a decimal with a nullable
            // DateTime, as the tuple type states.
            return svc.GetStopListProductsRemainingAmounts();
        }

        void IOperationService.ClearStopList([NotNull] ICredentials credentials)
        {
            // Forwarded with the caller's credentials only.
            svc.ClearStopList(credentials);
        }

        void IOperationService.RemoveProductFromStopList([NotNull] Data.Assortment.IProduct product, [CanBeNull] Data.Assortment.IProductSize productSize, [NotNull] ICredentials credentials)
        {
            // productSize may be null and is forwarded as null.
            svc.RemoveProductFromStopList(product, productSize, credentials);
        }

        void IOperationService.RemoveProductsFromStopList([NotNull] IReadOnlyList<(Data.Assortment.IProduct product, Data.Assortment.IProductSize productSize)> productsWithSizes, [NotNull] ICredentials credentials)
        {
            // The list of pairs is passed whole; the facade does not split it into single-item
            // calls.
            svc.RemoveProductsFromStopList(productsWithSizes, credentials);
        }

        void IOperationService.SetStopListProductRemainingAmount([NotNull] Data.Assortment.IProduct product, [CanBeNull] Data.Assortment.IProductSize productSize, decimal amount, [NotNull] ICredentials credentials)
        {
            // amount is not range-checked here, so zero or negative values reach svc as given.
            svc.SetStopListProductRemainingAmount(product, productSize, amount, credentials);
        }

        void IOperationService.SetStopListProductsRemainingAmounts([NotNull] IReadOnlyList<(Data.Assortment.IProduct product, Data.Assortment.IProductSize productSize, decimal amount)> stopListItems, [NotNull] ICredentials credentials)
        {
            // Batch form of SetStopListProductRemainingAmount, passed as one list.
            svc.SetStopListProductsRemainingAmounts(stopListItems, credentials);
        }

        void IOperationService.AddProductToStopList([NotNull] Data.Assortment.IProduct product, [CanBeNull] Data.Assortment.IProductSize productSize, [NotNull] ICredentials credentials)
        {
            // productSize is nullable here too.
            svc.AddProductToStopList(product, productSize, credentials);
        }

        void IOperationService.AddProductsToStopList([NotNull] IReadOnlyList<(Data.Assortment.IProduct product, Data.Assortment.IProductSize productSize)> stopListItems, [NotNull] ICredentials credentials)
        {
            // Batch add, forwarded as one list.
            svc.AddProductsToStopList(stopListItems, credentials);
        }

        bool IOperationService.IsStopListProductSellingRestricted([NotNull] Data.Assortment.IProduct product, [CanBeNull] Data.Assortment.IProductSize productSize)
        {
            // Returns svc's answer for the given product and optional size.
            return svc.IsStopListProductSellingRestricted(product, productSize);
        }

        decimal IOperationService.GetPrice(Data.Assortment.IProduct product, [CanBeNull] Data.Assortment.IProductSize productSize, [CanBeNull] Data.Orders.IPriceCategory priceCategory, DateTime pricingTime)
        {
            // pricingTime is passed as given; the facade does not substitute the current time.
            return svc.GetPrice(product, productSize, priceCategory, pricingTime);
        }

        bool IOperationService.GetIncludedInMenu(Data.Assortment.IProduct product, [CanBeNull] Data.Assortment.IProductSize productSize, [NotNull] Data.Organization.Sections.IRestaurantSection restaurantSection, [CanBeNull] Data.Orders.IPriceCategory priceCategory, DateTime pricingTime)
        {
            // All five arguments go to svc in order; only productSize and priceCategory are marked
            // nullable.
            return svc.GetIncludedInMenu(product, productSize, restaurantSection, priceCategory, pricingTime);
        }

        IReadOnlyList<Data.Brd.IStreet> IOperationService.GetAllStreets()
        {
            return svc.GetAllStreets();
        }

        IReadOnlyList<Data.Brd.IStreet> IOperationService.GetActiveStreets()
        {
            return svc.GetActiveStreets();
        }

        IReadOnlyList<Data.Brd.IStreet> IOperationService.SearchStreets([NotNull] string query, Data.Search.SearchType searchType, Data.Search.StreetFields fields, [CanBeNull] IReadOnlyList<Data.Brd.ICity> cities)
        {
            // cities may be null and is passed through; the search itself runs in svc.
            return svc.SearchStreets(query, searchType, fields, cities);
        }

        IReadOnlyList<Data.Brd.IClient> IOperationService.SearchClients([NotNull] string query, [NotNull] ICredentials credentials, Data.Search.SearchType searchType, Data.Search.ClientFields fields)
        {
            // query and credentials precede the two search options; all four are passed in that
            // order.
            return svc.SearchClients(query, credentials, searchType, fields);
        }

        IReadOnlyList<Data.Assortment.IProductSize> IOperationService.GetProductScaleSizes([NotNull] Data.Assortment.IProductScale productScale)
        {
            return svc.GetProductScaleSizes(productScale);
        }

        IReadOnlyList<IDeliveryOrder> IOperationService.GetRelatedDeliveryOrders([NotNull] IDeliveryOrder delivery)
        {
            return svc.GetRelatedDeliveryOrders(delivery);
        }

        Editors.ISubmittedEntities IOperationService.SubmitChanges([NotNull] Editors.IEditSession editSession, [NotNull] ICredentials credentials)
        {
            // The edit session's changes are submitted by svc; the facade returns its result
            // object directly.
            return svc.SubmitChanges(editSession, credentials);
        }

        Editors.IEditSession IOperationService.CreateEditSession()
        {
            // Returns a fresh session from svc; the facade does not track sessions it hands out.
            return svc.CreateEditSession();
        }

        void IOperationService.AddErrorMessage([NotNull] string message, [NotNull] string sender, TimeSpan? timeout)
        {
            // timeout is nullable and forwarded as null when omitted by the caller.
            svc.AddErrorMessage(message, sender, timeout);
        }

        void IOperationService.AddWarningMessage([NotNull] string message, [NotNull] string sender, TimeSpan? timeout)
        {
            svc.AddWarningMessage(message, sender, timeout);
        }

        void IOperationService.AddNotificationMessage([NotNull] string message, [NotNull] string sender, TimeSpan? timeout)
        {
            svc.AddNotificationMessage(message, sender, timeout);
        }

        void IOperationService.PrintOrderItems([NotNull] IOrder order, [NotNull] IReadOnlyList<Data.Orders.IOrderCookingItem> orderItems, [NotNull] ICredentials credentials)
        {
            // The order and item list go to svc unchanged.
            svc.PrintOrderItems(order, orderItems, credentials);
        }

        void IOperationService.PrintBillCheque([NotNull] IOrder order, [NotNull] ICredentials credentials, Data.Print.PrinterSelectionMode printerSelectionMode)
        {
            // printerSelectionMode is forwarded with the order and credentials.
            svc.PrintBillCheque(order, credentials, printerSelectionMode);
        }

        string IOperationService.BillOrder([NotNull] IOrder order, int tapeWidth, [NotNull] ICredentials credentials)
        {
            // tapeWidth is not range-checked here.
            return svc.BillOrder(order, tapeWidth, credentials);
        }

        void IOperationService.CancelBill([NotNull] IOrder order, [NotNull] ICredentials credentials)
        {
            svc.CancelBill(order, credentials);
        }

        void IOperationService.StartCourseCooking([NotNull] IOrder order, Data.Orders.OrderItemCourse course, [NotNull] ICredentials credentials)
        {
            // course is passed by value with the order and credentials.
            svc.StartCourseCooking(order, course, credentials);
        }

        void IOperationService.StartProductsCooking([NotNull] IOrder order,
            [NotNull] IReadOnlyList<Data.Orders.IOrderCookingItem> products, [NotNull] ICredentials credentials)
        {
            svc.StartProductsCooking(order, products, credentials);
        }

        void IOperationService.PrintBanquet([NotNull] Data.Brd.IReserve banquet, [NotNull] ICredentials credentials)
        {
            // Banquet reserve and credentials are forwarded.
            svc.PrintBanquet(banquet, credentials);
        }

        void IOperationService.PrintTableReservedCheque([NotNull] Data.Brd.IReserve reserve, [NotNull] ICredentials credentials)
        {
            svc.PrintTableReservedCheque(reserve, credentials);
        }

        void IOperationService.PayOrderAndPayOutOnUser(
            [NotNull] IOrder order,
            bool isPaymentLocal,
            [NotNull] Data.Payments.IPaymentType paymentType,
            decimal sum,
            [NotNull] ICredentials credentials,
            [CanBeNull] Data.Payments.ChequeAdditionalInfo chequeAdditionalInfo)
        {
            // sum is passed as received, with no sign or rounding check in the facade.
            svc.PayOrderAndPayOutOnUser(order, isPaymentLocal, paymentType, sum, credentials, chequeAdditionalInfo );
        }

        void IOperationService.PayOrder(
            [NotNull] IOrder order,
            bool isPaymentLocal,
            [NotNull] ICredentials credentials,
            [CanBeNull] Data.Payments.ChequeAdditionalInfo chequeAdditionalInfo)
        {
            // isPaymentLocal and chequeAdditionalInfo reach svc unchanged.
            svc.PayOrder(order, isPaymentLocal, credentials, chequeAdditionalInfo);
        }

        void IOperationService.PrintFiscalChequeBeforePaymentOrder(
            [NotNull] IOrder order,
            bool doLocal,
            [NotNull] ICredentials credentials,
            [CanBeNull] Data.Payments.ChequeAdditionalInfo chequeAdditionalInfo)
        {
            // doLocal is forwarded in the same position as isPaymentLocal in PayOrder.
            svc.PrintFiscalChequeBeforePaymentOrder(order, doLocal, credentials, chequeAdditionalInfo);
        }

        IOrder IOperationService.StornoOrder(
            [NotNull] IOrder order,
            [NotNull] ICredentials credentials,
            [CanBeNull] Data.Payments.ChequeAdditionalInfo chequeAdditionalInfo)
        {
            // Returns the order object svc produces for the storno.
            return svc.StornoOrder(order, credentials, chequeAdditionalInfo);
        }
        
        IReadOnlyList<IOrder> IOperationService.SplitOrderBetweenCashRegisters([NotNull] IOrder order, [NotNull] ICredentials credentials)
        {
            // Returns svc's list of resulting orders unchanged.
            return svc.SplitOrderBetweenCashRegisters(order, credentials);
        }
        
        Data.DataTransferObjects.CheckSplitResultDto IOperationService.NeedToSplitOrderBeforePayment([NotNull] IOrder order)
        {
            // Forwarded check; its DTO result is returned as is.
            return svc.NeedToSplitOrderBeforePayment(order);
        }

        IReadOnlyList<Data.Payments.IPaymentType> IOperationService.GetPaymentTypesToPayOutOnUser()
        {
            return svc.GetPaymentTypesToPayOutOnUser();
        }

        bool IOperationService.CheckCanEditOrder([NotNull] IOrder order, [NotNull] ICredentials credentials)
        {
            // Returns svc's boolean without caching.
            return svc.CheckCanEditOrder(order, credentials);
        }

        Data.Orders.ProductsSellingRestrictions IOperationService.CheckStopListProductsSellingRestrictions(Dictionary<Data.Assortment.ProductAndSize, decimal> productsAndAmount, [NotNull] ICredentials credentials)
        {
            // The dictionary of products and amounts is passed whole.
            return svc.CheckStopListProductsSellingRestrictions(productsAndAmount,credentials);
        }

        /// <summary>
        /// Зарегистрировать поставщика платежных услуг
        /// </summary>
        IDisposable IOperationService.RegisterPaymentSystem([NotNull] IPaymentProcessor paymentProcessor, bool canProcessPaymentReturnWithoutOrder, Data.Payments.FiscalPaymentTypeGroup fiscalPaymentTypeGroup)
        {
            // The processor is wrapped so that svc holds a RemotablePaymentProcessor instead of
            // the plugin's own object.
            var wrappedObject = new RemotingHelpers.RemotablePaymentProcessor(paymentProcessor);
            // The two flags go to svc beside the wrapper, and the wrapper goes into the returned
            // subscription so that disposing it also disposes the wrapper.
            return new DisposableSubscription(svc.RegisterPaymentSystem(wrappedObject, canProcessPaymentReturnWithoutOrder, fiscalPaymentTypeGroup), wrappedObject);
        }

        /// <summary>
        /// Зарегистрировать фабрику ККМ
        /// </summary>
        IDisposable IOperationService.RegisterCashRegisterFactory([NotNull] Devices.ICashRegisterFactory cashRegisterFactory)
        {
            // Same wrap, register and combine pattern as RegisterPaymentSystem.
            var wrappedObject = new RemotingHelpers.RemotableCashRegisterFactory(cashRegisterFactory);
            return new DisposableSubscription(svc.RegisterCashRegisterFactory(wrappedObject), wrappedObject);
        }

        /// <summary>
        /// Зарегистрировать фабрику весов
        /// </summary>
        IDisposable IOperationService.RegisterScaleFactory([NotNull] Devices.IScaleFactory scaleFactory)
        {
            // Scale factories follow the same wrapping pattern.
            var wrappedObject = new RemotingHelpers.RemotableScaleFactory(scaleFactory);
            return new DisposableSubscription(svc.RegisterScaleFactory(wrappedObject), wrappedObject);
        }

        /// <summary>
        /// Зарегистрировать фискализатор чеков
        /// </summary>
        IDisposable IOperationService.RegisterChequeTaskProcessor([NotNull] Devices.IChequeTaskProcessor chequeTaskProcessor)
        {
            // Cheque processors follow the same wrapping pattern.
            var wrappedObject = new RemotingHelpers.RemotableChequeTaskProcessor(chequeTaskProcessor);
            return new DisposableSubscription(svc.RegisterChequeTaskProcessor(wrappedObject), wrappedObject);
        }

        /// <summary>
        /// Зарегистрировать каллбэк, возвращающий услуги внешних курьерских служб данного типа
        /// </summary>
        /// <param name="providerId">Тип учета курьеров</param>
        /// <param name="getServicesCallback">Каллбэк, возвращающий кортежи (id сервиса, название сервиса)</param>
        /// <returns>IDisposable для дерегистрации провайдера</returns>
        IDisposable IOperationService.RegisterExternalCourierServicesProvider([NotNull] string providerId, [NotNull] Func<(Guid, string)[]> getServicesCallback)
        {
            // The wrapper names the tuple elements (id, name). Names are not part of tuple type
            // identity, so the unnamed (Guid, string)[] delegate converts directly.
            var wrappedObject = new RemotingHelpers.RemotableFunc<(Guid id, string name)[]>(getServicesCallback);
            // providerId travels with the wrapper to svc; disposing the result disposes the
            // registration and then the wrapper.
            return new DisposableSubscription(svc.RegisterExternalCourierServicesProvider(providerId, wrappedObject), wrappedObject);
        }

        /// <summary>
        /// Зарегистрировать каллбэк, возвращающий информацию об адресе по заданной строке внешнего поиска
        /// </summary>
        IDisposable IOperationService.RegisterExternalAddressSearchProvider([NotNull] Func<string, (string, string, string, string, decimal, decimal, string, (string, string, string, string, string, string, int?))[]> getAddressesCallback)
        {
            // The names on the wrapper's tuple describe the positions of the unnamed tuple in
            // getAddressesCallback. The values match by position: the first string is Street, the
            // first decimal is Latitude, and the nested tuple is FullAddress.
            var wrappedObject = new RemotingHelpers.RemotableFunc<string, (string Street, string House, string Korpus, string Entrance, decimal Latitude, decimal Longitude, string Address, (string RegionName, string CityName, string StreetName, string StreetCode, string BuildingNumber, string BuildingCorpus, int? StreetCodeType) FullAddress)[]>(getAddressesCallback);
            return new DisposableSubscription(svc.RegisterExternalAddressSearchProvider(wrappedObject), wrappedObject);
        }
        
        /// <summary>
        /// Регистрация внешнего адаптера поиска информации о компании.
        /// </summary>
        IDisposable IOperationService.RegisterExternalCompanyInfoSearchProvider([NotNull] Func<string, Data.Brd.ExternalCompanyInfo> getCompanyInfoCallback)
        {
            // Single-string-in, single-object-out callback wrapped like the other providers.
            var wrappedObject = new RemotingHelpers.RemotableFunc<string, Data.Brd.ExternalCompanyInfo>(getCompanyInfoCallback);
            return new DisposableSubscription(svc.RegisterExternalCompanyInfoSearchProvider(wrappedObject), wrappedObject);
        }

        bool IOperationService.CanProductBePaidWithPaymentType([NotNull] Data.Assortment.IProduct product, [NotNull] Data.Payments.IPaymentType paymentType)
        {
            // Forwarded boolean check.
            return svc.CanProductBePaidWithPaymentType(product, paymentType);
        }
        
        void IOperationService.DeleteOrder([NotNull] IOrder order, [NotNull] ICredentials credentials)
        {
            svc.DeleteOrder(order, credentials);
        }

        void IOperationService.CancelReserve([NotNull] Data.Brd.IReserve reserve,
            Data.Brd.ReserveCancelReason reason, [NotNull] ICredentials credentials)
        {
            // reason is an enum value passed between reserve and credentials.
            svc.CancelReserve(reserve, reason, credentials);
        }

        Data.Brd.IReserve IOperationService.TryGetReserveByExternalId(Guid externalId)
        {
            // externalId is forwarded; no Guid.Empty check here.
            return svc.TryGetReserveByExternalId(externalId);
        }

        bool IOperationService.IsAllCafeSessionsOpen()
        {
            return svc.IsAllCafeSessionsOpen();
        }

        bool IOperationService.IsAllCafeSessionsClosed()
        {
            return svc.IsAllCafeSessionsClosed();
        }
        
        bool IOperationService.IsMultiCashRegisterConfiguration()
        {
            return svc.IsMultiCashRegisterConfiguration();
        }

        IReadOnlyList<IReadOnlyList<Data.Orders.IOrderCookingItem>> IOperationService.GetOrderItemProductGroups([NotNull] IOrder order)
        {
            // Returns svc's nested lists as they are.
            return svc.GetOrderItemProductGroups(order);
        }

        IReadOnlyList<Data.PreliminaryOrders.IPreliminaryOrder> IOperationService.GetPreliminaryOrders()
        {
            return svc.GetPreliminaryOrders();
        }

        Data.PreliminaryOrders.IPreliminaryOrder IOperationService.GetPreliminaryOrderById(Guid id)
        {
            return svc.GetPreliminaryOrderById(id);
        }

        Data.PreliminaryOrders.IPreliminaryOrder IOperationService.TryGetPreliminaryOrderById(Guid id)
        {
            return svc.TryGetPreliminaryOrderById(id);
        }

        Data.PreliminaryOrders.IPreliminaryOrder IOperationService.CreatePreliminaryOrder([CanBeNull] string number, [CanBeNull] string originName, [NotNull] IReadOnlyList<Data.DataTransferObjects.PreliminaryOrderItemProduct> products)
        {
            // number and originName may be null; products is required by annotation.
            return svc.CreatePreliminaryOrder(number, originName, products);
        }

        void IOperationService.DeletePreliminaryOrder([NotNull] Data.PreliminaryOrders.IPreliminaryOrder order)
        {
            svc.DeletePreliminaryOrder(order);
        }
        
        void IOperationService.ChangePreliminaryOrder([NotNull] Data.PreliminaryOrders.IPreliminaryOrder order, [CanBeNull] string newNumber, [CanBeNull] string newOriginName, [NotNull] IReadOnlyList<Data.DataTransferObjects.PreliminaryOrderItemProduct> newProducts)
        {
            // Same argument pattern as CreatePreliminaryOrder, plus the order being changed.
            svc.ChangePreliminaryOrder(order, newNumber, newOriginName, newProducts);
        }

        void IOperationService.EnablePreliminaryOrdersScreen()
        {
            svc.EnablePreliminaryOrdersScreen();
        }

        /// <summary>
        /// Найти дисконтную карту по номеру
        /// </summary>
        /// <param name="cardNumber">Номер карты</param>
        /// <returns>Дисконтная карта</returns>
        Data.Orders.IDiscountCard IOperationService.SearchDiscountCardByNumber([NotNull] string cardNumber)
        {
            // cardNumber goes to svc without trimming or format checks.
            return svc.SearchDiscountCardByNumber(cardNumber);
        }

        /// <summary>
        /// Создать дисконтную карту
        /// </summary>
        /// <param name="cardNumber">Номер карты</param>
        /// <param name="ownerName">Имя владельца</param>
        /// <param name="priceCategory">Ценовая категория</param>
        /// <param name="discountType">Тип скидки карты</param>
        /// <returns>Дисконтная карта</returns>
        Data.Orders.IDiscountCard IOperationService.CreateDiscountCard([NotNull] string cardNumber, [NotNull] string ownerName, [CanBeNull] Data.Orders.IPriceCategory priceCategory, [CanBeNull] Data.Orders.IDiscountType discountType)
        {
            // Both nullable arguments are forwarded as null when omitted.
            return svc.CreateDiscountCard(cardNumber, ownerName, priceCategory, discountType);
        }

        /// <summary>
        /// Обновить дисконтную карту
        /// </summary>
        /// <param name="id">Id карты</param>
        /// <param name="ownerName">Имя владельца</param>
        /// <param name="priceCategory">Ценовая категория</param>
        /// <param name="cardDiscountType">Тип скидки карты</param>
        /// <returns>Дисконтная карта</returns>
        Data.Orders.IDiscountCard IOperationService.UpdateDiscountCard(Guid id, [NotNull] string ownerName, [CanBeNull] Data.Orders.IPriceCategory priceCategory, [CanBeNull] Data.Orders.IDiscountType cardDiscountType)
        {
            // id identifies the card; the other three arguments replace its data through svc.
            return svc.UpdateDiscountCard(id, ownerName, priceCategory, cardDiscountType);
        }

        bool IOperationService.AddClientToOrder([NotNull] IOrder order, [NotNull] Data.Brd.IClient client, [NotNull] ICredentials credentials)
        {
            // Returns svc's boolean result directly.
            return svc.AddClientToOrder(order, client, credentials);
        }

        bool IOperationService.RemoveOrderClient([NotNull] IOrder order, [NotNull] Data.Brd.IClient client, [NotNull] ICredentials credentials)
        {
            return svc.RemoveOrderClient(order, client, credentials);
        }
        
        void IOperationService.AddBraratroCardReferrerToOrder([NotNull] IOrder order, Guid referrerId)
        {
            // referrerId is forwarded unchanged.
            svc.AddBraratroCardReferrerToOrder(order, referrerId);
        }

        /// <summary>
        /// Получить список активных типов оплат
        /// </summary>
        /// <returns>Список типов оплат</returns>
        IReadOnlyList<Data.Payments.IPaymentType> IOperationService.GetActivePaymentTypes([NotNull] string paymentSystemKey)
        {
            // paymentSystemKey is passed as given, for example a value obtained from
            // GetPaymentSystemKey.
            return svc.GetActivePaymentTypes(paymentSystemKey);
        }

        /// <summary>
        /// Метод позволяет получить настройки выборочной скидки баллами по-позиционной скидке в счете
        /// </summary>
        /// <param name="Order">Заказ для которого получаем настройки</param>
        /// <param name="DiscountItem">Позиция скидки</param>
        /// <returns>Настройки выборочной скидки баллами для данного счета</returns>
        Data.Orders.ISelectiveDiscountItemSettings IOperationService.TryGetSelectiveDiscountItemSettings([NotNull] IOrder Order, [NotNull] Data.Orders.IDiscountItem DiscountItem)
        {
            // Order and discount item are forwarded; the result may be whatever svc returns when
            // no settings apply.
            return svc.TryGetSelectiveDiscountItemSettings(Order, DiscountItem);
        }

        Data.Brd.IClient IOperationService.TryGetClientByPhone([NotNull] string phone, [NotNull] ICredentials credentials)
        {
            return svc.TryGetClientByPhone(phone, credentials);
        }

        void IOperationService.ProcessPrepay(
            [NotNull] IOrder order, 
            [NotNull] Data.Payments.IPaymentItem paymentItem, 
            [NotNull] ICredentials credentials,
            [CanBeNull] Data.Payments.ChequeAdditionalInfo chequeAdditionalInfo,
            [CanBeNull] Data.Payments.OrganizationDetailsInfo organizationDetailsInfo)
        {
            // The two nullable info objects reach svc as null when not supplied.
            svc.ProcessPrepay(order, paymentItem, credentials, chequeAdditionalInfo, organizationDetailsInfo);
        }

        void IOperationService.UnprocessPayment([NotNull] IOrder order,
            [NotNull] Data.Payments.IPaymentItem paymentItem, [NotNull] ICredentials credentials,
            [CanBeNull] Data.Payments.ChequeAdditionalInfo chequeAdditionalInfo,
            bool isReturnUnfiscalWhenCannotReturnFiscal)
        {
            // isReturnUnfiscalWhenCannotReturnFiscal is forwarded as the last argument.
            svc.UnprocessPayment(order, paymentItem, credentials, chequeAdditionalInfo, isReturnUnfiscalWhenCannotReturnFiscal);
        }
        
        Data.Payments.IPaymentItem IOperationService.AddDonation([NotNull] IOrder order,
            [NotNull] Data.Payments.IDonationType donationType, [NotNull] Data.Payments.IPaymentType paymentType, [CanBeNull] Data.Payments.IPaymentItemAdditionalData additionalData,
            bool isProcessed, decimal donationSum, [NotNull] ICredentials credentials, [CanBeNull] Data.Orders.IOrderGuestItem guest)
        {
            // All eight arguments are passed in order; guest and additionalData are the nullable
            // ones.
            return svc.AddDonation(order, donationType, paymentType, additionalData, isProcessed, donationSum, credentials, guest);
        }
        
        void IOperationService.DeleteDonation([NotNull] IOrder order, [NotNull] Data.Payments.IPaymentItem paymentItem, [NotNull] ICredentials credentials)
        {
            svc.DeleteDonation(order, paymentItem, credentials);
        }

        void IOperationService.DeleteOrderAndHideItemsFromOlap([NotNull] IOrder order, [NotNull] ICredentials credentials)
        {
            // Forwarded with the order and credentials.
            svc.DeleteOrderAndHideItemsFromOlap(order, credentials);
        }

        void IOperationService.CancelNewDeliveryAndHideItemsFromOlap([NotNull] IDeliveryOrder delivery, [NotNull] Data.Brd.IDeliveryCancelCause cancelCause, [NotNull] ICredentials credentials)
        {
            svc.CancelNewDeliveryAndHideItemsFromOlap(delivery, cancelCause, credentials);
        }

        void IOperationService.OpenCafeSession([NotNull] ICredentials credentials)
        {
            // Opening is done by svc using the caller's credentials.
            svc.OpenCafeSession(credentials);
        }

        void IOperationService.CloseCafeSession([NotNull] ICredentials credentials)
        {
            svc.CloseCafeSession(credentials);
        }

        decimal IOperationService.GetHostTerminalCafeSessionCashSum([NotNull] Data.Device.ICafeSession cafeSession)
        {
            return svc.GetHostTerminalCafeSessionCashSum(cafeSession);
        }

        Data.Print.IPrinterQueueRef IOperationService.TryGetBillPrinter([CanBeNull] Data.Organization.Sections.IRestaurantSection section, bool checkIsConfigured)
        {
            // section may be null; checkIsConfigured is passed through.
            return svc.TryGetBillPrinter(section, checkIsConfigured);
        }

        Data.Print.IPrinterQueueRef IOperationService.TryGetDocumentPrinter([CanBeNull] Data.Organization.Sections.IRestaurantSection section, bool checkIsConfigured)
        {
            return svc.TryGetDocumentPrinter(section, checkIsConfigured);
        }

        Data.Print.IPrinterQueueRef IOperationService.TryGetStickerPrinter([CanBeNull] Data.Organization.Sections.IRestaurantSection section, bool checkIsConfigured)
        {
            return svc.TryGetStickerPrinter(section, checkIsConfigured);
        }

        Data.Print.IPrinterQueueRef IOperationService.TryGetReceiptChequePrinter(bool checkIsConfigured)
        {
            // Takes no section, unlike the other printer queries.
            return svc.TryGetReceiptChequePrinter(checkIsConfigured);
        }

        Data.Print.IPrinterQueueRef IOperationService.GetReportPrinter()
        {
            // Takes no arguments and no configuration flag.
            return svc.GetReportPrinter();
        }

        Data.Print.IPrinterQueueRef IOperationService.TryGetDishPrinter([CanBeNull] Data.Organization.Sections.IRestaurantSection section, bool checkIsConfigured)
        {
            return svc.TryGetDishPrinter(section, checkIsConfigured);
        }

        bool IOperationService.Print([NotNull] Data.Print.IPrinterQueueRef printer, [NotNull] Data.Print.Document document, bool checkIsCompleted)
        {
            // checkIsCompleted is forwarded; the boolean result comes from svc.
            return svc.Print(printer, document, checkIsCompleted);
        }

        bool IOperationService.Print([NotNull] Data.Device.IPrintingDeviceInfo printer, [NotNull] Data.Print.Document document)
        {
            // Overload taking a device description instead of a queue reference; both route to
            // svc.Print.
            return svc.Print(printer, document);
        }

        void IOperationService.OpenCashDrawer([NotNull] Data.Print.IPrinterQueueRef printer)
        {
            svc.OpenCashDrawer(printer);
        }

        Data.Print.Document IOperationService.GetReceiptMarkup([NotNull] Data.Device.Tasks.ChequeTask chequeTask, [NotNull] Data.Device.CashRegisterChequeExtensions chequeExtensions, [NotNull] Data.Device.ICashRegisterInfo cashRegister)
        {
            // All three arguments go to svc and its document is returned.
            return svc.GetReceiptMarkup(chequeTask, chequeExtensions, cashRegister);
        }

        Data.Print.Document IOperationService.FormatDocumentOnPrintingDevice([CanBeNull] Data.Device.IPrintingDeviceInfo printingDeviceInfo, [NotNull] Data.Print.Document documentMarkup)
        {
            // printingDeviceInfo may be null and is forwarded as null.
            return svc.FormatDocumentOnPrintingDevice(printingDeviceInfo, documentMarkup);
        }

        Data.Print.Document IOperationService.GetReportMarkupById([NotNull] string reportId, [CanBeNull] Data.Device.ICashRegisterInfo cashRegister)
        {
            return svc.GetReportMarkupById(reportId, cashRegister);
        }

        void IOperationService.PrintReceiptCheque(Guid cashRegisterId, [NotNull] Data.Print.Document document)
        {
            // cashRegisterId is a plain Guid passed with the document.
            svc.PrintReceiptCheque(cashRegisterId, document);
        }

        /// <summary>
        /// Регистрация внешней операции. Вызывается внешней системой
        /// </summary>
        /// <param name="serviceName">Системное имя службы, пример "ServicesURIs.Delivery30"</param>
        /// <param name="operationName">Системное имя операции. В рамках одного сервиса должно быть уникальным</param>
        /// <param name="callback">Каллбек</param>
        /// <returns>IDisposable для отмены регистрации</returns>
        IDisposable IOperationService.RegisterExternalOperation([NotNull] string serviceName, [NotNull] string operationName, [NotNull] Func<(byte[] request, string userLogin, int pluginModuleId, Guid terminalId), byte[]> callback)
        {
            // Unlike the generic overload, the plugin's callback is wrapped as it is. Request and
            // reply bytes therefore pass between svc and the plugin with no serialization and no
            // empty-array mapping.
            var wrappedCallback = new RemotingHelpers.RemotableFunc<(byte[], string, int, Guid), byte[]>(callback);
            // Both overloads register through the same svc member, so each returns the same kind
            // of subscription.
            return new DisposableSubscription(svc.RegisterExternalOperation(serviceName, operationName, wrappedCallback), wrappedCallback);
        }

        /// <summary>
        /// Вызвать внешнюю процедуру
        /// </summary>
        /// <param name="pluginModuleId">Модуль плагина</param>
        /// <param name="serviceName">Сервиc</param>
        /// <param name="operationName">Операция</param>
        /// <param name="request">Запрос</param>
        /// <returns>Массив байт ответа</returns>
        byte[] IOperationService.CallExternalOperation(int pluginModuleId, [NotNull] string serviceName, [NotNull] string operationName, [NotNull] byte[] request, [CanBeNull] Data.Organization.ITerminal terminal)
        {
            // The request array is forwarded as given. An empty array reaches a typed handler as
            // default(TRequest), which matches how the generic overload encodes null.
            return svc.CallExternalOperation(pluginModuleId, serviceName, operationName, request, terminal);
        }

        /// <summary>
        /// Получить список внешних операций. Результат - кортеж (идентификатор, наименование сервиса, наименование операции)
        /// </summary>
        IReadOnlyList<(int PluginModuleId, string ServiceName, string OperationName)> IOperationService.GetExternalOperations()
        {
            // Each entry is the (module id, service name, operation name) triple that
            // CallExternalOperation takes as its first three arguments.
            return svc.GetExternalOperations();
        }

		Data.Organization.ITransportSettings IOperationService.GetTransportSettings()
		{
			// Forwarded settings query.
			return svc.GetTransportSettings();
		}

        void IOperationService.ExecuteContinuousOperation([NotNull] Action<IOperationService> continuousOperation)
        {
            // The wrapper lives only for this call: the using block disposes it as soon as
            // svc.ExecuteContinuousOperation returns.
            using (var operationRunner = new RemotingHelpers.RemotableAction<IOperationService>(continuousOperation))
            {
                // svc receives the wrapper, never the plugin's delegate itself.
                svc.ExecuteContinuousOperation(operationRunner);
            }
        }

        Data.Device.ICafeSession IOperationService.TryGetCafeSessionByCashRegister([NotNull] Data.Device.ICashRegisterInfo cashRegister)
        {
            return svc.TryGetCafeSessionByCashRegister(cashRegister);
        }

        string IOperationService.GetPaymentSystemKey([NotNull] Data.Payments.IPaymentType paymentType)
        {
            // Returns the key string usable with GetActivePaymentTypes.
            return svc.GetPaymentSystemKey(paymentType);
        }

        void IOperationService.SendHrsCardTransactionToServer(Guid orderId, [NotNull] string guestName, [NotNull] string guestId, [NotNull] string roomNumber)
        {
            svc.SendHrsCardTransactionToServer(orderId, guestName, guestId, roomNumber);
        }

        Data.Orders.PastOrder IOperationService.GetPastOrder(Guid orderId)
        {
            return svc.GetPastOrder(orderId);
        }

        IReadOnlyCollection<Data.Orders.PastOrder> IOperationService.GetPastOrders(int? orderNumber, DateTime? minCloseTime, DateTime? maxCloseTime, bool isEndOfOrderNumber)
        {
            // All four filters are optional or flags and are forwarded unchanged; the facade
            // applies no defaults.
            return svc.GetPastOrders(orderNumber, minCloseTime, maxCloseTime, isEndOfOrderNumber);
        }

        IReadOnlyCollection<Data.Orders.PastOrder> IOperationService.GetPastOrdersBySum(decimal minPaymentSum, decimal maxPaymentSum, DateTime? minCloseTime, DateTime? maxCloseTime)
        {
            // The sum bounds are not validated against each other here.
            return svc.GetPastOrdersBySum(minPaymentSum, maxPaymentSum, minCloseTime, maxCloseTime);
        }

        IReadOnlyCollection<Data.Orders.PastOrder> IOperationService.GetPastOrdersByExternalNumber([CanBeNull] string externalNumber, DateTime? minCloseTime, DateTime? maxCloseTime, bool isPartOfExternalNumber)
        {
            // externalNumber may be null; isPartOfExternalNumber is forwarded last.
            return svc.GetPastOrdersByExternalNumber(externalNumber, minCloseTime, maxCloseTime, isPartOfExternalNumber);
        }

        void IOperationService.StornoPastOrder([NotNull] Data.Orders.PastOrder pastOrder, [NotNull] Data.Payments.IPaymentType paymentType, [NotNull] Data.Orders.IRemovalType removalType, [NotNull] Data.Organization.Sections.IRestaurantSection restaurantSection, [CanBeNull] Data.Organization.IOrderType orderType, [NotNull] ICredentials credentials, [CanBeNull] Data.Payments.ChequeAdditionalInfo chequeAdditionalInfo, [CanBeNull] Data.Device.Tasks.TaxationSystem? taxationSystem, [CanBeNull] Data.Payments.OrganizationDetailsInfo organizationDetailsInfo)
        {
            // All nine arguments go to svc in declaration order, including the nullable
            // taxationSystem.
            svc.StornoPastOrder(pastOrder, paymentType, removalType, restaurantSection, orderType, credentials, chequeAdditionalInfo, taxationSystem, organizationDetailsInfo);
        }

        void IOperationService.StornoPastOrderItems([NotNull] IReadOnlyList<Data.Orders.PastOrderItem> items, [NotNull] Data.Payments.IPaymentType paymentType, [NotNull] Data.Orders.IRemovalType removalType, [NotNull] Data.Organization.Sections.IRestaurantSection restaurantSection, [CanBeNull] Data.Organization.IOrderType orderType, [NotNull] ICredentials credentials, [CanBeNull] Data.Payments.ChequeAdditionalInfo chequeAdditionalInfo, [CanBeNull] Data.Device.Tasks.TaxationSystem? taxationSystem, [CanBeNull] Data.Payments.OrganizationDetailsInfo organizationDetailsInfo)
        {
            // Same argument list as StornoPastOrder, but with a list of items in place of the
            // whole past order.
            svc.StornoPastOrderItems(items, paymentType, removalType, restaurantSection, orderType, credentials, chequeAdditionalInfo, taxationSystem, organizationDetailsInfo);
        }

        IReadOnlyList<Data.Orders.IRemovalType> IOperationService.GetRemovalTypesToStornoPastOrderItems()
        {
            return svc.GetRemovalTypesToStornoPastOrderItems();
        }

        IReadOnlyList<Data.Payments.IPaymentType> IOperationService.GetPaymentTypesToStornoPastOrderItems()
        {
            return svc.GetPaymentTypesToStornoPastOrderItems();
        }

        IReadOnlyList<Data.Device.Tasks.TaxationSystem> IOperationService.GetTaxationSystemsToStornoPastOrderItems()
        {
            return svc.GetTaxationSystemsToStornoPastOrderItems();
        }

        void IOperationService.StartService([NotNull] IOrder order, [NotNull] Data.Orders.IOrderServiceItem service, [NotNull] ICredentials credentials)
        {
            // Order, service item and credentials are forwarded.
            svc.StartService(order, service, credentials);
        }

        void IOperationService.StopService([NotNull] IOrder order, [NotNull] Data.Orders.IOrderServiceItem service, [NotNull] ICredentials credentials)
        {
            svc.StopService(order, service, credentials);
        }

        byte[] IOperationService.GetOrganizationFingerprint()
        {
            // Returns svc's byte array unchanged.
            return svc.GetOrganizationFingerprint();
        }

        void IOperationService.SetKitchenOrderProcessingStatus([NotNull] Data.Kitchen.IKitchenOrder order, [CanBeNull] Data.Kitchen.KitchenOrderProcessingStatus? newStatus)
        {
            // newStatus may be null and is forwarded as null.
            svc.SetKitchenOrderProcessingStatus(order, newStatus);
        }

        bool IOperationService.ChangeKitchenOrderItemsProcessingStatus([NotNull] Data.Kitchen.IKitchenOrder order, [NotNull] IReadOnlyList<Data.Kitchen.IKitchenOrderCookingItem> cookingItems, [NotNull] IReadOnlyList<Data.Kitchen.IKitchenOrderModifierItem> separateModifiers, Data.Kitchen.KitchenOrderItemProcessingStatus newStatus)
        {
            // Both item lists and the new status go to svc in one call.
            return svc.ChangeKitchenOrderItemsProcessingStatus(order, cookingItems, separateModifiers, newStatus);
        }

        IReadOnlyList<Data.Kitchen.KitchenStatusInfo> IOperationService.GetAvailableKitchenStatuses([NotNull] Data.Organization.Sections.IRestaurantSection restaurantSection)
        {
            return svc.GetAvailableKitchenStatuses(restaurantSection);
        }

        bool IOperationService.OpenPersonalSession([NotNull] ICredentials credentials, [CanBeNull] Data.Security.IRole role, [CanBeNull] IUser user)
        {
            // role and user may be null.
            return svc.OpenPersonalSession(credentials, role, user);
        }

        bool IOperationService.ClosePersonalSession([NotNull] ICredentials credentials, [CanBeNull] IUser user)
        {
            // user may be null.
            return svc.ClosePersonalSession(credentials, user);
        }

        IReadOnlyList<Data.Security.IRole> IOperationService.GetUserRoles([NotNull] IUser user)
        {
            return svc.GetUserRoles(user);
        }

        IReadOnlyList<Data.Orders.IAllergenGroup> IOperationService.GetAllergenGroupsByOrderRootItem([NotNull] Data.Orders.IOrderRootItem orderRootItem)
        {
            return svc.GetAllergenGroupsByOrderRootItem(orderRootItem);
        }

        IReadOnlyList<Data.Orders.IAllergenGroup> IOperationService.GetAllergenGroupsByProductIds([NotNull] Guid[] productIds)
        {
            // The id array is forwarded whole.
            return svc.GetAllergenGroupsByProductIds(productIds);
        }

        void IOperationService.TryEditCurrentOrder([NotNull] Action<(Data.Orders.IOrder, IOperationService, UI.IViewManager)> callback)
        {
            // The callback is wrapped for the duration of svc.TryEditCurrentOrder only. The names
            // given to the wrapper's tuple elements do not change its type, so the unnamed
            // callback converts directly.
            using (var callbackWrapper = new RemotingHelpers.RemotableAction<(Data.Orders.IOrder currentOrder, IOperationService operations, UI.IViewManager viewManager)>(callback))
            {
                // When this returns, the using block disposes the wrapper.
                svc.TryEditCurrentOrder(callbackWrapper);
            }
        }

        void IOperationService.TryEditCurrentPaymentScreen([NotNull] Func<(Data.Orders.IOrder, OperationContexts.IPaymentScreenUpdatedContext, IOperationService, UI.IViewManager), IReadOnlyCollection<(Guid paymentTypeGuid, decimal sum)>> callback)
        {
            // The callback names its result elements (paymentTypeGuid, sum), while the wrapper
            // names them (updatedButtonId, payTotalSum). Tuple element names are ignored in
            // conversion, so values pass by position: the first Guid and the first decimal stay
            // paired.
            using (var callbackWrapper = new RemotingHelpers.RemotableFunc<(Data.Orders.IOrder currentOrder, OperationContexts.IPaymentScreenUpdatedContext context, IOperationService operations, UI.IViewManager viewManager), IReadOnlyCollection<(Guid updatedButtonId, decimal payTotalSum)>>(callback))
            {
                svc.TryEditCurrentPaymentScreen(callbackWrapper);
            }
        }

        void IOperationService.TryExecuteUiOperation([NotNull] Action<UI.IViewManager> callback)
        {
            // Same call-scoped wrapping as TryEditCurrentOrder; the wrapper is disposed when svc
            // returns.
            using (var callbackWrapper = new RemotingHelpers.RemotableAction<UI.IViewManager>(callback))
            {
                svc.TryExecuteUiOperation(callbackWrapper);
            }
        }

        Guid IOperationService.CreateKitchenOrder([NotNull] Data.Kitchen.KitchenOrderDto kitchenOrder, [NotNull] ICredentials credentials)
        {
            // Returns the Guid svc assigns to the new kitchen order.
            return svc.CreateKitchenOrder(kitchenOrder, credentials);
        }

        void IOperationService.DeleteKitchenOrderItems([NotNull] Data.Kitchen.IKitchenOrder kitchenOrder)
        {
            svc.DeleteKitchenOrderItems(kitchenOrder);
        }

        IUser IOperationService.GetCurrentUser()
        {
            return svc.GetCurrentUser();
        }

        Data.Security.IRole IOperationService.GetStrictAccordanceToScheduleUserRole([NotNull] IUser user)
        {
            return svc.GetStrictAccordanceToScheduleUserRole(user);
        }

        bool IOperationService.CheckPermission([NotNull] IUser user, [NotNull] string permissionCode,
            [CanBeNull] Data.Security.IRole role)
        {
            // role may be null; permissionCode is passed unchanged.
            return svc.CheckPermission(user, permissionCode, role);
        }

        bool IOperationService.CheckPermissions([NotNull] IUser user, [NotNull] string[] permissionCodes, PermissionsCheckMode checkMode,
            [CanBeNull] Data.Security.IRole role)
        {
            // checkMode is forwarded with the codes array; combining the results is left to svc.
            return svc.CheckPermissions(user, permissionCodes, checkMode, role);
        }
        
        /// <summary>
        /// Добавить кнопку в раздел Плагины главное меню
        /// </summary>
        /// <param name="caption">Подпись кнопки</param>
        /// <param name="callback">Каллбек</param>
        IDisposable IOperationService.AddButtonToPluginsMenu([NotNull] string caption, [NotNull] Action<(UI.IViewManager, IReceiptPrinter)> callback)
        {
            // Unlike the call-scoped wrappers, this one is not in a using block; it stays alive
            // until the returned subscription is disposed.
            var callbackWrapper = new RemotingHelpers.RemotableAction<(UI.IViewManager viewManager, IReceiptPrinter receiptPrinter)>(callback);
            // caption and the wrapper go to svc; the result combines svc's disposable with the
            // wrapper.
            return new DisposableSubscription(svc.AddButtonToPluginsMenu(caption, callbackWrapper), callbackWrapper);
        }

        /// <summary>
        /// Добавить кнопку в раздел Плагины закрытия счета
        /// </summary>
        /// <param name="caption">Подпись кнопки</param>
        /// <param name="callback">Каллбек</param>
        /// <param name="iconGeometry">Иконка кнопки - в формате Geometry</param>
        IDisposable IOperationService.AddButtonToClosedOrderScreen([NotNull] string caption, [NotNull] Action<(UI.IViewManager, Data.Orders.IOrder, Data.Device.ICashRegisterInfo)> callback, string iconGeometry)
        {
            // iconGeometry is forwarded unchecked alongside the wrapped callback.
            var callbackWrapper = new RemotingHelpers.RemotableAction<(UI.IViewManager viewManager, Data.Orders.IOrder order, Data.Device.ICashRegisterInfo cashRegister)>(callback);
            return new DisposableSubscription(svc.AddButtonToClosedOrderScreen(caption, callbackWrapper, iconGeometry), callbackWrapper);
        }
        
        /// <summary>
        /// Добавить кнопку в раздел "Плагины" окна "Завершенные счета"
        /// </summary>
        /// <param name="caption">Подпись кнопки</param>
        /// <param name="callback">Каллбек</param>
        /// <param name="iconGeometry">Иконка кнопки - в формате Geometry</param>
        IDisposable IOperationService.AddButtonToPastOrderScreen([NotNull] string caption, [NotNull] Action<(UI.IViewManager, Data.Orders.PastOrder, Data.Payments.OrganizationDetailsInfo)> callback, string iconGeometry)
        {
            // The wrapper names the third element organizationalInfo; it matches the callback's
            // third element by position.
            var callbackWrapper = new RemotingHelpers.RemotableAction<(UI.IViewManager viewManager, Data.Orders.PastOrder order, Data.Payments.OrganizationDetailsInfo organizationalInfo)>(callback);
            return new DisposableSubscription(svc.AddButtonToPastOrderScreen(caption, callbackWrapper, iconGeometry), callbackWrapper);
        }
        
        /// <summary>
        /// Добавить кнопку в раздел Плагины окна возврата продукции
        /// </summary>
        /// <param name="caption">Подпись кнопки</param>
        /// <param name="callback">Каллбек, в который приходит viewManager, orderId оригинального заказа, касса</param>
        IDisposable IOperationService.AddButtonToProductsReturnScreen([NotNull] string caption, [NotNull] Action<(UI.IViewManager, Guid, Data.Device.ICashRegisterInfo)> callback)
        {
            // The Guid in the callback tuple is named orderId on the wrapper only.
            var callbackWrapper = new RemotingHelpers.RemotableAction<(UI.IViewManager viewManager, Guid orderId, Data.Device.ICashRegisterInfo cashRegister)>(callback);
            return new DisposableSubscription(svc.AddButtonToProductsReturnScreen(caption, callbackWrapper), callbackWrapper);
        }
        
        /// <summary>
        /// Добавить кнопку в раздел "Плагины" окна выбора действий со счетом ("Открытые счета")
        /// </summary>
        /// <param name="caption">Подпись кнопки</param>
        /// <param name="callback">Каллбек</param>
        /// <param name="iconGeometry">Иконка кнопки - в формате Geometry</param>
        IDisposable IOperationService.AddButtonToOrderEditScreen([NotNull] string caption, [NotNull] Action<(Data.Orders.IOrder, IOperationService, UI.IViewManager)> callback, string iconGeometry)
        {
            // Same long-lived wrapping as the other button registrations.
            var callbackWrapper = new RemotingHelpers.RemotableAction<(Data.Orders.IOrder order, IOperationService operations, UI.IViewManager viewManager)>(callback);
            return new DisposableSubscription(svc.AddButtonToOrderEditScreen(caption, callbackWrapper, iconGeometry), callbackWrapper);
        }

        /// <summary>
        /// Добавить кнопку в раздел "Плагины" окна выбора действий с документами
        /// </summary>
        /// <param name="caption">Подпись кнопки</param>
        /// <param name="callback">Каллбек</param>
        /// <param name="iconGeometry">Иконка кнопки - в формате Geometry</param>
        IDisposable IOperationService.AddButtonToDocumentsScreen([NotNull] string caption, [NotNull] Action<(Data.Documents.IDocument, UI.IViewManager)> callback, string iconGeometry)
        {
            // Same pattern, with a document-and-view-manager tuple.
            var callbackWrapper = new RemotingHelpers.RemotableAction<(Data.Documents.IDocument document, UI.IViewManager viewManager)>(callback);
            return new DisposableSubscription(svc.AddButtonToDocumentsScreen(caption, callbackWrapper, iconGeometry), callbackWrapper);
        }

        /// <summary>
        /// Добавить кнопку на экран оплаты
        /// </summary>
        /// <param name="caption">Подпись кнопки</param>
        /// <param name="isChecked">Изначальное состояние.</param>
        /// <param name="isEnabled">Доступность действия кнопки.</param>
        /// <param name="callback">Каллбек</param>
        /// <param name="iconGeometry">Иконка кнопки - в формате Geometry</param>
        /// <returns>Идентификатор кнопки и интерфейс для дерегистрации.</returns>
        (Guid buttonId, IDisposable disposable) IOperationService.AddButtonToPaymentScreen([NotNull] string caption, bool isChecked, bool isEnabled, [NotNull] Action<(Data.Orders.IOrder, IOperationService, UI.IViewManager, (Guid buttonId, string caption, bool isChecked, string iconGeometry))> callback, string iconGeometry)
        {
            // The inner tuple of button data keeps its element names on both the callback and the
            // wrapper.
            var callbackWrapper = new RemotingHelpers.RemotableAction<(Data.Orders.IOrder order, IOperationService operations, UI.IViewManager viewManager, (Guid buttonId, string caption, bool isChecked, string iconGeometry))>(callback);
            // svc returns a tuple; its buttonId and disposable are used separately below.
            var subscription = svc.AddButtonToPaymentScreen(caption, isChecked, isEnabled, callbackWrapper, iconGeometry);
            // Only the disposable is wrapped. buttonId is returned as svc produced it, so callers
            // can pass it to UpdatePaymentScreenButtonState.
            return (subscription.buttonId, new DisposableSubscription(subscription.disposable, callbackWrapper));
        }

        /// <summary>
        /// Добавить кнопку в раздел "Плагины" windows сервиса
        /// </summary>
        /// <param name="caption">Подпись кнопки</param>
        /// <param name="callback">Каллбек</param>
        IDisposable IOperationService.AddButtonToWindowsServiceMenu([NotNull] string caption, [NotNull] Action<UI.IViewManager> callback)
        {
            // Same long-lived wrapping as the other menu buttons.
            var callbackWrapper = new RemotingHelpers.RemotableAction<UI.IViewManager>(callback);
            return new DisposableSubscription(svc.AddButtonToWindowsServiceMenu(caption, callbackWrapper), callbackWrapper);
        }

        /// <summary>
        /// Добавление кнопки на панель кнопок окна с доставками.
        /// </summary>
        /// <param name="caption">Подпись кнопки.</param>
        /// <param name="isChecked">Изначальное состояние.</param>
        /// <param name="isEnabled">Доступность действия кнопки.</param>
        /// <param name="callback">Каллбек.</param>
        /// <param name="iconGeometry">Иконка кнопки - в формате Geometry.</param>
        /// <returns>Идентификатор кнопки и интерфейс для дерегистрации.</returns>
        (Guid buttonId, IDisposable disposable) IOperationService.AddButtonToDeliveriesScreen([NotNull] string caption, bool isChecked, bool isEnabled,
            [NotNull] Action<(UI.IViewManager, (Guid buttonId, string caption, bool isChecked, string iconGeometry))> callback,
            string iconGeometry)
        {
            // The wrapper uses unnamed tuple elements, while the callback's inner tuple is named;
            // the conversion works by position.
            var callbackWrapper = new RemotingHelpers.RemotableAction<(UI.IViewManager, (Guid, string, bool, string))>(callback);
            var subscription = svc.AddButtonToDeliveriesScreen(caption, isChecked, isEnabled, callbackWrapper, iconGeometry);
            // buttonId is passed through as produced by svc, for use with
            // UpdateDeliveriesScreenButtonState.
            return (subscription.buttonId, new DisposableSubscription(subscription.disposable, callbackWrapper));
        }

        /// <summary>
        /// Обновить состояние кнопки окна с доставками, добавленной плагином.
        /// </summary>
        /// <param name="buttonId">Идентификатор кнопки.</param>
        /// <param name="caption">Подпись кнопки.</param>
        /// <param name="isChecked">Состояние кнопки.</param>
        /// <param name="isEnabled">Включены ли действия на кнопке.</param>
        /// <param name="iconGeometry">Иконка кнопки в формате Geometry.</param>
        void IOperationService.UpdateDeliveriesScreenButtonState(Guid buttonId, [CanBeNull] string caption, bool? isChecked, bool? isEnabled, [CanBeNull] string iconGeometry)
        {
            // Each nullable argument may be left null; what a null means for the button is decided
            // by svc.
            svc.UpdateDeliveriesScreenButtonState(buttonId, caption, isChecked, isEnabled, iconGeometry);
        }

        /// <summary>
        /// Обновить состояние кнопки экрана оплаты, добавленной плагином.
        /// </summary>
        /// <param name="buttonId">Идентификатор кнопки.</param>
        /// <param name="caption">Подпись кнопки.</param>
        /// <param name="isChecked">Состояние кнопки.</param>
        /// <param name="isEnabled">Включены ли действия на кнопке.</param>
        /// <param name="iconGeometry">Иконка кнопки в формате Geometry.</param>
        void IOperationService.UpdatePaymentScreenButtonState(Guid buttonId, [CanBeNull] string caption, bool? isChecked, bool? isEnabled, [CanBeNull] string iconGeometry)
        {
            // Same nullable-argument forwarding as the deliveries-screen update.
            svc.UpdatePaymentScreenButtonState(buttonId, caption, isChecked, isEnabled, iconGeometry);
        }

        /// <summary>
        /// Добавление кнопки на панель кнопок окна c карточкой службы заказа "Доставка".
        /// </summary>
        /// <param name="caption">Подпись кнопки.</param>
        /// <param name="isChecked">Изначальное состояние.</param>
        /// <param name="isEnabled">Доступность действия кнопки.</param>
        /// <param name="callback">Каллбек.</param>
        /// <param name="iconGeometry">Иконка кнопки - в формате Geometry.</param>
        /// <returns>Идентификатор кнопки и интерфейс для дерегистрации.</returns>
        (Guid buttonId, IDisposable disposable) IOperationService.AddButtonToDeliveryOrderEditScreen([NotNull] string caption, bool isChecked, bool isEnabled,
            [NotNull] Action<(Data.Orders.IDeliveryOrder, IOperationService, UI.IViewManager, (Guid buttonId, string caption, bool isChecked, string iconGeometry))> callback,
            string iconGeometry)
        {
            // Same pattern as the payment-screen button, with a delivery order as the first
            // element.
            var callbackWrapper = new RemotingHelpers.RemotableAction<(Data.Orders.IDeliveryOrder order, IOperationService operations, UI.IViewManager viewManager, (Guid buttonId, string caption, bool isChecked, string iconGeometry))>(callback);
            var subscription = svc.AddButtonToDeliveryOrderEditScreen(caption, isChecked, isEnabled, callbackWrapper, iconGeometry);
            return (subscription.buttonId, new DisposableSubscription(subscription.disposable, callbackWrapper));
        }

        /// <summary>
        /// Обновить состояние кнопки окна c карточкой службы заказа "Доставка", добавленной плагином.
        /// </summary>
        /// <param name="buttonId">Идентификатор кнопки.</param>
        /// <param name="caption">Подпись кнопки.</param>
        /// <param name="isChecked">Состояние кнопки.</param>
        /// <param name="isEnabled">Включены ли действия на кнопке.</param>
        /// <param name="iconGeometry">Иконка кнопки в формате Geometry.</param>
        void IOperationService.UpdateDeliveryOrderEditScreenButtonState(Guid buttonId, [CanBeNull] string caption, bool? isChecked, bool? isEnabled, [CanBeNull] string iconGeometry)
        {
            // Counterpart of AddButtonToDeliveryOrderEditScreen; it takes the buttonId returned
            // there.
            svc.UpdateDeliveryOrderEditScreenButtonState(buttonId, caption, isChecked, isEnabled, iconGeometry);
        }

        /// <summary>
        /// Добавить информацию в статус бар
        /// </summary>
        /// <param name="text">Текст</param>
        /// <param name="isError">Выделить цветом как ошибку или нет</param>
        /// <param name="rank">Приоритет сообщения</param>
        /// <param name="widthRate">Коэффициент ширины виджета в строке статуса</param>
        /// <returns>IDisposable для снятия регистрации</returns>
        IDisposable IOperationService.AddStatusBarInfo([NotNull] string text, bool isError, byte rank, double widthRate)
        {
            // No delegate is involved, so svc's disposable is returned directly, without a
            // DisposableSubscription.
            return svc.AddStatusBarInfo(text, isError, rank, widthRate);
        }

        /// <summary>
        /// Регистрация обработчика, который будет вызываться при рассчете стоимости заказа для разсчета округления
        /// </summary>
        IDisposable IOperationService.RegisterCustomRoundingHandler([NotNull] Func<Data.Orders.IOrder, decimal> callback)
        {
            // The handler returns a decimal for each order; it is wrapped and kept alive until the
            // subscription is disposed.
            var callbackWrapper = new RemotingHelpers.RemotableFunc<Data.Orders.IOrder, decimal>(callback);
            return new DisposableSubscription(svc.RegisterCustomRoundingHandler(callbackWrapper), callbackWrapper);
        }

        /// <summary>
        /// Регистрация обработчика, который будет вызываться перед форматированием документа - чтобы изменить макет
        /// </summary>
        IDisposable IOperationService.RegisterBeforeFormatDocumentHandler([NotNull] Func<(Guid, Data.Print.Document), Data.Print.Document> callback)
        {
            // Before- and after-format handlers share one delegate shape and differ only in the
            // svc member used.
            var callbackWrapper = new RemotingHelpers.RemotableFunc<(Guid, Data.Print.Document), Data.Print.Document>(callback);
            return new DisposableSubscription(svc.RegisterBeforeFormatDocumentHandler(callbackWrapper), callbackWrapper);
        }

        /// <summary>
        /// Регистрация обработчика, который будет вызываться после форматирования документа - чтобы изменить макет
        /// </summary>
        IDisposable IOperationService.RegisterAfterFormatDocumentHandler([NotNull] Func<(Guid, Data.Print.Document), Data.Print.Document> callback)
        {
            // Same wrapping as RegisterBeforeFormatDocumentHandler.
            var callbackWrapper = new RemotingHelpers.RemotableFunc<(Guid, Data.Print.Document), Data.Print.Document>(callback);
            return new DisposableSubscription(svc.RegisterAfterFormatDocumentHandler(callbackWrapper), callbackWrapper);
        }

        /// <summary>
        /// Получить продукт по штрих-коду
        /// </summary>
        /// <param name="barcode">Штрих-код.</param>
        /// <param name="includeDeleted">Включить удалённые продукты.</param>
        Data.Assortment.IProduct IOperationService.GetProductByBarcode([NotNull] string barcode, bool includeDeleted)
        {
            // includeDeleted is forwarded with the barcode string unchanged.
            return svc.GetProductByBarcode(barcode, includeDeleted);
        }

        void IOperationService.ChangeRideExternalCourier(Guid rideId, [CanBeNull] string courierName, [CanBeNull] string courierPhone, [CanBeNull] string courierComment, [NotNull] ICredentials credentials)
        {
            // The three courier fields may be null.
            svc.ChangeRideExternalCourier(rideId, courierName, courierPhone, courierComment, credentials);
        }

        void IOperationService.ChangeRideStatus(Guid rideId, Data.Brd.RideStatus newStatus, [CanBeNull] string statusDetails, [NotNull] ICredentials credentials)
        {
            // statusDetails may be null; newStatus is an enum value.
            svc.ChangeRideStatus(rideId, newStatus, statusDetails, credentials);
        }

        void IOperationService.ChangeRideExternalId(Guid rideId, string externalId)
        {
            // externalId has no annotation here and is passed as given.
            svc.ChangeRideExternalId(rideId, externalId);
        }

        Data.Brd.Ride IOperationService.TryGetRideByDeliveryOrderId(Guid orderId)
        {
            return svc.TryGetRideByDeliveryOrderId(orderId);
        }

        Data.Device.IWaiterTeam IOperationService.TryGetWaiterTeamForUser([NotNull] IUser user)
        {
            return svc.TryGetWaiterTeamForUser(user);
        }
        
        IDisposable IOperationService.RegisterBuildEInvoiceOrderItemsHandler(
            [NotNull] Func<(Data.Orders.IOrder order, Guid? paymentId, Data.Payments.PaymentSplitMode splitMode, IReadOnlyCollection<(Guid? paymentItemId, decimal consumedAmount, bool isFinalCount)> paymentItemsIds, IReadOnlyCollection<UI.VatInvoiceOrderItem> orderItems), IReadOnlyCollection<UI.VatInvoiceOrderItem>> callback)
        {
            // The callback and wrapper name some elements differently (paymentId against
            // paymentItemId, splitMode against paySplitMode, paymentItemsIds against
            // paySplitDetails). Tuple names do not affect conversion, so every value keeps its
            // position.
            var callbackWrapper = new RemotingHelpers.RemotableFunc<(Data.Orders.IOrder order, Guid? paymentItemId, Data.Payments.PaymentSplitMode paySplitMode, IReadOnlyCollection<(Guid?, decimal, bool)> paySplitDetails, IReadOnlyCollection<UI.VatInvoiceOrderItem> orderItems), IReadOnlyCollection<UI.VatInvoiceOrderItem>>(callback);
            // Wrapper and svc registration are combined as in the other handler registrations.
            return new DisposableSubscription(svc.RegisterBuildEInvoiceOrderItemsHandler(callbackWrapper), callbackWrapper);
        }
        
        void IOperationService.AddOrUpdateKitchenOrderExternalData([NotNull] Data.Kitchen.IKitchenOrder order, [NotNull] string key, [NotNull] Data.Common.ExternalDataItem externalDataItem)
        {
            // key and item are forwarded unchanged.
            svc.AddOrUpdateKitchenOrderExternalData(order, key, externalDataItem);
        }

        void IOperationService.DeleteKitchenOrderExternalData([NotNull] Data.Kitchen.IKitchenOrder order, [NotNull] string key)
        {
            svc.DeleteKitchenOrderExternalData(order, key);
        }
        
        string IOperationService.TryGetKitchenOrderExternalDataByKey([NotNull] Data.Kitchen.IKitchenOrder order, [NotNull] string key)
        {
            return svc.TryGetKitchenOrderExternalDataByKey(order, key);
        }
        
        void IOperationService.AddOrUpdateKitchenOrderItemExternalData([NotNull] Data.Kitchen.IKitchenOrder order, Guid baseOrderItemId, [NotNull] string key, [NotNull] Data.Common.ExternalDataItem externalDataItem)
        {
            // baseOrderItemId selects the item within the order.
            svc.AddOrUpdateKitchenOrderItemExternalData(order, baseOrderItemId, key, externalDataItem);
        }

        void IOperationService.DeleteKitchenOrderItemExternalData([NotNull] Data.Kitchen.IKitchenOrder order, Guid baseOrderItemId, [NotNull] string key)
        {
            svc.DeleteKitchenOrderItemExternalData(order, baseOrderItemId, key);
        }

        string IOperationService.TryGetKitchenOrderItemExternalDataByKey([NotNull] Data.Kitchen.IKitchenOrder order, Guid baseOrderItemId, [NotNull] string key)
        {
            return svc.TryGetKitchenOrderItemExternalDataByKey(order, baseOrderItemId, key);
        }

        IReadOnlyDictionary<string, string> IOperationService.GetKitchenOrderItemAllExternalData([NotNull] Data.Kitchen.IKitchenOrder order, Guid baseOrderItemId, bool publicDataOnly)
        {
            return svc.GetKitchenOrderItemAllExternalData(order, baseOrderItemId, publicDataOnly);
        }

        IReadOnlyDictionary<string, string> IOperationService.GetKitchenOrderAllExternalData([NotNull] Data.Kitchen.IKitchenOrder order, bool publicDataOnly)
        {
            return svc.GetKitchenOrderAllExternalData(order, publicDataOnly);
        }
        
        void IOperationService.ChangeGroupMainTerminal([NotNull] Data.Organization.ITerminal newTerminal, [NotNull] ICredentials credentials)
        {
            // The new main terminal and credentials are forwarded.
            svc.ChangeGroupMainTerminal(newTerminal, credentials);
        }

        void IOperationService.AddOrUpdateCustomData([NotNull] string key, [NotNull] string value)
        {
            // key and value are forwarded unchanged.
            svc.AddOrUpdateCustomData(key, value);
        }

        bool IOperationService.TryRemoveCustomData([NotNull] string key)
        {
            // Returns svc's boolean result directly.
            return svc.TryRemoveCustomData(key);
        }

        string IOperationService.TryGetCustomData([NotNull] string key)
        {
            return svc.TryGetCustomData(key);
        }

        void IOperationService.ClearCustomData()
        {
            // Parameterless forward.
            svc.ClearCustomData();
        }

        IDictionary<string, string> IOperationService.GetAllCustomData()
        {
            return svc.GetAllCustomData();
        }

        IReadOnlyList<Data.Organization.Sections.IRestaurantSection> IOperationService.GetHostTerminalRestaurantSections()
        {
            return svc.GetHostTerminalRestaurantSections();
        }

        Dictionary<Data.Payments.IAdditionalCurrency, decimal> IOperationService.GetCurrencyRates(DateTime? date)
        {
            // date may be null and is passed as null.
            return svc.GetCurrencyRates(date);
        }

        Dictionary<Data.Payments.IAdditionalCurrency, decimal> IOperationService.GetCurrencyRatesForOrder([NotNull] Data.Orders.IOrder order)
        {
            return svc.GetCurrencyRatesForOrder(order);
        }

        Data.Device.Results.PostResult IOperationService.OpenCashRegisterSession(Data.Device.ICashRegisterInfo cashRegister, [NotNull] ICredentials credentials)
        {
            // cashRegister carries no annotation; credentials are [NotNull].
            return svc.OpenCashRegisterSession(cashRegister, credentials);
        }

        Data.Device.Results.PostResult IOperationService.DoZReport(Data.Device.ICashRegisterInfo cashRegister, bool printCashRegisterTape, [NotNull] ICredentials credentials)
        {
            // printCashRegisterTape is forwarded between register and credentials.
            return svc.DoZReport(cashRegister, printCashRegisterTape, credentials);
        }

        void IOperationService.CashRegisterOpenDrawer(Data.Device.ICashRegisterInfo cashRegister, bool ignoreSuspending, [NotNull] ICredentials credentials)
        {
            // ignoreSuspending is forwarded as given.
            svc.CashRegisterOpenDrawer(cashRegister, ignoreSuspending, credentials);
        }

        bool IOperationService.CashRegisterDrawerIsOpened([NotNull] Data.Device.ICashRegisterInfo cashRegister, [NotNull] ICredentials credentials)
        {
            return svc.CashRegisterDrawerIsOpened(cashRegister, credentials);
        }

        Data.Device.Results.PostResult IOperationService.GetCashRegisterData(Data.Device.ICashRegisterInfo cashRegister, [NotNull] ICredentials credentials)
        {
            return svc.GetCashRegisterData(cashRegister, credentials);
        }

        Data.Device.Results.CashRegisterStatus IOperationService.GetCashRegisterStatus(Data.Device.ICashRegisterInfo cashRegister, [NotNull] IReadOnlyList<Data.Device.Tasks.CashRegisterStatusField> statusFields, [NotNull] ICredentials credentials)
        {
            // statusFields is passed whole.
            return svc.GetCashRegisterStatus(cashRegister, statusFields, credentials);
        }

        Data.Device.Results.QueryInfoResult IOperationService.GetQueryInfo(Data.Device.ICashRegisterInfo cashRegister, [NotNull] ICredentials credentials)
        {
            return svc.GetQueryInfo(cashRegister, credentials);
        }

        Data.Device.Results.DirectIoResult IOperationService.CashRegisterDirectIO(Data.Device.ICashRegisterInfo cashRegister, [NotNull] Data.Device.Tasks.DirectIoTask task, [NotNull] ICredentials credentials)
        {
            // The task object goes to svc unchanged.
            return svc.CashRegisterDirectIO(cashRegister, task, credentials);
        }

        Data.Device.Results.AutosearchDeviceSettingsResult IOperationService.AutosearchSettings(Data.Device.ICashRegisterInfo cashRegister, [NotNull] ICredentials credentials)
        {
            return svc.AutosearchSettings(cashRegister, credentials);
        }

        Data.Device.Results.FiscalTagsResult IOperationService.GetDocumentFiscalTags(Data.Device.ICashRegisterInfo cashRegister, [NotNull] Data.Device.Tasks.GetFiscalTagsTask task, [NotNull] ICredentials credentials)
        {
            return svc.GetDocumentFiscalTags(cashRegister, task, credentials);
        }

        Data.Device.Results.ConfigureDeviceSettingsResult IOperationService.ConfigureSettings(Data.Device.ICashRegisterInfo cashRegister, [NotNull] List<Data.Device.Settings.DeviceSetting> settings, [NotNull] ICredentials credentials)
        {
            // The settings list is passed as received.
            return svc.ConfigureSettings(cashRegister, settings, credentials);
        }

        void IOperationService.CashRegisterStart(Data.Device.ICashRegisterInfo cashRegister, [NotNull] ICredentials credentials)
        {
            // Forwarded start.
            svc.CashRegisterStart(cashRegister, credentials);
        }

        void IOperationService.CashRegisterStop(Data.Device.ICashRegisterInfo cashRegister, [NotNull] ICredentials credentials)
        {
            // Forwarded stop.
            svc.CashRegisterStop(cashRegister, credentials);
        }

        Data.Device.Results.CheckFfd12MarkingResult IOperationService.CheckFfd12Marking(Data.Device.ICashRegisterInfo cashRegister, [NotNull] Data.Device.Tasks.ChequeSale chequeSale, [NotNull] ICredentials credentials)
        {
            // Returns svc's marking check result directly.
            return svc.CheckFfd12Marking(cashRegister, chequeSale, credentials);            
        }

        /// <summary>
        /// Пытаемся определить ТБС, который работает с данным типом точки выдачи
        /// </summary>
        Data.Organization.IPointOfSale IOperationService.TryGetPointOfSaleByCookingPlaceType([NotNull] Data.Orders.ICookingPlaceType cookingPlaceType)
        {
            // Returns svc's result directly.
            return svc.TryGetPointOfSaleByCookingPlaceType(cookingPlaceType);
        }

        Data.Device.Settings.PrinterDriverParameters IOperationService.GetPrinterDriverParameters([CanBeNull] Data.Device.IPrintingDeviceInfo printer)
        {
            return svc.GetPrinterDriverParameters(printer);
        }

        bool IOperationService.IsConnectedToMainTerminal()
        {
            // Forwarded boolean query.
            return svc.IsConnectedToMainTerminal();
        }

        void IOperationService.ComplexAddOrUpdateKitchenOrderAndItemsExternalData([NotNull] Data.Kitchen.IKitchenOrder order,
            [CanBeNull] IDictionary<string, Data.Common.ExternalDataItem> orderExternalData,
            [CanBeNull] IDictionary<Data.Kitchen.IKitchenOrderCookingItem,
                IDictionary<string, Data.Common.ExternalDataItem>> itemsExternalData)
        {
            // Either dictionary may be null; both go to svc in one call.
            svc.ComplexAddOrUpdateKitchenOrderAndItemsExternalData(order, orderExternalData, itemsExternalData);
        }

        void IOperationService.ComplexDeleteKitchenOrderAndItemsExternalData([NotNull] Data.Kitchen.IKitchenOrder order,
            [CanBeNull] HashSet<string> orderExternalDataKeys,
            [CanBeNull] IDictionary<Data.Kitchen.IKitchenOrderCookingItem, HashSet<string>> itemsExternalDataKeys)
        {
            // Same nullable pattern as the combined add, but with key sets.
            svc.ComplexDeleteKitchenOrderAndItemsExternalData(order, orderExternalDataKeys, itemsExternalDataKeys);
        }

        void IOperationService.PrintCashMemoCheque([NotNull] Data.Orders.PastOrder pastOrder,
            [CanBeNull] Data.Device.IPrintingDeviceInfo printer, [NotNull] ICredentials credentials)
        {
            svc.PrintCashMemoCheque(pastOrder, printer, credentials);
        }

        Data.Print.Document IOperationService.GetCashMemoMarkup([NotNull] Data.Orders.PastOrder pastOrder,
            [CanBeNull] Data.Device.IPrintingDeviceInfo printingDeviceInfo)
        {
            // printingDeviceInfo may be null.
            return svc.GetCashMemoMarkup(pastOrder, printingDeviceInfo);
        }

        void IOperationService.ResetOrderCounter()
        {
            // Parameterless forward.
            svc.ResetOrderCounter();
        }

        IReadOnlyList<Data.Orders.CardLoyaltyDiscount> IOperationService.GetCardLoyaltyDiscounts(Guid orderId)
        {
            return svc.GetCardLoyaltyDiscounts(orderId);
        }

        IReadOnlyCollection<Data.Kitchen.IKitchenOrder> IOperationService.GetKitchenOrders(bool includeExternalData)
        {
            // includeExternalData is forwarded.
            return svc.GetKitchenOrders(includeExternalData);
        }

        Data.Kitchen.IKitchenOrder IOperationService.TryGetKitchenOrderByOrder([CanBeNull] Data.Orders.IOrder baseOrder)
        {
            // baseOrder may be null per [CanBeNull].
            return svc.TryGetKitchenOrderByOrder(baseOrder);
        }

        IObservable<string> IOperationService.GetExternalNotificationSubscription(string subscriptionName)
        {
            // Returns svc's observable directly; subscribing to it is not managed by the facade.
            return svc.GetExternalNotificationSubscription(subscriptionName);
        }

        void IOperationService.InvokeExternalNotification(string subscriptionName, string notificationData)
        {
            // Both strings are forwarded unchanged.
            svc.InvokeExternalNotification(subscriptionName, notificationData);
        }

        IReadOnlyList<string> IOperationService.GetAllExternalNotificationsNames()
        {
            return svc.GetAllExternalNotificationsNames();
        }

        void IOperationService.AddEgaisMarkEventForCocktailsVolume(IReadOnlyCollection<(string exciseStamp, int? volume)> egaisUnsealProductData,
            string fsRarId, DateTime chequeDate, [NotNull] Data.Security.IUser user, [CanBeNull] Data.Organization.Sections.IRestaurantSection section)
        {
            // section may be null; the collection has no annotation.
            svc.AddEgaisMarkEventForCocktailsVolume(egaisUnsealProductData, fsRarId, chequeDate,
                user, section);
        }

        void IOperationService.AddEventToProcessProductDatasIntoClosed([NotNull] IReadOnlyList<(Guid orderItemId, int? volume,
            string exciseStamp, string alcoholCode, decimal discountSum)> productDatas, [NotNull] string fsRarId,
            DateTime date, [NotNull] Data.Security.IUser user, [NotNull] string cashRegisterNumber, [NotNull] string shift, [NotNull] string chequeNumber)
        {
            // All seven arguments go to svc in declaration order.
            svc.AddEventToProcessProductDatasIntoClosed(productDatas, fsRarId, date, user, cashRegisterNumber, shift, chequeNumber);
        }

        IReadOnlyList<Data.Organization.Sections.ITable> IOperationService.GetTables(bool currentGroupMode)
        {
            // currentGroupMode is forwarded.
            return svc.GetTables(currentGroupMode);
        }

        void IOperationService.ExistsEgaisMarkInfo(IReadOnlyCollection<string> exciseStamps, string fsRarId)
        {
            // Returns nothing; svc receives the stamps and id.
            svc.ExistsEgaisMarkInfo(exciseStamps, fsRarId);
        }

        bool IOperationService.IsMainCashConnected()
        {
            // Forwarded boolean query.
            return svc.IsMainCashConnected();
        }

        bool IOperationService.IsMainCashPresent()
        {
            return svc.IsMainCashPresent();
        }

        IReadOnlyList<Data.Security.IRole> IOperationService.GetRoles()
        {
            // Forwarded list query.
            return svc.GetRoles();
        }

        IReadOnlyList<Data.Organization.Sections.IRestaurantSection> IOperationService.GetRestaurantSections()
        {
            return svc.GetRestaurantSections();
        }

        IReadOnlyList<Data.Organization.ITerminalsGroup> IOperationService.GetTerminalsGroups()
        {
            return svc.GetTerminalsGroups();
        }

        IReadOnlyList<Data.Organization.IOrderType> IOperationService.GetOrderTypes()
        {
            // Forwarded list query, paired with GetDeletedOrderTypes.
            return svc.GetOrderTypes();
        }

        IReadOnlyList<Data.Organization.IOrderType> IOperationService.GetDeletedOrderTypes()
        {
            // Reaches a separate svc member from GetOrderTypes.
            return svc.GetDeletedOrderTypes();
        }

        IReadOnlyList<Data.Assortment.IProductGroup> IOperationService.GetProductGroups()
        {
            return svc.GetProductGroups();
        }

        IReadOnlyList<Data.Assortment.IProductCategory> IOperationService.GetProductCategories()
        {
            return svc.GetProductCategories();
        }

        IReadOnlyList<Data.Assortment.IProductItemCategory> IOperationService.GetProductItemCategories()
        {
            return svc.GetProductItemCategories();
        }

        IReadOnlyList<Data.Assortment.IProductScale> IOperationService.GetProductScales()
        {
            return svc.GetProductScales();
        }

        IReadOnlyList<Data.Assortment.IMeasuringUnit> IOperationService.GetMeasuringUnits()
        {
            return svc.GetMeasuringUnits();
        }

        IReadOnlyList<Data.Assortment.IProductSize> IOperationService.GetProductSizes()
        {
            return svc.GetProductSizes();
        }

        IReadOnlyList<Data.Assortment.IProductTag> IOperationService.GetProductTags()
        {
            return svc.GetProductTags();
        }

        IReadOnlyList<Data.Assortment.IProductTagGroup> IOperationService.GetProductTagGroups()
        {
            return svc.GetProductTagGroups();
        }

        IReadOnlyList<Data.Assortment.ICompoundItemTemplate> IOperationService.GetCompoundItemTemplates()
        {
            return svc.GetCompoundItemTemplates();
        }

        IReadOnlyList<Data.Orders.ICookingPlaceType> IOperationService.GetCookingPlaceTypes()
        {
            return svc.GetCookingPlaceTypes();
        }

        IReadOnlyList<Data.Orders.IPriceCategory> IOperationService.GetPriceCategories()
        {
            return svc.GetPriceCategories();
        }

        IReadOnlyList<Data.Orders.IDiscountType> IOperationService.GetDiscountTypes()
        {
            return svc.GetDiscountTypes();
        }

        IReadOnlyList<Data.Orders.IDiscountCard> IOperationService.GetDiscountCards()
        {
            return svc.GetDiscountCards();
        }

        IReadOnlyList<Data.ProductStocks.IProductStocksList> IOperationService.GetProductStocksLists()
        {
            return svc.GetProductStocksLists();
        }

        IReadOnlyList<Data.Brd.IDeliveryCancelCause> IOperationService.GetDeliveryCancelCauses()
        {
            return svc.GetDeliveryCancelCauses();
        }

        IReadOnlyList<Data.Brd.IRegion> IOperationService.GetRegions()
        {
            return svc.GetRegions();
        }

        IReadOnlyList<Data.Brd.ICity> IOperationService.GetCities()
        {
            return svc.GetCities();
        }

        IReadOnlyList<Data.Brd.IMarketingSource> IOperationService.GetMarketingSources()
        {
            return svc.GetMarketingSources();
        }

        IReadOnlyList<Data.Brd.ISurveyItem> IOperationService.GetSurveyItems()
        {
            return svc.GetSurveyItems();
        }

        IReadOnlyList<Data.Payments.IPaymentType> IOperationService.GetPaymentTypes()
        {
            return svc.GetPaymentTypes();
        }

        IReadOnlyList<Data.Taxes.ITaxCategory> IOperationService.GetTaxCategories()
        {
            return svc.GetTaxCategories();
        }

        IReadOnlyList<Data.Device.ICashRegisterInfo> IOperationService.GetCashRegisterInfos()
        {
            return svc.GetCashRegisterInfos();
        }

        IReadOnlyList<Data.Device.IPrintingDeviceInfo> IOperationService.GetPrintingDeviceInfos()
        {
            return svc.GetPrintingDeviceInfos();
        }

        IReadOnlyList<Data.Device.ICafeSession> IOperationService.GetCafeSessions()
        {
            return svc.GetCafeSessions();
        }

        IReadOnlyList<Data.Device.IWaiterTeam> IOperationService.GetWaiterTeams()
        {
            return svc.GetWaiterTeams();
        }

        IReadOnlyList<Data.Documents.IDocument> IOperationService.GetDocuments()
        {
            return svc.GetDocuments();
        }

        Data.Security.IUser IOperationService.TryGetUserById(Guid id)
        {
            // Each Try and non-Try pair from here on forwards the same id to two different svc
            // members. Any difference in how a missing id is handled lies in svc, not in the
            // facade.
            return svc.TryGetUserById(id);
        }

        Data.Security.IUser IOperationService.GetUserById(Guid id)
        {
            // Forwarded by id.
            return svc.GetUserById(id);
        }

        Data.Security.IRole IOperationService.TryGetRoleById(Guid id)
        {
            return svc.TryGetRoleById(id);
        }

        Data.Security.IRole IOperationService.GetRoleById(Guid id)
        {
            return svc.GetRoleById(id);
        }

        Data.Organization.Sections.ITable IOperationService.TryGetTableById(Guid id)
        {
            return svc.TryGetTableById(id);
        }

        Data.Organization.Sections.ITable IOperationService.GetTableById(Guid id)
        {
            return svc.GetTableById(id);
        }

        Data.Organization.Sections.IRestaurantSection IOperationService.TryGetRestaurantSectionById(Guid id)
        {
            return svc.TryGetRestaurantSectionById(id);
        }

        Data.Organization.Sections.IRestaurantSection IOperationService.GetRestaurantSectionById(Guid id)
        {
            return svc.GetRestaurantSectionById(id);
        }

        Data.Organization.ITerminalsGroup IOperationService.TryGetTerminalsGroupById(Guid id)
        {
            return svc.TryGetTerminalsGroupById(id);
        }

        Data.Organization.ITerminalsGroup IOperationService.GetTerminalsGroupById(Guid id)
        {
            return svc.GetTerminalsGroupById(id);
        }

        Data.Organization.ITerminal IOperationService.TryGetTerminalById(Guid id)
        {
            // Forwarded by id.
            return svc.TryGetTerminalById(id);
        }

        Data.Organization.ITerminal IOperationService.GetTerminalById(Guid id)
        {
            return svc.GetTerminalById(id);
        }

        Data.Organization.IConception IOperationService.TryGetConceptionById(Guid id)
        {
            return svc.TryGetConceptionById(id);
        }

        Data.Organization.IConception IOperationService.GetConceptionById(Guid id)
        {
            return svc.GetConceptionById(id);
        }

        Data.Organization.IPointOfSale IOperationService.TryGetPointOfSaleById(Guid id)
        {
            return svc.TryGetPointOfSaleById(id);
        }

        Data.Organization.IPointOfSale IOperationService.GetPointOfSaleById(Guid id)
        {
            return svc.GetPointOfSaleById(id);
        }

        Data.Organization.IOrderType IOperationService.TryGetOrderTypeById(Guid id)
        {
            return svc.TryGetOrderTypeById(id);
        }

        Data.Organization.IOrderType IOperationService.GetOrderTypeById(Guid id)
        {
            return svc.GetOrderTypeById(id);
        }

        Data.Assortment.IProduct IOperationService.TryGetProductById(Guid id)
        {
            // Forwarded by id.
            return svc.TryGetProductById(id);
        }

        Data.Assortment.IProduct IOperationService.GetProductById(Guid id)
        {
            return svc.GetProductById(id);
        }

        Data.Assortment.IProductGroup IOperationService.TryGetProductGroupById(Guid id)
        {
            return svc.TryGetProductGroupById(id);
        }

        Data.Assortment.IProductGroup IOperationService.GetProductGroupById(Guid id)
        {
            return svc.GetProductGroupById(id);
        }

        Data.Assortment.IProductCategory IOperationService.TryGetProductCategoryById(Guid id)
        {
            return svc.TryGetProductCategoryById(id);
        }

        Data.Assortment.IProductCategory IOperationService.GetProductCategoryById(Guid id)
        {
            return svc.GetProductCategoryById(id);
        }

        Data.Assortment.IProductItemCategory IOperationService.TryGetProductItemCategoryById(Guid id)
        {
            return svc.TryGetProductItemCategoryById(id);
        }

        Data.Assortment.IProductItemCategory IOperationService.GetProductItemCategoryById(Guid id)
        {
            return svc.GetProductItemCategoryById(id);
        }

        Data.Assortment.IProductScale IOperationService.TryGetProductScaleById(Guid id)
        {
            return svc.TryGetProductScaleById(id);
        }

        Data.Assortment.IProductScale IOperationService.GetProductScaleById(Guid id)
        {
            return svc.GetProductScaleById(id);
        }

        Data.Assortment.IMeasuringUnit IOperationService.TryGetMeasuringUnitById(Guid id)
        {
            return svc.TryGetMeasuringUnitById(id);
        }

        Data.Assortment.IMeasuringUnit IOperationService.GetMeasuringUnitById(Guid id)
        {
            return svc.GetMeasuringUnitById(id);
        }

        Data.Assortment.IProductSize IOperationService.TryGetProductSizeById(Guid id)
        {
            return svc.TryGetProductSizeById(id);
        }

        Data.Assortment.IProductSize IOperationService.GetProductSizeById(Guid id)
        {
            return svc.GetProductSizeById(id);
        }

        Data.Assortment.IProductTag IOperationService.TryGetProductTagById(Guid id)
        {
            return svc.TryGetProductTagById(id);
        }

        Data.Assortment.IProductTag IOperationService.GetProductTagById(Guid id)
        {
            return svc.GetProductTagById(id);
        }

        Data.Assortment.IProductTagGroup IOperationService.TryGetProductTagGroupById(Guid id)
        {
            return svc.TryGetProductTagGroupById(id);
        }

        Data.Assortment.IProductTagGroup IOperationService.GetProductTagGroupById(Guid id)
        {
            return svc.GetProductTagGroupById(id);
        }

        Data.Assortment.ICompoundItemTemplate IOperationService.TryGetCompoundItemTemplateById(Guid id)
        {
            return svc.TryGetCompoundItemTemplateById(id);
        }

        Data.Assortment.ICompoundItemTemplate IOperationService.GetCompoundItemTemplateById(Guid id)
        {
            return svc.GetCompoundItemTemplateById(id);
        }

        Data.Orders.IRemovalType IOperationService.TryGetRemovalTypeById(Guid id)
        {
            return svc.TryGetRemovalTypeById(id);
        }

        Data.Orders.IRemovalType IOperationService.GetRemovalTypeById(Guid id)
        {
            return svc.GetRemovalTypeById(id);
        }

        Data.Orders.IOrder IOperationService.TryGetOrderById(Guid id)
        {
            // Forwarded by id.
            return svc.TryGetOrderById(id);
        }

        Data.Orders.IOrder IOperationService.GetOrderById(Guid id)
        {
            return svc.GetOrderById(id);
        }

        Data.Orders.IDeliveryOrder IOperationService.TryGetDeliveryOrderById(Guid id)
        {
            return svc.TryGetDeliveryOrderById(id);
        }

        Data.Orders.IDeliveryOrder IOperationService.GetDeliveryOrderById(Guid id)
        {
            return svc.GetDeliveryOrderById(id);
        }

        Data.Orders.ICookingPlaceType IOperationService.TryGetCookingPlaceTypeById(Guid id)
        {
            return svc.TryGetCookingPlaceTypeById(id);
        }

        Data.Orders.ICookingPlaceType IOperationService.GetCookingPlaceTypeById(Guid id)
        {
            return svc.GetCookingPlaceTypeById(id);
        }

        Data.Orders.IPriceCategory IOperationService.TryGetPriceCategoryById(Guid id)
        {
            return svc.TryGetPriceCategoryById(id);
        }

        Data.Orders.IPriceCategory IOperationService.GetPriceCategoryById(Guid id)
        {
            return svc.GetPriceCategoryById(id);
        }

        Data.Orders.IDiscountType IOperationService.TryGetDiscountTypeById(Guid id)
        {
            return svc.TryGetDiscountTypeById(id);
        }

        Data.Orders.IDiscountType IOperationService.GetDiscountTypeById(Guid id)
        {
            return svc.GetDiscountTypeById(id);
        }

        Data.Orders.IDiscountCard IOperationService.TryGetDiscountCardById(Guid id)
        {
            return svc.TryGetDiscountCardById(id);
        }

        Data.Orders.IDiscountCard IOperationService.GetDiscountCardById(Guid id)
        {
            return svc.GetDiscountCardById(id);
        }

        Data.Kitchen.IKitchenOrder IOperationService.TryGetKitchenOrderById(Guid id)
        {
            return svc.TryGetKitchenOrderById(id);
        }

        Data.Kitchen.IKitchenOrder IOperationService.GetKitchenOrderById(Guid id)
        {
            return svc.GetKitchenOrderById(id);
        }

        Data.ProductStocks.IProductStocksList IOperationService.TryGetProductStocksListById(Guid id)
        {
            return svc.TryGetProductStocksListById(id);
        }

        Data.ProductStocks.IProductStocksList IOperationService.GetProductStocksListById(Guid id)
        {
            return svc.GetProductStocksListById(id);
        }

        Data.Brd.IDeliveryCancelCause IOperationService.TryGetDeliveryCancelCauseById(Guid id)
        {
            return svc.TryGetDeliveryCancelCauseById(id);
        }

        Data.Brd.IDeliveryCancelCause IOperationService.GetDeliveryCancelCauseById(Guid id)
        {
            return svc.GetDeliveryCancelCauseById(id);
        }

        /// <summary>
        /// Forwarded by id.
        /// </summary>
        Data.Brd.IReserve IOperationService.TryGetReserveById(Guid id)
        {
            return svc.TryGetReserveById(id);
        }

        Data.Brd.IReserve IOperationService.GetReserveById(Guid id)
        {
            return svc.GetReserveById(id);
        }

        Data.Brd.IRegion IOperationService.TryGetRegionById(Guid id)
        {
            return svc.TryGetRegionById(id);
        }

        Data.Brd.IRegion IOperationService.GetRegionById(Guid id)
        {
            return svc.GetRegionById(id);
        }

        Data.Brd.ICity IOperationService.TryGetCityById(Guid id)
        {
            return svc.TryGetCityById(id);
        }

        Data.Brd.ICity IOperationService.GetCityById(Guid id)
        {
            return svc.GetCityById(id);
        }

        Data.Brd.IStreet IOperationService.TryGetStreetById(Guid id)
        {
            return svc.TryGetStreetById(id);
        }

        Data.Brd.IStreet IOperationService.GetStreetById(Guid id)
        {
            return svc.GetStreetById(id);
        }

        Data.Brd.IClient IOperationService.TryGetClientById(Guid id)
        {
            return svc.TryGetClientById(id);
        }

        Data.Brd.IClient IOperationService.GetClientById(Guid id)
        {
            return svc.GetClientById(id);
        }

        Data.Brd.IMarketingSource IOperationService.TryGetMarketingSourceById(Guid id)
        {
            return svc.TryGetMarketingSourceById(id);
        }

        Data.Brd.IMarketingSource IOperationService.GetMarketingSourceById(Guid id)
        {
            return svc.GetMarketingSourceById(id);
        }

        Data.Brd.ISurveyItem IOperationService.TryGetSurveyItemById(Guid id)
        {
            return svc.TryGetSurveyItemById(id);
        }

        Data.Brd.ISurveyItem IOperationService.GetSurveyItemById(Guid id)
        {
            return svc.GetSurveyItemById(id);
        }

        /// <summary>
        /// Forwarded by id.
        /// </summary>
        Data.Payments.IPaymentType IOperationService.TryGetPaymentTypeById(Guid id)
        {
            return svc.TryGetPaymentTypeById(id);
        }

        Data.Payments.IPaymentType IOperationService.GetPaymentTypeById(Guid id)
        {
            return svc.GetPaymentTypeById(id);
        }

        Data.Taxes.ITaxCategory IOperationService.TryGetTaxCategoryById(Guid id)
        {
            return svc.TryGetTaxCategoryById(id);
        }

        Data.Taxes.ITaxCategory IOperationService.GetTaxCategoryById(Guid id)
        {
            return svc.GetTaxCategoryById(id);
        }

        Data.Device.ICashRegisterInfo IOperationService.TryGetCashRegisterInfoById(Guid id)
        {
            return svc.TryGetCashRegisterInfoById(id);
        }

        Data.Device.ICashRegisterInfo IOperationService.GetCashRegisterInfoById(Guid id)
        {
            return svc.GetCashRegisterInfoById(id);
        }

        Data.Device.IPrintingDeviceInfo IOperationService.TryGetPrintingDeviceInfoById(Guid id)
        {
            return svc.TryGetPrintingDeviceInfoById(id);
        }

        Data.Device.IPrintingDeviceInfo IOperationService.GetPrintingDeviceInfoById(Guid id)
        {
            return svc.GetPrintingDeviceInfoById(id);
        }

        Data.Device.ICafeSession IOperationService.TryGetCafeSessionById(Guid id)
        {
            return svc.TryGetCafeSessionById(id);
        }

        Data.Device.ICafeSession IOperationService.GetCafeSessionById(Guid id)
        {
            return svc.GetCafeSessionById(id);
        }

        Data.Device.IWaiterTeam IOperationService.TryGetWaiterTeamById(Guid id)
        {
            return svc.TryGetWaiterTeamById(id);
        }

        Data.Device.IWaiterTeam IOperationService.GetWaiterTeamById(Guid id)
        {
            return svc.GetWaiterTeamById(id);
        }

        Data.Documents.IDocument IOperationService.TryGetDocumentById(Guid id)
        {
            return svc.TryGetDocumentById(id);
        }

        Data.Documents.IDocument IOperationService.GetDocumentById(Guid id)
        {
            // Forwarded by id.
            return svc.GetDocumentById(id);
        }

        Data.Organization.Sections.ISectionSchema IOperationService.TryGetSectionSchemaByRestaurantSection(Data.Organization.Sections.IRestaurantSection restaurantSection)
        {
            // restaurantSection has no annotation and is passed as given.
            return svc.TryGetSectionSchemaByRestaurantSection(restaurantSection);
        }

        Data.Assortment.IProductGroup IOperationService.TryGetParentByProduct(Data.Assortment.IProduct product)
        {
            return svc.TryGetParentByProduct(product);
        }

        IReadOnlyList<Data.Organization.Sections.IRestaurantSection> IOperationService.GetIncludedInMenuSectionsByProduct(Data.Assortment.IProduct product)
        {
            return svc.GetIncludedInMenuSectionsByProduct(product);
        }

        IReadOnlyList<Data.Organization.Sections.IRestaurantSection> IOperationService.TryGetIncludedInMenuSectionsByProduct(Data.Assortment.IProduct product)
        {
            // Like its non-Try pair, it forwards the product to its own svc member.
            return svc.TryGetIncludedInMenuSectionsByProduct(product);
        }

        IReadOnlyList<Data.Assortment.IProductSize> IOperationService.GetDisabledSizesByProduct(Data.Assortment.IProduct product)
        {
            return svc.GetDisabledSizesByProduct(product);
        }

        IReadOnlyList<Data.Assortment.IProductSize> IOperationService.TryGetDisabledSizesByProduct(Data.Assortment.IProduct product)
        {
            return svc.TryGetDisabledSizesByProduct(product);
        }

        IReadOnlyList<Data.Assortment.ITemplatedModifierParams> IOperationService.GetTemplatedModifiersParamsByProduct(Data.Assortment.IProduct product)
        {
            return svc.GetTemplatedModifiersParamsByProduct(product);
        }

        IReadOnlyList<Data.Assortment.ITemplatedModifierParams> IOperationService.TryGetTemplatedModifiersParamsByProduct(Data.Assortment.IProduct product)
        {
            return svc.TryGetTemplatedModifiersParamsByProduct(product);
        }

        Data.Assortment.IProductGroup IOperationService.TryGetParentByProductGroup(Data.Assortment.IProductGroup productGroup)
        {
            return svc.TryGetParentByProductGroup(productGroup);
        }

        IReadOnlyList<Data.Assortment.IProduct> IOperationService.GetChildProductsByProductGroup(Data.Assortment.IProductGroup productGroup)
        {
            return svc.GetChildProductsByProductGroup(productGroup);
        }

        IReadOnlyList<Data.Assortment.IProduct> IOperationService.TryGetChildProductsByProductGroup(Data.Assortment.IProductGroup productGroup)
        {
            // Forwarded to svc.
            return svc.TryGetChildProductsByProductGroup(productGroup);
        }

        IReadOnlyList<Data.Assortment.IProductGroup> IOperationService.GetChildGroupsByProductGroup(Data.Assortment.IProductGroup productGroup)
        {
            return svc.GetChildGroupsByProductGroup(productGroup);
        }

        IReadOnlyList<Data.Assortment.IProductGroup> IOperationService.TryGetChildGroupsByProductGroup(Data.Assortment.IProductGroup productGroup)
        {
            // Last of the pair-wise forwards.
            return svc.TryGetChildGroupsByProductGroup(productGroup);
        }

        /// <summary>
        /// Возвращаемое значение регистраций - для завершения регистрации
        /// </summary>
        private sealed class DisposableSubscription : IDisposable
        {
            /// <summary>
            /// The registration returned by svc; it is disposed before the wrappers.
            /// </summary>
            readonly IDisposable subscription;
            /// <summary>
            /// Wrappers created by the facade for this registration; every call site in this class
            /// passes exactly one.
            /// </summary>
            readonly RemotingHelpers.DisconnectableMarshalByRefObject[] callbackWrappers;

            /// <summary>
            /// Declared params, so calling with no wrappers gives an empty array rather than null.
            /// </summary>
            public DisposableSubscription([NotNull] IDisposable subscription, [NotNull] params RemotingHelpers.DisconnectableMarshalByRefObject[] callbackWrappers)
            {
                // Rejecting null here keeps Dispose free of null checks.
                if (subscription == null)
                    throw new ArgumentNullException("subscription");
                // Only an explicit null array is rejected; an empty array is accepted.
                if (callbackWrappers == null)
                    throw new ArgumentNullException("callbackWrappers");
                this.subscription = subscription;
                this.callbackWrappers = callbackWrappers;
            }

            /// <summary>
            /// There is no disposed flag, so a second call repeats both steps.
            /// </summary>
            public void Dispose()
            {
                // The registration is ended first. If it throws, the loop below does not run and
                // the wrappers stay undisposed.
                subscription.Dispose();
                // Each wrapper is disposed in array order.
                foreach (var callbackWrapper in callbackWrappers)
                    callbackWrapper.Dispose();
            }
        }
    }
}
