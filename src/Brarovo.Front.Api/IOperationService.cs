using System;
using System.Collections.Generic;
using System.Reactive;
using System.Runtime.Serialization;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Brd;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Device;
using Brarovo.Front.Api.Data.Device.Results;
using Brarovo.Front.Api.Data.Device.Settings;
using Brarovo.Front.Api.Data.Device.Tasks;
using Brarovo.Front.Api.Data.DataTransferObjects;
using Brarovo.Front.Api.Data.Documents;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.Data.Organization;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization.Sections;
using Brarovo.Front.Api.Data.Payments;
using Brarovo.Front.Api.Data.Print;
using Brarovo.Front.Api.Data.PreliminaryOrders;
using Brarovo.Front.Api.Data.ProductStocks;
using Brarovo.Front.Api.Data.Search;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Data.Taxes;
using Brarovo.Front.Api.Data.Users;
using Brarovo.Front.Api.Editors;
using Brarovo.Front.Api.Exceptions;
using Brarovo.Front.Api.OperationContexts;
using Brarovo.Front.Api.UI;

namespace Brarovo.Front.Api
{
    /// <summary>
    /// Интерфейс получения общих сервисов
    /// </summary>
    public interface IOperationService
    {
        #region Внешние операции

        /// <summary>
        /// Регистрирует внешнюю операцию
        /// </summary>
        /// <param name="serviceName">Имя сервиса</param>
        /// <param name="operationName">Имя операции</param>
        /// <param name="callback">
        /// Делегат, который вызывается из клиентских слоёв при вызове данной операции. 
        /// В качестве параметра он принимает кортеж из данных, сохранившихся при вызове операции.
        /// Кортеж содержит данные вызвавшей операцию стороны - запрос, имя логина, номер сессии, идентификатор терминала, с которого был вызван запрос.
        /// </param>
        /// <param name="binder">Биндер для десериализации объектов типа TRequest и TResponse. Может быть <c>null</c>.</param>
        /// <param name="surrogateSelector">Селектор для сериализации объектов типа TRequest и TResponse. Может быть <c>null</c>.</param>
        [PublicAPI]
        [NotNull]
        IDisposable RegisterExternalOperation<TRequest, TResponse>(
            [NotNull] string serviceName,
            [NotNull] string operationName,
            [NotNull] Func<ValueTuple<TRequest, string, int, Guid>, TResponse> callback,
            SerializationBinder binder = null,
            ISurrogateSelector surrogateSelector = null
            );

        /// <summary>
        /// Вызывает операцию у другого модуля.
        /// Обработчик должен быть зарегистрирован через метод RegisterExternalOperation
        /// </summary>
        /// <typeparam name="TRequest">Тип передаваемого запроса</typeparam>
        /// <typeparam name="TResponse">Тип получаемого ответа</typeparam>
        /// <param name="pluginModuleId">Идентификатор модуля плагина</param>
        /// <param name="serviceName">Имя сервиса</param>
        /// <param name="operationName">Имя операции</param>
        /// <param name="request">Объект, который будет передан в callback, вызванной в другом модуле</param>
        /// <param name="terminal">Терминал, который нужно указать в качестве источника вызова операции. 
        /// Если null, то устанавливается локальный терминал.</param>
        /// <param name="binder">Биндер для десериализации объектов типа TRequest и TResponse. Может быть <c>null</c>.</param>
        /// <param name="surrogateSelector">Селектор для сериализации объектов типа TRequest и TResponse. Может быть <c>null</c>.</param>
        /// <returns>Ответ удалённой операции</returns>
        [PublicAPI]
        [CanBeNull]
        TResponse CallExternalOperation<TRequest, TResponse>(
            int pluginModuleId,
            [NotNull] string serviceName,
            [NotNull] string operationName,
            [CanBeNull] TRequest request,
            ITerminal terminal = null,
            SerializationBinder binder = null,
            ISurrogateSelector surrogateSelector = null);
        #endregion
        
        #region Long-running операции

        /// <summary>
        /// Начать долговременную операцию.
        /// Во время её выполнения этот сервис проверяет статус приложения.
        /// В случае выхода программы, операция корректно отменяется.
        /// Нельзя начинать другие долгие операции в теле данной.
        /// Для отмены операции, можно выбросить <see cref="PluginOperationCanceledException"/>.
        /// Если же выбрасывать другие исключения, то будет отображена ошибка пользователю,
        /// вместе с сообщением об ошибке, где будет отображён <see cref="Exception.Message"/>.
        /// </summary>
        /// <param name="continuousOperation">Действия, которые необходимо совершить.</param>
        /// <typeparam name="T">Тип возвращаемого значения</typeparam>
        /// <returns>Результат операции</returns>
        [PublicAPI]
        T ExecuteContinuousOperation<T>([NotNull] Func<IOperationService, T> continuousOperation);

        #endregion

        #region Сервисные операции

        /// <summary> Полномочия (права доступа) учетной записи по умолчанию </summary>
        [NotNull]
        ICredentials GetDefaultCredentials();

        /// <summary> Аутентификация и получение полномочий по PIN-коду пользователя </summary>
        /// <param name="pin"> PIN-код пользователя </param>
        [NotNull]
        ICredentials AuthenticateByPin([NotNull] string pin);

        /// <summary> Аутентификация и получение полномочий по объекту пользователя </summary>
        /// <param name="user"> Пользователь </param>
        /// <param name="clientId"> Id клиента, требующего авторизацию </param>
        [NotNull]
        ICredentials AuthenticateByUser([NotNull] IUser user, Guid clientId);

        /// <summary> Пользователь по полномочиям </summary>
        /// <param name="credentials"> Полномочия пользователя </param>
        [NotNull]
        IUser GetUser([NotNull] ICredentials credentials);

        /// <summary>
        /// Получить всех пользователей. 
        /// Активных и удаленных. 
        /// Используются в том числе для формирования журнала событий
        /// </summary>
        [NotNull]
        IReadOnlyList<IUser> GetUsers(bool fromAllDepartments = false);

        /// <summary>
        /// Получить полное имя пользователя.
        /// </summary>
        [NotNull]
        UserFullName GetUserFullName(IUser user);

        /// <summary> Получить список заказов </summary>
        /// <param name="includeDeleted"> Включать удаленные заказы в список </param>
        /// <param name="excludeDeliveryOrders"> Исключить доставки из списка </param>
        [NotNull]
        IReadOnlyList<IOrder> GetOrders(bool includeDeleted = false, bool excludeDeliveryOrders = false);

        /// <summary> Получить список доставок </summary>
        /// <param name="includeDeleted"> Включать удаленные заказы в список </param>
        [NotNull]
        IReadOnlyList<IDeliveryOrder> GetDeliveryOrders(bool includeDeleted = false);

        /// <summary> Получить резервы и банкеты </summary>
        [NotNull]
        IReadOnlyList<IReserve> GetReserves();
        
        /// <summary> Получить измененные заказы (добавленые или измененные) </summary>
        /// <param name="revisionFrom"> ревизия </param>
        /// <param name="excludeDeliveryOrders"> Исключить доставки из списка </param>
        [NotNull]
        ChangedEntities<IOrder> GetChangedOrders(int revisionFrom, bool excludeDeliveryOrders = false);
        
        /// <summary> Получить измененные доставки (добавленые или измененные) </summary>
        /// <param name="revisionFrom"> ревизия </param>
        [NotNull]
        ChangedEntities<IDeliveryOrder> GetChangedDeliveryOrders(int revisionFrom);

        /// <summary>Получить измененные кухонные заказы (добавленные или измененные)</summary>
        /// <param name="revisionFrom">ревизия</param>
        [NotNull]
        ChangedEntities<IKitchenOrder> GetChangedKitchenOrders(int revisionFrom); 
        
        /// <summary> Получить измененные резервы (добавленые или измененные) </summary>
        /// <param name="revisionFrom"> ревизия </param>
        [NotNull]
        ChangedEntities<IReserve> GetChangedReserves(int revisionFrom);

        
        /// <summary> Активность типа скидки для доставок </summary>
        /// <param name="discountType">Тип скидки</param>
        [NotNull]
        bool IsActiveForDeliveries([NotNull] IDiscountType discountType);

        /// <summary> Вычисляет загрузку терминала доставки </summary>
        [NotNull]
        IDeliveryTerminalWorkload CalculateDeliveryTerminalWorkload();

        /// <summary> Получить точку продажи для работы с доставками </summary>
        [NotNull]
        IRestaurantSection GetDeliverySection();

        /// <summary> Активен ли режим доставки </summary>
        [NotNull]
        bool IsDeliveryActive();

        /// <summary> Оформлен ли на заказ VAT-инвойс </summary>
        /// <param name="orderId">Id заказа</param>
        [NotNull]
        bool IsOrderHasVatInvoice(Guid orderId);

        /// <summary> Активно ли подтверждение доставок </summary>
        [NotNull]
        bool IsDeliveryConfirmationActive();

        /// <summary> Отменить требующую подтверждения доставку </summary>
        void CancelNewDelivery([NotNull] IDeliveryOrder delivery, [NotNull] IDeliveryCancelCause cancelCause, [CanBeNull] string cancelComment, [NotNull] ICredentials credentials);

        /// <summary> Подготовить доставку к отправке. Если throwOnChanges = true, то при обнаружении, что доставка 
        /// изменилась кем-то параллельно, выбрасывается исключение без изменения ревизии доставки. </summary> 
        void PrepareDeliveryForSending([NotNull] IDeliveryOrder delivery, [NotNull] ICredentials credentials, bool throwOnChanges = false);

        /// <summary> Отправить доставку </summary>
        void SendDelivery([NotNull] IDeliveryOrder delivery, [NotNull] ICredentials credentials);

        /// <summary> Отменить отправку доставки </summary>
        void CancelSend([NotNull] IDeliveryOrder delivery, [NotNull] ICredentials credentials);

        /// <summary> Напечатать счет доставки </summary>
        void PrintDeliveryBill([NotNull] IDeliveryOrder delivery, [NotNull] ICredentials credentials);

        /// <summary> Изменить оценку полученной доставки </summary>
        /// <param name="DeliveryId"> GUID доставки </param>
        /// <param name="OpinionComment"> Комментарий </param>
        /// <param name="Marks"> Оценки </param>
        void ChangeDeliveryOpinion(Guid DeliveryId, string OpinionComment, IDictionary<Guid, int> Marks);

        /// <summary> Получить Id агента текущей базы </summary>
        [NotNull]
        Guid GetHostAgentId();

        /// <summary> Получить Id текущей базы </summary>
        [NotNull]
        Guid GetHostDatabaseId();

        /// <summary> Получить текущий терминал (компьютер) </summary>
        [NotNull]
        ITerminal GetHostTerminal();

        /// <summary> Получить все терминалы (компьютеры) </summary>
        [NotNull]
        IReadOnlyList<ITerminal> GetTerminals();

        /// <summary> Получить настройки текущего терминала </summary>
        [NotNull]
        IHostTerminalSettings GetHostTerminalSettings();

        /// <summary> Получить точки продаж для текущего терминала </summary>
        [NotNull]
        IReadOnlyList<IPointOfSale> GetHostTerminalPointsOfSale();

        /// <summary> Получить группу терминалов, к которой подключен текущий терминал </summary>
        [NotNull]
        ITerminalsGroup GetHostTerminalsGroup();

        /// <summary> Получить точки продаж для выбраной группы терминалов </summary>
        /// <param name="terminalsGroup"> </param>
        [NotNull]
        IReadOnlyList<IPointOfSale> GetTerminalsGroupPointsOfSale([NotNull] ITerminalsGroup terminalsGroup);

        /// <summary> Получить секции для выбраной группы терминалов </summary>
        /// <param name="terminalsGroup"> </param>
        /// <seealso cref="GetTerminalsGroupPointsOfSale"/>
        [NotNull]
        IReadOnlyList<IRestaurantSection> GetTerminalsGroupRestaurantSections([NotNull] ITerminalsGroup terminalsGroup);

        /// <summary> Получить терминалы выбраной группы терминалов </summary>
        [NotNull]
        IReadOnlyList<ITerminal> GetTerminalsGroupTerminals([NotNull] ITerminalsGroup terminalsGroup);
        ///<summary>
        /// Возвращает адрес терминала или null, если его не удалось получить
        ///</summary>
        [CanBeNull]
        string TryGetTerminalAddress([NotNull] ITerminal terminal);

        /// <summary> Получить ресторан текущей базы </summary>
        [NotNull]
        IRestaurant GetHostRestaurant();

        /// <summary> Получить настройки доставки текущей базы </summary>
        [NotNull]
        IDeliverySettings GetHostDeliverySettings();

        /// <summary> Получить FrontDeliverySettings </summary>
        [NotNull]
        IFrontDeliverySettings GetFrontDeliverySettings();

        /// <summary> Получить значение external_data c заданным ключом заказа/доставки </summary>
        /// <param name="order">Заказ/Доставка </param>
        /// <param name="key">Ключ </param>
        [CanBeNull]
        string TryGetOrderExternalDataByKey([NotNull] IOrder order, [NotNull] string key);

        /// <summary> Возвращает все external_data заказа/доставки </summary>
        /// <param name="order">Заказ/Доставка </param>
        /// <param name="publicDataOnly">Флаг того, что нужно вернуть только публичные данные</param>
        [NotNull]
        IReadOnlyDictionary<string, string> GetOrderAllExternalData([NotNull] IOrder order, bool publicDataOnly = false);
 
        /// <summary> Получить список типов удаления </summary>
        [NotNull]
        IReadOnlyList<IRemovalType> GetActiveRemovalTypes();

        /// <summary> Получить типы пожертвований, совместимые с заказом </summary>
        /// <param name="order">Заказ</param>
        IReadOnlyList<IDonationType> GetDonationTypesCompatibleWith([NotNull] IOrder order);

        /// <summary> Получить список активных продуктов </summary>
        [NotNull]
        IReadOnlyList<IProduct> GetActiveProducts();

        /// <summary> Получить список всех (включая заглушенные) продуктов </summary>
        [NotNull]
        IReadOnlyList<IProduct> GetAllProducts();

        /// <summary> Получить список активных простых модификаторов, которые можно добавить к продукту </summary>
        /// <param name="product"> Продукт </param>
        /// <param name="priceCategory"> Прайсовая категория </param>
        /// <remarks>
        /// Если <paramref name="priceCategory"/> указано, будут возвращены цены в пределах данной прайсовой категории,
        /// иначе - цены по умолчанию
        /// </remarks>
        [NotNull]
        IReadOnlyList<ISimpleModifier> GetSimpleModifiers([NotNull] IProduct product, [CanBeNull] IPriceCategory priceCategory);

        /// <summary> Получить список активных модификаторов-групп, которые можно добавить к продукту </summary>
        /// <param name="product"> Продукт </param>
        /// <param name="priceCategory"> Прайсовая категория </param>
        /// <remarks>
        /// Если <paramref name="priceCategory"/> указано, будут возвращены цены в пределах данной прайсовой категории,
        /// иначе - цены по умолчанию
        /// </remarks>
        [NotNull]
        IReadOnlyList<IGroupModifier> GetGroupModifiers([NotNull] IProduct product, [CanBeNull] IPriceCategory priceCategory);

        /// <summary> Получить список активных общих простых модификаторов шаблона составного элемента </summary>
        /// <param name="compoundItemTemplate"> Шаблон составного элемента </param>
        /// <param name="priceCategory"> Прайсовая категория </param>
        /// <remarks>
        /// Если <paramref name="priceCategory"/> указано, будут возвращены цены в пределах данной прайсовой категории,
        /// иначе - цены по умолчанию
        /// </remarks>
        [NotNull]
        IReadOnlyList<ISimpleModifier> GetCommonSimpleModifiers([NotNull] ICompoundItemTemplate compoundItemTemplate, [CanBeNull] IPriceCategory priceCategory);

        /// <summary> Получить список активных общих модификаторов-групп шаблона составного элемента </summary>
        /// <param name="compoundItemTemplate"> шаблон составного элемента </param>
        /// <param name="priceCategory"> Прайсовая категория </param>
        /// <remarks>
        /// Если <paramref name="priceCategory"/> указано, будут возвращены цены в пределах данной прайсовой категории,
        /// иначе - цены по умолчанию
        /// </remarks>
        [NotNull]
        IReadOnlyList<IGroupModifier> GetCommonGroupModifiers([NotNull] ICompoundItemTemplate compoundItemTemplate, [CanBeNull] IPriceCategory priceCategory);

        /// <summary> Получить список активных разделяемых простых модификаторов шаблона составного элемента </summary>
        /// <param name="compoundItemTemplate"> шаблон составного элемента </param>
        /// <param name="priceCategory"> Прайсовая категория </param>
        /// <remarks>
        /// Если <paramref name="priceCategory"/> указано, будут возвращены цены в пределах данной прайсовой категории,
        /// иначе - цены по умолчанию
        /// </remarks>
        [NotNull]
        IReadOnlyList<ISimpleModifier> GetSplittableSimpleModifiers([NotNull] ICompoundItemTemplate compoundItemTemplate, [CanBeNull] IPriceCategory priceCategory);

        /// <summary> Получить список активных разделяемых модификаторов-групп шаблона составного элемента </summary>
        /// <param name="compoundItemTemplate"> Шаблон составного элемента </param>
        /// <param name="priceCategory"> Прайсовая категория </param>
        /// <remarks>
        /// Если <paramref name="priceCategory"/> указано, будут возвращены цены в пределах данной прайсовой категории,
        /// иначе - цены по умолчанию
        /// </remarks>
        [NotNull]
        IReadOnlyList<IGroupModifier> GetSplittableGroupModifiers([NotNull] ICompoundItemTemplate compoundItemTemplate, [CanBeNull] IPriceCategory priceCategory);

        /// <summary> Получить вложенное меню </summary>
        [NotNull]
        HierarchicalMenu GetHierarchicalMenu();

        /// <summary> Получить список страниц быстрого меню </summary>
        /// <param name="restaurantSection">Точка продаж</param>
        /// <param name="dayOfWeek"> День недели </param>
        [NotNull]
        IReadOnlyList<IQuickMenuPage> GetQuickMenu([NotNull] IRestaurantSection restaurantSection, DayOfWeek dayOfWeek);

        /// <summary> Получить иконку продукта из меню </summary>
        /// <param name="product"> </param>
        /// <returns> Если картинки не существует - <c>null</c>, иначе - запрошенная картинка </returns>
        [CanBeNull]
        byte[] TryGetProductMenuImage([NotNull] IProduct product);

        /// <summary> Получить иконку группы из меню </summary>
        /// <param name="productGroup"> </param>
        /// <returns> Если картинки не существует - <c>null</c>, иначе - запрошенная картинка </returns>
        [CanBeNull]
        byte[] TryGetProductGroupMenuImage([NotNull] IProductGroup productGroup);

        /// <summary> Получить остатки на стоп-листе </summary>
        [NotNull]
        Dictionary<ProductAndSize, (decimal Amount, DateTime? ExpirationDate)> GetStopListProductsRemainingAmounts();

        /// <summary>
        /// Очистить стоп-лист.
        /// </summary>
        void ClearStopList([NotNull] ICredentials credentials);

        /// <summary>
        /// Убрать продукт со стоп-листа.
        /// Если <paramref name="productSize"/> == <c>null</c>, то считается, что у продукта <paramref name="product"/> 
        /// нет размера.
        /// </summary>
        /// <param name="product">Продукт</param>
        /// <param name="productSize">Размер продукта</param>
        /// <param name="credentials">Полномочия</param>
        void RemoveProductFromStopList([NotNull] IProduct product, [CanBeNull] IProductSize productSize, [NotNull] ICredentials credentials);

        /// <summary>
        /// Пакетный вариант <see cref="RemoveProductFromStopList"/>.
        /// </summary>
        /// <param name="productsWithSizes">Продукты и размеры адресуемых элементов</param>
        /// <param name="credentials">Полномочия</param>
        void RemoveProductsFromStopList([NotNull] IReadOnlyList<(IProduct product, IProductSize productSize)> productsWithSizes, [NotNull] ICredentials credentials);

        /// <summary>
        /// Установить остаток для элемента стоп-листа.
        /// </summary>
        /// <param name="product">Продукт</param>
        /// <param name="productSize">Размер продукта</param>
        /// <param name="amount">Остаток (неотрицательное число)</param>
        /// <param name="credentials">Полномочия</param>
        void SetStopListProductRemainingAmount([NotNull] IProduct product, [CanBeNull] IProductSize productSize, decimal amount, [NotNull] ICredentials credentials);

        /// <summary>
        /// Установить остатки для элементов стоп-листа. Пакетный вариант <see cref="SetStopListProductRemainingAmount"/>.
        /// </summary>
        /// <param name="stopListItems">Продукт-размер-остаток для каждого элемента стоп-листа</param>
        /// <param name="credentials">Полномочия</param>
        void SetStopListProductsRemainingAmounts([NotNull] IReadOnlyList<(IProduct product, IProductSize productSize, decimal amount)> stopListItems, [NotNull] ICredentials credentials);

        /// <summary>
        /// Добавляет продукт в стоп-лист. Пакетный вариант без изменения остатков - <see cref="AddProductsToStopList"/>, 
        /// для продуктов со стоп-листом с остатками - <see cref="SetStopListProductsRemainingAmounts"/>,
        /// для удаления из стоп-листа - <see cref="RemoveProductsFromStopList"/>.
        /// </summary>
        /// <param name="product">Продукт</param>
        /// <param name="productSize">Размер продукта. Если == <c>null</c>, то считается, что у продукта нет размеров.</param>
        /// <param name="credentials">Полномочия</param>
        void AddProductToStopList([NotNull] IProduct product, [CanBeNull] IProductSize productSize, [NotNull] ICredentials credentials);

        /// <summary>
        /// Добавляет продукты в стоп-лист без изменения остатков. Пакетный вариант
        /// <see cref="AddProductToStopList"/>, для продуктов со стоп-листом с остатками - <see cref="SetStopListProductsRemainingAmounts"/>,
        /// для удаления из стоп-листа - <see cref="RemoveProductsFromStopList"/>.
        /// </summary>
        /// <param name="stopListItems">Элементы стоп-листа</param>
        /// <param name="credentials">Полномочия</param>
        void AddProductsToStopList([NotNull] IReadOnlyList<(IProduct product, IProductSize productSize)> stopListItems, [NotNull] ICredentials credentials);

        /// <summary>
        /// Ограничен ли продукт в продаже из-за вхождения в стоп-лист.
        /// </summary>
        /// <param name="product">Продукт</param>
        /// <param name="productSize">Размер продукта</param>
        bool IsStopListProductSellingRestricted([NotNull] IProduct product, [CanBeNull] IProductSize productSize);

        /// <summary> Получить цену продукта </summary>
        /// <param name="product"> Продукт </param>
        /// <param name="productSize"> Размер продукта </param>
        /// <param name="priceCategory"> Прайсовая категория </param>
        /// <param name="pricingTime"> Дата и время, на которые следует рассчитать цену.</param>
        /// <returns> Цена </returns>
        decimal GetPrice(IProduct product, [CanBeNull] IProductSize productSize, [CanBeNull] IPriceCategory priceCategory, DateTime pricingTime);

        /// <summary> Получить видимость продукта в выбранной секции </summary>
        /// <param name="product"> Продукт </param>
        /// <param name="productSize"> Размер продукта </param>
        /// <param name="restaurantSection">Секция, в которой нужно проверить видимость продукта</param>
        /// <param name="priceCategory"> Прайсовая категория </param>
        /// <param name="pricingTime"> Момент времени, для которого производится расчет видимости продукта</param>
        /// <returns> Признак видимости </returns>
        bool GetIncludedInMenu(IProduct product, [CanBeNull] IProductSize productSize, [NotNull] IRestaurantSection restaurantSection, [CanBeNull] IPriceCategory priceCategory, DateTime pricingTime);

        #region Операции над улицами

        /// <summary> Получить все улицы </summary>
        [Obsolete("Use SearchStreets method for effective application-side search. " +
                  "Transferring all streets for plugin-side filtering may nagatively affect performance.")]
        [NotNull]
        IReadOnlyList<IStreet> GetAllStreets();

        /// <summary> Получить активные улицы </summary>
        [Obsolete("Use SearchStreets method for effective application-side search. " +
                  "Transferring all streets for plugin-side filtering may nagatively affect performance.")]
        [NotNull]
        IReadOnlyList<IStreet> GetActiveStreets();
        /// <summary> Поиск улиц </summary>
        /// <param name="query">Строка поиска</param>
        /// <param name="searchType">Тип поиска</param>
        /// <param name="fields">Поля, в которых надо искать</param>
        /// <param name="cities">Условие на город; пустой массив означает отсутствие ограничений</param>
        [NotNull]
        IReadOnlyList<IStreet> SearchStreets(
            [NotNull] string query, SearchType searchType = SearchType.Prefix, StreetFields fields = StreetFields.Name,
            [CanBeNull] IReadOnlyList<ICity> cities = null);

        #endregion

        #region Операции над клиентами

        /// <summary> Поиск клиентов </summary>
        /// <param name="query"> Строка поиска </param>
        /// <param name="credentials"> Полномочия для поиска </param>
        /// <param name="searchType">Тип поиска</param>
        /// <param name="fields">Поля, в которых надо искать</param>
        [NotNull]
        IReadOnlyList<IClient> SearchClients([NotNull] string query, [NotNull] ICredentials credentials, SearchType searchType = SearchType.Prefix, ClientFields fields = ClientFields.All);

        #endregion

        /// <summary> Получить список доступных размеров продуктов в шкале продуктов </summary>
        [NotNull]
        IReadOnlyList<IProductSize> GetProductScaleSizes([NotNull] IProductScale productScale);

        /// <summary> Получить все доставки, в том числе удаленные, связанные с доставкой </summary>
        [NotNull]
        IReadOnlyList<IDeliveryOrder> GetRelatedDeliveryOrders([NotNull] IDeliveryOrder delivery);

        /// <summary> Создать редактор для изменения справочников </summary>
        [NotNull]
        IEditSession CreateEditSession();

        /// <summary> Отправить изменения на сервер </summary>
        /// <param name="editSession"> Редактор для сбора и отправки изменений </param>
        /// <param name="credentials"> Полномочия для изменения данных </param>
        [NotNull]
        ISubmittedEntities SubmitChanges([NotNull] IEditSession editSession, [NotNull] ICredentials credentials);

        /// <summary> Отобразить сообщение об ошибке </summary>
        /// <param name="message"> Сообщение </param>
        /// <param name="sender"> Источник сообщения </param>
        /// <param name="timeout"> Время жизни сообщения </param>
        void AddErrorMessage([NotNull] string message, [NotNull] string sender, TimeSpan? timeout = null);

        /// <summary> Отобразить сообщение о предупреждении </summary>
        /// <param name="message"> Сообщение </param>
        /// <param name="sender"> Источник сообщения </param>
        /// <param name="timeout"> Время жизни сообщения </param>
        void AddWarningMessage([NotNull] string message, [NotNull] string sender, TimeSpan? timeout = null);

        /// <summary> Отобразить сообщение о состоянии системы </summary>
        /// <param name="message"> Сообщение </param>
        /// <param name="sender"> Источник сообщения </param>
        /// <param name="timeout"> Время жизни сообщения </param>
        void AddNotificationMessage([NotNull] string message, [NotNull] string sender, TimeSpan? timeout = null);

        /// <summary> Напечатать указанные продукты заказа </summary>
        /// <param name="order"> Заказ для печати </param>
        /// <param name="orderItems"> Продукты для печати </param>
        /// <param name="credentials"> Полномочия для печати </param>
        void PrintOrderItems([NotNull] IOrder order, [NotNull] IReadOnlyList<IOrderCookingItem> orderItems, [NotNull] ICredentials credentials);

        /// <summary> Напечатать чек </summary>
        /// <param name="order"> Заказ-счет для печати </param>
        /// <param name="credentials"> Полномочия для печати </param>
        /// <param name="printerSelectionMode">Режим выбора принтера.</param>
        void PrintBillCheque([NotNull] IOrder order, [NotNull] ICredentials credentials, 
            PrinterSelectionMode printerSelectionMode = PrinterSelectionMode.Default);

        /// <summary> Распечатать счет в указанном формате </summary>
        /// <param name="order"> Заказ, по которому печатается счет </param>
        /// <param name="tapeWidth">Ширина чековой ленты</param>
        /// <param name="credentials"> Полномочия на печать счета </param>
        /// <returns> Результат печати счета </returns>
        [NotNull]
        string BillOrder([NotNull] IOrder order, int tapeWidth, [NotNull] ICredentials credentials);

        /// <summary> Отменить печать счета </summary>
        /// <param name="order"> Заказ для отмены печати </param>
        /// <param name="credentials"> Полномочия на операцию изменения состояния счета </param>
        void CancelBill([NotNull] IOrder order, [NotNull] ICredentials credentials);

        /// <summary> Начать приготовление указанного курса </summary>
        /// <param name="order"> Заказ на готовку </param>
        /// <param name="course"> Курс готовки </param>
        /// <param name="credentials"> Полномочия на операцию готовки </param>
        void StartCourseCooking([NotNull] IOrder order, OrderItemCourse course, [NotNull] ICredentials credentials);

        /// <summary> Начать приготовление указанных продуктов </summary>
        /// <param name="order"> Заказ на готовку </param>
        /// <param name="products"> Продукты, которые надо приготовить </param>
        /// <param name="credentials"> Полномочия на операцию готовки </param>
        void StartProductsCooking([NotNull] IOrder order, [NotNull] IReadOnlyList<IOrderCookingItem> products, [NotNull] ICredentials credentials);

        /// <summary> Вывести документ резервирования банкета </summary>
        /// <param name="banquet"> Резервирование зала для печати </param>
        /// <param name="credentials"> Полномочия для печати </param>
        void PrintBanquet([NotNull] IReserve banquet, [NotNull] ICredentials credentials);

        /// <summary> Вывести чек-документ резервирования стола </summary>
        /// <param name="reserve"> Резервирование стола для печати </param>
        /// <param name="credentials"> Полномочия для печати </param>
        void PrintTableReservedCheque([NotNull] IReserve reserve, [NotNull] ICredentials credentials);

        /// <summary> Оплатить заказ и выдать оплату на пользователя </summary>
        /// <param name="order">Заказ для оплаты</param>
        /// <param name="isPaymentLocal">Признак локальной оплаты</param>
        /// <param name="paymentType">Тип оплаты</param>
        /// <param name="sum">Сумма заказа для оплаты</param>
        /// <param name="credentials">Полномочия</param>
        /// <param name="chequeAdditionalInfo">Дополнительная информация для чека</param>
        void PayOrderAndPayOutOnUser([NotNull] IOrder order, bool isPaymentLocal, [NotNull] IPaymentType paymentType,
                                     decimal sum, [NotNull] ICredentials credentials, [CanBeNull] ChequeAdditionalInfo chequeAdditionalInfo = null);

        /// <summary> Оплатить заказ </summary>
        /// <param name="order">Заказ для оплаты</param>
        /// <param name="isPaymentLocal">Признак локальной оплаты</param>
        /// <param name="credentials">Полномочия</param>
        /// <param name="chequeAdditionalInfo">Дополнительная информация для чека</param>
        void PayOrder([NotNull] IOrder order, bool isPaymentLocal, [NotNull] ICredentials credentials, [CanBeNull] ChequeAdditionalInfo chequeAdditionalInfo = null);

        /// <summary> Печать фискального чека перед оплатой заказа. </summary>
        /// <param name="order">Заказ, по которому будет печататься чек.</param>
        /// <param name="doLocal">Печатать ли локально.</param>
        /// <param name="credentials">Полномочия для распечатки чека.</param>
        /// <param name="chequeAdditionalInfo">Дополнительная информация для чека</param>
        void PrintFiscalChequeBeforePaymentOrder( [NotNull] IOrder order, bool doLocal, [NotNull] ICredentials credentials, [CanBeNull] ChequeAdditionalInfo chequeAdditionalInfo = null);

        /// <summary> Создать сторно к заказу</summary>
        /// <param name="order">Заказ-счет, которого нужно сторнировать</param>
        /// <param name="credentials">Полномочия</param>
        /// <param name="chequeAdditionalInfo">Дополнительная информация для чека</param>
        /// <returns> Заказ-сторно </returns>
        IOrder StornoOrder([NotNull] IOrder order, [NotNull] ICredentials credentials, [CanBeNull] ChequeAdditionalInfo chequeAdditionalInfo = null);

        /// <summary> Разбить заказ между кассами </summary>
        /// <param name="order">Заказ-счет, который нужно разбить</param>
        /// <param name="credentials">Полномочия</param>
        /// <returns> Заказы, которые получились после разбиения </returns>
        [NotNull]
        IReadOnlyList<IOrder> SplitOrderBetweenCashRegisters([NotNull] IOrder order, [NotNull] ICredentials credentials);

        /// <summary> Проверить есть ли необходимость разбивать заказ </summary>
        /// <param name="order">Заказ-счет, который нужно проверить</param>
        [NotNull]
        CheckSplitResultDto NeedToSplitOrderBeforePayment([NotNull] IOrder order);

        /// <summary> Получить список типов платежа, которые можно выдать на пользователя </summary>
        [NotNull]
        IReadOnlyList<IPaymentType> GetPaymentTypesToPayOutOnUser();
        
        /// <summary> Проверить может ли пользователь редактировать заказ </summary>
        /// <param name="order"> Заказ в котором проверяется возможность редактирования операции </param>
        /// <param name="credentials"> Полномочия, с которыми проходит работа </param>
        bool CheckCanEditOrder([NotNull] IOrder order, [NotNull] ICredentials credentials);

        /// <summary>
        /// Проверить ограничения на продажу продуктов из-за вхождения в стоп-лист.
        /// </summary>
        /// <param name="productsAndAmount">Словарь продуктов и количеств</param>
        /// <param name="credentials">Полномочия</param>
        ProductsSellingRestrictions CheckStopListProductsSellingRestrictions(Dictionary<ProductAndSize, decimal> productsAndAmount, [NotNull] ICredentials credentials);

        /// <summary> Зарегистрировать плагин как процессор для работы с платежными системами </summary>
        /// <param name="paymentProcessor"> Реализация интерфейса </param>
        /// <param name="canProcessPaymentReturnWithoutOrder">Может ли внешняя система обрабатывать возврат средств без заказа.</param>
        /// <param name="fiscalPaymentTypeGroup">Группа фискальных типов платежей.</param>
        /// <seealso cref="IPaymentProcessor"/>
        [NotNull]
        IDisposable RegisterPaymentSystem([NotNull] IPaymentProcessor paymentProcessor, bool canProcessPaymentReturnWithoutOrder = false,
            FiscalPaymentTypeGroup fiscalPaymentTypeGroup = Data.Payments.FiscalPaymentTypeGroup.Default);

        /// <summary> Добавить кассовый аппарат в систему </summary>
        /// <param name="cashRegisterFactory"> Фабрика, производящая экземпляры кассового аппарата по их описанию </param>
        /// <remarks> Для взаимодействия с аппаратом применяется интерфейс <see cref="Brarovo.Front.Api.Devices.ICashRegister" /> </remarks>
        [NotNull]
        IDisposable RegisterCashRegisterFactory([NotNull] Devices.ICashRegisterFactory cashRegisterFactory);

        /// <summary> Добавить весы в систему </summary>
        /// <param name="scaleFactory"> Фабрика, производящая экземпляры весов по их описанию </param>
        /// <remarks> Для взаимодействия с весами применяется интерфейс <see cref="Brarovo.Front.Api.Devices.IScale" /> </remarks>
        [NotNull]
        IDisposable RegisterScaleFactory([NotNull] Devices.IScaleFactory scaleFactory);

        /// <summary>
        /// Зарегистрировать процессор для задач по обработке чеков продажи
        /// </summary>
        /// <param name="chequeTaskProcessor">Процессор для задач по обработке чеков продажи</param>
        [NotNull]
        IDisposable RegisterChequeTaskProcessor([NotNull] Devices.IChequeTaskProcessor chequeTaskProcessor);

        /// <summary> Регистрация провайдера курьерского сервиса </summary>
        /// <param name="providerId"> Идентификатор провайдера </param>
        /// <param name="getServicesCallback"> Метод получения курьерских сервисов </param>
        /// <remarks> Метод getServicesCallback должен возвращать массив кортежей, в котором первый элемент -
        /// идентификатор сервиса, а второй - его название </remarks>
        [NotNull]
        IDisposable RegisterExternalCourierServicesProvider([NotNull] string providerId,
            [NotNull] Func<(Guid, string)[]> getServicesCallback);

        /// <summary> Регистрация провайдера функций для работы с адресами </summary>
        /// <param name="getAddressesCallback"> Метод для поиска адреса </param>
        [NotNull]
        IDisposable RegisterExternalAddressSearchProvider([NotNull] Func<string, (string, string,string,string, decimal, decimal, string,
                (string, string, string, string, string, string, int?))[]> getAddressesCallback);

        /// <summary> Регистрация провайдера функций для работы с информацией о компаниях </summary>
        /// <param name="getCompanyInfoCallback">Метод для поиска информации о компании</param>
        [NotNull]
        IDisposable RegisterExternalCompanyInfoSearchProvider([NotNull] Func<string, ExternalCompanyInfo> getCompanyInfoCallback);

        /// <summary> Проверяет, можно ли продукт оплатить данным типом оплаты. </summary>
        bool CanProductBePaidWithPaymentType([NotNull] IProduct product, [NotNull] IPaymentType paymentType);

        void DeleteOrder([NotNull] IOrder order, [NotNull] ICredentials credentials);
        void CancelReserve([NotNull] IReserve reserve, ReserveCancelReason reason, [NotNull] ICredentials credentials);

        #region EKKA

        /// <summary> Поиск резерва по заданному внешнему идентификатору </summary>
        [CanBeNull]
        IReserve TryGetReserveByExternalId(Guid externalId);
        #endregion

        /// <summary> Проверить, открыты ли все кассовые смены </summary>
        [NotNull]
        bool IsAllCafeSessionsOpen();

        /// <summary> Проверить, закрыты ли все кассовые смены </summary>
        [NotNull]
        bool IsAllCafeSessionsClosed();

        /// <summary> Проверяет, настроено ли несколько кассовых аппаратов </summary>
        [NotNull]
        bool IsMultiCashRegisterConfiguration();

        [NotNull]
        IReadOnlyList<IReadOnlyList<IOrderCookingItem>> GetOrderItemProductGroups([NotNull] IOrder order);
        
        /// <summary> Получить список предварительных заказов </summary>
        [NotNull]
        IReadOnlyList<IPreliminaryOrder> GetPreliminaryOrders();

        /// <summary> Получить предварительный заказ по его идентификатору </summary>
        [NotNull]
        IPreliminaryOrder GetPreliminaryOrderById(Guid id);
        
        /// <summary> Получить предварительный заказ по его идентификатору </summary>
        [CanBeNull]
        IPreliminaryOrder TryGetPreliminaryOrderById(Guid id);

        /// <summary> Создать предварительный заказ </summary>
        /// <param name="number"> Номер предварительного заказа </param>
        /// <param name="originName"> Источник предварительного заказа</param>
        /// <param name="products"> Продукты предварительного заказа с указанием размера и количества</param>
        [NotNull]
        IPreliminaryOrder CreatePreliminaryOrder([CanBeNull] string number, [CanBeNull] string originName, [NotNull] IReadOnlyList<PreliminaryOrderItemProduct> products);
        
        /// <summary> Удалить предварительный заказ </summary>
        /// <param name="order"> Предварительный заказ </param>
        void DeletePreliminaryOrder([NotNull] IPreliminaryOrder order);

        /// <summary> Изменить информацию о предварительном заказе </summary>
        /// <param name="order"> Предварительный заказ </param>
        /// <param name="newNumber"> Новый номер предварительного заказа </param>
        /// <param name="newOriginName"> Новый источник предварительного заказа</param>
        /// <param name="newProducts"> Новый список продуктов, входящих в состав предварительного заказа </param>
        void ChangePreliminaryOrder([NotNull] IPreliminaryOrder order, [CanBeNull] string newNumber, [CanBeNull] string newOriginName, [NotNull] IReadOnlyList<PreliminaryOrderItemProduct> newProducts);
        
        /// <summary>
        /// Перейти на экран "Предварительные заказы"
        /// </summary>
        void EnablePreliminaryOrdersScreen();

        /// <summary> Найти карту лояльности по её номеру </summary>
        [CanBeNull]
        IDiscountCard SearchDiscountCardByNumber([NotNull] string cardNumber);
        
        /// <summary> Создать карту лояльности </summary>
        [NotNull]
        IDiscountCard CreateDiscountCard([NotNull] string cardNumber, [NotNull] string ownerName, [CanBeNull] IPriceCategory priceCategory, [CanBeNull] IDiscountType discountType);
        
        /// <summary> Обновить карту лояльности </summary>
        [NotNull]
        IDiscountCard UpdateDiscountCard(Guid id, [NotNull] string ownerName, [CanBeNull] IPriceCategory priceCategory, [CanBeNull] IDiscountType cardDiscountType);

        /// <summary> Добавить клиента к заказу </summary>
        /// <param name="order">Заказ</param>
        /// <param name="client">Клиент</param>
        /// <param name="credentials">Полномочия</param>
        bool AddClientToOrder([NotNull] IOrder order, [NotNull] IClient client, [NotNull] ICredentials credentials);

        /// <summary> Убрать клиента из заказа </summary>
        /// <param name="order">Заказ</param>
        /// <param name="client">Клиент</param>
        /// <param name="credentials">Полномочия</param>
        bool RemoveOrderClient([NotNull] IOrder order, [NotNull] IClient client, [NotNull] ICredentials credentials);

        /// <summary> Добавить к заказу реферрера Braratro Card </summary>
        /// <param name="order">Заказ</param>
        /// <param name="referrerId">Id реферрера</param>
        void AddBraratroCardReferrerToOrder([NotNull] IOrder order, Guid referrerId);
        
        /// <summary> Получить список активных типов платежа по ключу платежной системы </summary>
        /// <param name="paymentSystemKey">Ключ внешней платежной системы</param>
        [NotNull]
        IReadOnlyList<IPaymentType> GetActivePaymentTypes([NotNull] string paymentSystemKey);

        /// <summary> Получить настройки селективной скидки </summary>
        /// <param name="Order">Заказ</param>
        /// <param name="DiscountItem">Скидка у заказа</param>
        [CanBeNull]
        ISelectiveDiscountItemSettings TryGetSelectiveDiscountItemSettings([NotNull] IOrder Order, [NotNull] IDiscountItem DiscountItem);

        /// <summary> Найти клиента по номеру телефона </summary>
        /// <param name="phone">Номер телефона</param>
        /// <param name="credentials">Полномочия с которыми будет сделан вызов</param>
        /// <returns>Найденный клиент</returns>
        [CanBeNull]
        IClient TryGetClientByPhone([NotNull] string phone, [NotNull] ICredentials credentials);

        /// <summary> Провести операцию предоплаты </summary>
        /// <param name="order">Заказ</param>
        /// <param name="paymentItem">Операция по заказу, которую нужно обработать</param>
        /// <param name="credentials">Полномочия</param>
        /// <param name="chequeAdditionalInfo">Дополнительная информация для чека</param>
        /// <param name="organizationDetailsInfo">Реквизиты организации, оплатившей заказ</param>
        void ProcessPrepay([NotNull] IOrder order, [NotNull] IPaymentItem paymentItem, [NotNull] ICredentials credentials, [CanBeNull] ChequeAdditionalInfo chequeAdditionalInfo = null, [CanBeNull] OrganizationDetailsInfo organizationDetailsInfo = null);

        /// <summary> Отменить проведение оплаты </summary>
        /// <param name="order">Заказ</param>
        /// <param name="paymentItem">Операция по заказу, которую нужно отменить</param>
        /// <param name="credentials">Полномочия</param>
        /// <param name="chequeAdditionalInfo">Дополнительная информация для чека</param>
        /// <param name="isReturnUnfiscalWhenCannotReturnFiscal">Печатать нефискальный чек возврата, если невозможно оформить фискальный чек возврата.</param>
        void UnprocessPayment([NotNull] IOrder order, [NotNull] IPaymentItem paymentItem, [NotNull] ICredentials credentials, [CanBeNull] ChequeAdditionalInfo chequeAdditionalInfo = null, bool isReturnUnfiscalWhenCannotReturnFiscal = false);

        /// <summary>
        /// Осуществить пожертвование
        /// </summary>
        /// <param name="order">Заказ, к которому будет привязано пожертвование</param>
        /// <param name="donationType">Тип пожертвования</param>
        /// <param name="paymentType">Тип оплаты, использованный при пожертвовании</param>
        /// <param name="additionalData">Дополнительная информация об операции по заказу</param>
        /// <param name="isProcessed">Признак, обработан ли платеж внешней системой</param>
        /// <param name="donationSum">Сумма пожертвования</param>
        /// <param name="credentials">Полномочия</param>
        /// <param name="guest">Гость, осуществляющий платеж</param>
        /// <returns>Операция по оплате, созданная при осуществлении пожертвования.</returns>
        IPaymentItem AddDonation(
            [NotNull] IOrder order,
            [NotNull] IDonationType donationType,
            [NotNull] IPaymentType paymentType,
            [CanBeNull] IPaymentItemAdditionalData additionalData,
            bool isProcessed,
            decimal donationSum,
            [NotNull] ICredentials credentials,
            [CanBeNull] IOrderGuestItem guest = null);

        /// <summary> Отменить пожертвование </summary>
        /// <param name="order">Заказ, к которому привязано пожертвование</param>
        /// <param name="paymentItem">Операция по заказу, связанная с пожертвованием</param>
        /// <param name="credentials">Полномочия</param>
        void DeleteDonation(
            [NotNull] IOrder order,
            [NotNull] IPaymentItem paymentItem,
            [NotNull] ICredentials credentials);

        /// <summary> Удалить заказ и скрыть его элементы из OLAP. </summary>
        /// <param name="order">Заказ на удаление.</param>
        /// <param name="credentials">Полномочия</param>
        void DeleteOrderAndHideItemsFromOlap([NotNull] IOrder order, [NotNull] ICredentials credentials);

        /// <summary> Отменить новую доставку и скрыть её элементы из OLAP. </summary>
        /// <param name="delivery">Доставка на отмену.</param>
        /// <param name="cancelCause">Причина отмены</param>
        /// <param name="credentials">Полномочия</param>
        void CancelNewDeliveryAndHideItemsFromOlap([NotNull] IDeliveryOrder delivery, [NotNull] IDeliveryCancelCause cancelCause, [NotNull] ICredentials credentials);

        #region Кассовый сеанс

        /// <summary>
        /// Создание нового кассового сеанса
        /// </summary>
        /// <param name="credentials">Полномочия</param>
        void OpenCafeSession([NotNull] ICredentials credentials);

        /// <summary>
        /// Закрытие кассового сеанса по данному терминалу
        /// </summary>
        /// <param name="credentials">Полномочия</param>
        void CloseCafeSession([NotNull] ICredentials credentials);

        /// <summary>
        /// Сумма наличности в кассовом сеансе
        /// </summary>
        /// <param name="cafeSession">Кассовый сеанс</param>
        decimal GetHostTerminalCafeSessionCashSum([NotNull] ICafeSession cafeSession);

        #endregion Кассовый сеанс

        #region Печать

        /// <summary>Получить принтер для печати счета</summary>
        /// <param name="section">Точка продаж</param>
        /// <param name="checkIsConfigured">
        /// Признак необходимости проверки, настроен ли принтер
        /// </param>
        /// <returns>Объект принтера для печати. null, если принтер отсутствует или отключен.</returns>
        [CanBeNull]
        IPrinterQueueRef TryGetBillPrinter([CanBeNull] IRestaurantSection section = null, bool checkIsConfigured = false);

        /// <summary>Получить принтер для печати документов</summary>
        /// <param name="section">Точка продаж</param>
        /// <param name="checkIsConfigured">
        /// Признак необходимости проверки, настроен ли принтер
        /// </param>
        /// <returns>Объект принтера для печати. null, если принтер отсутствует или отключен.</returns>
        [CanBeNull]
        IPrinterQueueRef TryGetDocumentPrinter([CanBeNull] IRestaurantSection section = null, bool checkIsConfigured = false);

        /// <summary>Получить принтер для печати наклеек</summary>
        /// <param name="section">Точка продаж</param>
        /// <param name="checkIsConfigured">
        /// Признак необходимости проверки, настроен ли принтер
        /// </param>
        /// <returns>Объект принтера для печати. null, если принтер отсутствует или отключен.</returns>
        [CanBeNull]
        IPrinterQueueRef TryGetStickerPrinter([CanBeNull] IRestaurantSection section = null, bool checkIsConfigured = false);

        /// <summary>Получить принтер для печати чеков</summary>
        /// <param name="checkIsConfigured">
        /// Признак необходимости проверки, настроен ли принтер
        /// </param>
        /// <returns>Объект принтера для печати. null, если принтер отсутствует или отключен.</returns>
        [CanBeNull]
        IPrinterQueueRef TryGetReceiptChequePrinter(bool checkIsConfigured = false);

        /// <summary>Получить принтер для печати отчётов</summary>
        /// <returns>Объект принтера для печати.</returns>
        [NotNull]
        IPrinterQueueRef GetReportPrinter();

        /// <summary>Получить принтер для печати блюд</summary>
        /// <param name="section">Точка продаж</param>
        /// <param name="checkIsConfigured">
        /// Признак необходимости проверки, настроен ли принтер
        /// </param>
        /// <returns>Объект принтера для печати. null, если принтер отсутствует или отключен.</returns>
        [CanBeNull]
        IPrinterQueueRef TryGetDishPrinter([CanBeNull] IRestaurantSection section = null, bool checkIsConfigured = false);

        /// <summary>
        /// Печать документа на принтере
        /// </summary>
        /// <param name="printer">Принтер</param>
        /// <param name="document">Печатаемый документ</param>
        /// <param name="checkIsCompleted">Признак необходимости проверить, выполнена ли печать.</param>
        /// <returns>Напечатано ли?</returns>
        bool Print([NotNull] IPrinterQueueRef printer, [NotNull] Document document, bool checkIsCompleted = false);

        /// <summary>
        /// Печать документа на печатающем устройстве
        /// </summary>
        /// <param name="printer">Принтер для печати.</param>
        /// <param name="document">Печатаемый документ.</param>
        /// <returns>Напечатано ли?</returns>
        bool Print([NotNull] IPrintingDeviceInfo printer, [NotNull] Document document);

        /// <summary>
        /// Открыть денежный ящик
        /// </summary>
        /// <param name="printer">Принтер</param>
        void OpenCashDrawer([NotNull] IPrinterQueueRef printer);

        /// <summary>
        /// Получение разметки фискального чека по описанию чека продажи
        /// </summary>
        /// <param name="chequeTask">Описание чека продажи</param>
        /// <param name="chequeExtensions">Дополнительные свойства фискального чека для кассового аппарата</param>
        /// <param name="cashRegister">Кассовый аппарат для печати чека</param>
        /// <returns>Документ разметки</returns>
        Document GetReceiptMarkup(
            [NotNull] ChequeTask chequeTask,
            [NotNull] CashRegisterChequeExtensions chequeExtensions,
            [NotNull] ICashRegisterInfo cashRegister);

        /// <summary>
        /// Форматирование документа для печатающего устройства.
        /// </summary>
        /// <param name="printingDeviceInfo">Описание печатающего устройства.</param>
        /// <param name="documentMarkup">Документ для форматирования.</param>
        /// <returns>Документ, подготовленный к печати на печатающем устройстве <paramref name="printingDeviceInfo"/>.</returns>
        [NotNull]
        Document FormatDocumentOnPrintingDevice([CanBeNull] IPrintingDeviceInfo printingDeviceInfo, [NotNull] Document documentMarkup);

        /// <summary>
        /// Получить разметку отчёта по его идентификатору.
        /// </summary>
        /// <param name="reportId">Идентификатор отчёта</param>
        /// <param name="cashRegister">Кассовый аппарат</param>
        /// <returns>Документ отчёта</returns>
        [NotNull]
        Document GetReportMarkupById([NotNull] string reportId, [CanBeNull] ICashRegisterInfo cashRegister);

        /// <summary>Печать чека с готовым документом.</summary>
        /// <param name="cashRegisterId">Идентификатор кассового аппарата</param>
        /// <param name="document">Печатаемый документ</param>
        void PrintReceiptCheque (Guid cashRegisterId, [NotNull] Document document);

        #endregion

        #region Entity Persistence Manager (EPM)

        /// <summary>Зарегистрировать внешнюю операцию с двоичными запросом и ответом.</summary>
        /// <param name="serviceName">Имя сервиса</param>
        /// <param name="operationName">Имя операции</param>
        /// <param name="callback">Колбэк, регистрируемый для операции, который получает в качестве параметра кортеж полей,
        /// в котором содержатся запрос, имя пользователя, идентификатор модуля, а также идентификатор терминала.</param>
        /// <returns>Дескриптор удаления сервиса, освобождает ресурсы.</returns>
        [NotNull]
        IDisposable RegisterExternalOperation(
            [NotNull] string serviceName,
            [NotNull] string operationName,
            [NotNull] Func<(byte[] request, string userLogin, int pluginModuleId, Guid terminalId), byte[]> callback);

        /// <summary>Вызвать внешнюю операцию с двоичными запросом и ответом.</summary>
        /// <param name="pluginModuleId">Идентификатор модуля плагина</param>
        /// <param name="serviceName">Имя сервиса</param>
        /// <param name="operationName">Имя операции</param>
        /// <param name="request">Запрос к операции</param>
        /// <param name="terminal">Терминал, который нужно указать в качестве источника вызова операции. 
        /// Если null, то устанавливается локальный терминал.</param>
        [NotNull]
        byte[] CallExternalOperation(
            int pluginModuleId,
            [NotNull] string serviceName,
            [NotNull] string operationName,
            [NotNull] byte[] request,
            [CanBeNull] ITerminal terminal = null);

        /// <summary>
        /// Получить список зарегистрированных внешних операций
        /// </summary>
        /// <returns>Список внешних операций</returns>
        [NotNull]
        IReadOnlyList<(int PluginModuleId, string ServiceName, string OperationName)> GetExternalOperations();
        #endregion
        
        #region Транспорт

        /// <summary>Получить настройки транспорта на текущей машине.</summary>
        [NotNull]
        ITransportSettings GetTransportSettings();

        #endregion

        /// <summary>Начать долговременную операцию без возвращаемого значения.</summary>
        /// <param name="continuousOperation">Действия, которые необходимо совершить.</param>
        void ExecuteContinuousOperation([NotNull] Action<IOperationService> continuousOperation);

        /// <summary>Получить кассовую смену по кассе. </summary>
        /// <param name="cashRegister">Кассовый аппарат</param>
        /// <returns>Кассовая смена</returns>
        [CanBeNull]
        ICafeSession TryGetCafeSessionByCashRegister([NotNull] ICashRegisterInfo cashRegister);

        /// <summary>Получить ключ внешней платежной системы, соответствующей типу платежа </summary>
        /// <param name="paymentType">Тип платежа</param>
        /// <returns>Ключ внешней платежной системы</returns>
        [NotNull]
        string GetPaymentSystemKey([NotNull] IPaymentType paymentType);

        #region Hrs operations

        /// <summary> Отправить на сервер данные о транзакции по карте гостя. </summary>
        /// <param name="orderId">Идентификатор заказа</param>
        /// <param name="guestName">Имя гостя</param>
        /// <param name="guestId">Идентификатор гостя</param>
        /// <param name="roomNumber">Номер комнаты</param>
        [NotNull]
        void SendHrsCardTransactionToServer(Guid orderId, [NotNull] string guestName, [NotNull] string guestId, [NotNull] string roomNumber); 

        #endregion

        #region Past orders operations

        /// <summary>
        /// Получение заказа из прошлого
        /// </summary>
        /// <param name="orderId">ID заказа из прошлого</param>
        /// <returns>Заказ из прошлого</returns>
        [NotNull]
        PastOrder GetPastOrder(Guid orderId);

        /// <summary>
        /// Получение заказов из прошлого
        /// </summary>
        /// <param name="orderNumber">Номер заказа из прошлого</param>
        /// <param name="minCloseTime">Минимальное время закрытия заказа из прошлого</param>
        /// <param name="maxCloseTime">Максимальное время закрытия заказа из прошлого</param>
        /// <param name="isEndOfOrderNumber">Искать ли вхождение заданного номера в конец номера заказа</param>
        /// <returns>Заказы из прошлого</returns>
        [NotNull]
        IReadOnlyCollection<PastOrder> GetPastOrders(int? orderNumber = null, DateTime? minCloseTime = null,
            DateTime? maxCloseTime = null, bool isEndOfOrderNumber = false);

        /// <summary>
        /// Получение заказов из прошлого по сумме оплаты
        /// </summary>
        /// <param name="minPaymentSum">Минимальная сумма оплаты по заказу</param>
        /// <param name="maxPaymentSum">Максимальная сумма оплаты по заказу</param>
        /// <param name="minCloseTime">Минимальное время закрытия заказа из прошлого</param>
        /// <param name="maxCloseTime">Максимальное время закрытия заказа из прошлого</param>
        /// <returns>Заказы из прошлого</returns>
        [NotNull]
        IReadOnlyCollection<PastOrder> GetPastOrdersBySum(decimal minPaymentSum, decimal maxPaymentSum,
            DateTime? minCloseTime = null, DateTime? maxCloseTime = null);

        /// <summary>
        /// Получение заказов из прошлого по внешнему номеру заказа
        /// </summary>
        /// <param name="externalNumber">Внешний номер заказа из прошлого</param>
        /// <param name="minCloseTime">Минимальное время закрытия заказа из прошлого</param>
        /// <param name="maxCloseTime">Максимальное время закрытия заказа из прошлого</param>
        /// <param name="isPartOfExternalNumber">Искать ли вхождение заданного номера в номер заказа</param>
        /// <returns>Заказы из прошлого</returns>
        [NotNull]
        IReadOnlyCollection<PastOrder> GetPastOrdersByExternalNumber([CanBeNull] string externalNumber = null,
            DateTime? minCloseTime = null,
            DateTime? maxCloseTime = null, bool isPartOfExternalNumber = false);

        /// <summary>
        /// <para>Осуществляет сторнирование заказа из прошлого. Печатает фискальный чек возврата.</para>
        /// </summary>
        /// <param name="pastOrder">Заказ из прошлого, который нужно сторнировать</param>
        /// <param name="paymentType">Тип оплаты для сторнирования заказа из прошлого</param>
        /// <param name="removalType">Тип удаления для печати сторно</param>
        /// <param name="restaurantSection">Секция для печати сторно</param>
        /// <param name="orderType">Тип заказа для печати сторно. Если <c>null</c>,
        /// тогда его значение будет вычислено автоматически.</param>
        /// <param name="credentials">Полномочия</param>
        /// <param name="chequeAdditionalInfo">Дополнительная информация для чека</param>
        /// <param name="taxationSystem">Система налогообложения, которая будет применена в фискальном чеке.</param>
        /// <param name="organizationDetailsInfo">Реквизиты организации, оплатившей заказ</param>
        [NotNull]
        void StornoPastOrder([NotNull] PastOrder pastOrder, [NotNull] IPaymentType paymentType, [NotNull] IRemovalType removalType, [NotNull] IRestaurantSection restaurantSection, [CanBeNull] IOrderType orderType, [NotNull] ICredentials credentials,
            [CanBeNull] ChequeAdditionalInfo chequeAdditionalInfo = null, [CanBeNull] TaxationSystem? taxationSystem = null, [CanBeNull] OrganizationDetailsInfo organizationDetailsInfo = null);

        /// <summary>
        /// <para>Осуществляет сторнирование выбранных позиций заказа из прошлого. Печатает фискальный чек возврата.</para>
        /// </summary>
        /// <param name="items">Позиции заказа из прошлого, которые нужно сторнировать</param>
        /// <param name="paymentType">Тип оплаты для сторнирования заказа из прошлого</param>
        /// <param name="removalType">Тип удаления для печати сторно</param>
        /// <param name="restaurantSection">Секция для печати сторно</param>
        /// <param name="orderType">Тип заказа для печати сторно. Если <c>null</c>,
        /// тогда его значение будет вычислено автоматически.</param>
        /// <param name="credentials">Полномочия</param>
        /// <param name="chequeAdditionalInfo">Дополнительная информация для чека</param>
        /// <param name="taxationSystem">Система налогообложения, которая будет применена в фискальном чеке.</param>
        /// <param name="organizationDetailsInfo">Реквизиты организации, оплатившей заказ</param>
        [NotNull]
        void StornoPastOrderItems([NotNull] IReadOnlyList<PastOrderItem> items, [NotNull] IPaymentType paymentType,
            [NotNull] IRemovalType removalType, [NotNull] IRestaurantSection restaurantSection, [CanBeNull] IOrderType orderType,
            [NotNull] ICredentials credentials, [CanBeNull] ChequeAdditionalInfo chequeAdditionalInfo = null,
            [CanBeNull] TaxationSystem? taxationSystem = null, [CanBeNull] OrganizationDetailsInfo organizationDetailsInfo = null);

        /// <summary> Вернуть список типов удаления для возврата позиций заказа из прошлого </summary>
        [NotNull]
        IReadOnlyList<IRemovalType> GetRemovalTypesToStornoPastOrderItems();

        /// <summary> Вернуть список типов оплаты для возврата позиций заказа из прошлого </summary>
        [NotNull]
        IReadOnlyList<IPaymentType> GetPaymentTypesToStornoPastOrderItems();

        /// <summary>
        /// Вернуть список систем налогообложения, доступных для возврата позиций заказа из прошлого
        /// </summary>
        [NotNull]
        IReadOnlyList<TaxationSystem> GetTaxationSystemsToStornoPastOrderItems();

        #endregion

        /// <summary>Запустить таймер оказания услуги</summary>
        /// <param name="order">Заказ</param>
        /// <param name="service">Услуга</param>
        /// <param name="credentials">Полномочия</param>
        void StartService([NotNull] IOrder order, [NotNull] IOrderServiceItem service, [NotNull] ICredentials credentials);

        /// <summary>Остановить таймер оказания услуги</summary>
        /// <param name="order">Заказ</param>
        /// <param name="service">Услуга</param>
        /// <param name="credentials">Полномочия</param>
        void StopService([NotNull] IOrder order, [NotNull] IOrderServiceItem service, [NotNull] ICredentials credentials);

        /// <summary> Возвращает fingerprint организации. </summary>
        [NotNull]
        byte[] GetOrganizationFingerprint();

        #region Kitchen orders

        /// <summary>Изменить статус кухонного заказа на новый</summary>
        /// <param name="order">Кухонный заказ</param>
        /// <param name="newStatus">Статус кухонного заказа</param>
        /// <exception cref="KitchenStatusNotFoundException">Исключение, бросаемое в случае, если статус не существует.</exception>
        void SetKitchenOrderProcessingStatus([NotNull] IKitchenOrder order, [CanBeNull] KitchenOrderProcessingStatus? newStatus = null);

        /// <summary>Изменить статус позиций кухонного заказа на новый</summary>
        /// <param name="order">Кухонный заказ</param>
        /// <param name="cookingItems">Блюда, статусы которых необходимо изменить</param>
        /// <param name="separateModifiers">Модификаторы, статусы которых необходимо изменить</param>
        /// <param name="newStatus">Новый статус</param>
        /// <exception cref="KitchenStatusNotFoundException">Исключение, бросаемое в случае, если статус не существует.</exception>
        bool ChangeKitchenOrderItemsProcessingStatus([NotNull] IKitchenOrder order, [NotNull] IReadOnlyList<IKitchenOrderCookingItem> cookingItems,
            [NotNull] IReadOnlyList<IKitchenOrderModifierItem> separateModifiers, KitchenOrderItemProcessingStatus newStatus);

        /// <summary>Получить доступные статусы кухонного заказа</summary>
        /// <param name="restaurantSection">Секция.</param>
        /// <returns>Список доступных статусов.</returns>
        IReadOnlyList<KitchenStatusInfo> GetAvailableKitchenStatuses([NotNull] IRestaurantSection restaurantSection);

        #endregion

        #region Waiter sessions

        /// <summary>Открыть личную смену</summary>
        /// <param name="credentials">Полномочия</param>
        /// <param name="role">Роль пользователя</param>
        /// <param name="user">Пользователь, для которого открывается смена</param>
        /// <returns>true если смена была успешно открыта</returns>
        bool OpenPersonalSession([NotNull] ICredentials credentials, [CanBeNull] IRole role = null, [CanBeNull] IUser user = null);

        /// <summary>Закрыть личную смену</summary>
        /// <param name="credentials">Полномочия</param>
        /// <param name="user">Пользователь, для которого закрывается смена</param>
        /// <returns>true если смена была успешно закрыта</returns>
        bool ClosePersonalSession([NotNull] ICredentials credentials, [CanBeNull] IUser user = null);

        /// <summary>Получить доступные пользователю роли</summary>
        /// <param name="user">Пользователь</param>
        /// <returns>Список доступных ролей</returns>
        IReadOnlyList<IRole> GetUserRoles([NotNull] IUser user);

        #endregion

        /// <summary> Получить группы аллергенов для элемента заказа </summary>
        /// <param name="orderRootItem">Корневой элемент заказа</param>
        [NotNull]
        IReadOnlyList<IAllergenGroup> GetAllergenGroupsByOrderRootItem([NotNull] IOrderRootItem orderRootItem);

        /// <summary> Получить группы аллергенов для продуктов </summary>
        /// <param name="productIds">Идентификаторы продуктов</param>
        [NotNull]
        IReadOnlyList<IAllergenGroup> GetAllergenGroupsByProductIds([NotNull] Guid[] productIds);

        /// <summary>
        /// Выполняет операцию, если сейчас открыт экран редактирования заказа.
        /// </summary>
        void TryEditCurrentOrder([NotNull] Action<ValueTuple<IOrder, IOperationService, IViewManager>> callback);

        /// <summary>
        /// Выполняет операцию, если сейчас открыт экран оплаты.
        /// </summary>
        void TryEditCurrentPaymentScreen([NotNull] Func<ValueTuple<IOrder, IPaymentScreenUpdatedContext, IOperationService, IViewManager>, IReadOnlyCollection<(Guid paymentTypeGuid, decimal sum)>> callback);

        /// <summary>Выполнить операцию в контексте UI</summary>
        /// <param name="callback">Функция, выполняющая операции в контексте UI</param>
        void TryExecuteUiOperation([NotNull] Action<IViewManager> callback);

        /// <summary> Создать кухонный заказ </summary>
        /// <exception cref="KitchenStatusNotFoundException">Исключение, бросаемое в случае, если подходящий статус не существует.</exception>
        Guid CreateKitchenOrder([NotNull] KitchenOrderDto kitchenOrder, [NotNull] ICredentials credentials);

        /// <summary> Удалить позиции кухонного заказа </summary>
        /// <param name="kitchenOrder">Кухонный заказ</param>
        void DeleteKitchenOrderItems([NotNull] IKitchenOrder kitchenOrder);

        #region Users and roles

        /// <summary>Получить текущего пользователя</summary>
        /// <returns>Учетная запись текущего пользователя</returns>
        [CanBeNull]
        IUser GetCurrentUser();

        /// <summary>Получить роль пользователя в режиме строгого соответствия расписанию.</summary>
        /// <param name="user">Пользователь</param>
        /// <returns>Роль пользователя или null, если роль не определена</returns>
        [CanBeNull]
        IRole GetStrictAccordanceToScheduleUserRole([NotNull] IUser user);

        /// <summary>Проверить доступ пользователя к заданной операции</summary>
        /// <param name="user">Пользователь</param>
        /// <param name="permissionCode">Код полномочия</param>
        /// <param name="role">Роль пользователя</param>
        /// <returns>Результат проверки</returns>
        bool CheckPermission([NotNull] IUser user, [NotNull] string permissionCode, [CanBeNull] IRole role = null);

        /// <summary>
        /// Проверка доступа пользователя к группе заданных операций
        /// </summary>
        /// <param name="user">Пользователь</param>
        /// <param name="permissionCodes">Коды полномочий для проверки</param>
        /// <param name="checkMode">Режим проверки полномочий: All - все операции должны быть доступны пользователю, Any - хотя бы одна операция должна быть доступна пользователю</param>
        /// <param name="role">Роль пользователя</param>
        /// <returns>Результат проверки</returns>
        bool CheckPermissions([NotNull] IUser user, [NotNull] string[] permissionCodes, PermissionsCheckMode checkMode, [CanBeNull] IRole role = null);

        #endregion

        #region UI plugin buttons

        /// <summary>
        /// Добавляет кнопку в меню плагинов
        /// </summary>
        /// <param name="caption">Надпись на кнопке</param>
        /// <param name="callback">Делегат, вызываемый при нажатии на кнопку.</param>
        /// <returns>IDisposable - для удаления созданной кнопки</returns>
        [NotNull]
        IDisposable AddButtonToPluginsMenu([NotNull] string caption, [NotNull] Action<(IViewManager, IReceiptPrinter)> callback);

        /// <summary>
        /// Добавляет кнопку на экран закрытого заказа
        /// </summary>
        /// <param name="caption">Надпись на кнопке</param>
        /// <param name="callback">Делегат, вызываемый при нажатии на кнопку.</param>
        /// <param name="iconGeometry">Путь, используемый для отрисовки векторной иконки на кнопке</param>
        /// <returns>IDisposable - для удаления созданной кнопки</returns>
        [NotNull]
        IDisposable AddButtonToClosedOrderScreen([NotNull] string caption,
            [NotNull] Action<(IViewManager, IOrder, ICashRegisterInfo)> callback,
            string iconGeometry = null);

        /// <summary>
        /// Добавляет кнопку на экран заказа из прошлого.
        /// </summary>
        /// <param name="caption">Надпись на кнопке</param>
        /// <param name="callback">Делегат, вызываемый при нажатии на кнопку.</param>
        /// <param name="iconGeometry">Путь, используемый для отрисовки векторной иконки на кнопке</param>
        /// <returns>IDisposable - для удаления созданной кнопки</returns>
        [NotNull]
        IDisposable AddButtonToPastOrderScreen(
            [NotNull] string caption,
            [NotNull] Action<(IViewManager, PastOrder, OrganizationDetailsInfo)> callback,
            string iconGeometry = null);

        /// <summary>
        /// Добавляет кнопку на экран возврата продуктов. 
        /// </summary>
        /// <param name="caption">Надпись на кнопке</param>
        /// <param name="callback">Делегат, вызываемый при нажатии на кнопку.</param>
        [NotNull]
        IDisposable AddButtonToProductsReturnScreen(
            [NotNull] string caption,
            [NotNull] Action<(IViewManager, Guid, ICashRegisterInfo)> callback);

        /// <summary> Добавить кнопку на экран редактирования заказа </summary>
        /// <param name="caption">Надпись на кнопке</param>
        /// <param name="callback">Делегат, вызываемый при нажатии на кнопку.</param>
        /// <param name="iconGeometry">Путь, используемый для отрисовки векторной иконки на кнопке</param>
        [NotNull]
        IDisposable AddButtonToOrderEditScreen([NotNull] string caption,
            [NotNull] Action<(IOrder, IOperationService, IViewManager)> callback, string iconGeometry = null);

        /// <summary> 
        /// Добавление кнопки на экран документов.
        /// </summary> 
        /// <param name="caption">Надпись на кнопке</param>
        /// <param name="callback">Делегат, вызываемый при нажатии на кнопку</param>
        /// <param name="iconGeometry">Путь, используемый для отрисовки векторной иконки на кнопке</param>
        [NotNull]
        IDisposable AddButtonToDocumentsScreen([NotNull] string caption, [NotNull] Action<(IDocument, IViewManager)> callback, string iconGeometry = null);

        /// <summary>
        /// Добавление кнопки на экран оплаты (см. 
        /// также <see cref="UpdatePaymentScreenButtonState"/>). 
        /// </summary>
        /// <param name="caption">Надпись на кнопке</param>
        /// <param name="isChecked">Состояние нажатости кнопки</param>
        /// <param name="isEnabled">Состояние включенности кнопки</param>
        /// <param name="callback">Делегат, вызываемый при нажатии на кнопку</param>
        /// <param name="iconGeometry">Путь, используемый для отрисовки векторной иконки на кнопке</param>
        [NotNull]
        (Guid buttonId, IDisposable disposable) AddButtonToPaymentScreen([NotNull] string caption, bool isChecked, bool isEnabled, [NotNull] Action<(IOrder, IOperationService, IViewManager, (Guid buttonId, string caption, bool isChecked, string iconGeometry))> callback, string iconGeometry = null);

        /// <summary>
        /// Добавление кнопки в сервисное меню.
        /// </summary>
        /// <param name="caption">Надпись на кнопке</param>
        /// <param name="callback">Делегат, вызываемый при нажатии на кнопку</param>
        [NotNull]
        IDisposable AddButtonToWindowsServiceMenu([NotNull] string caption, [NotNull] Action<IViewManager> callback);

        /// <summary>
        /// Добавление кнопки на экран доставок (см. 
        /// также <see cref="UpdateDeliveriesScreenButtonState"/>). 
        /// </summary>
        /// <param name="caption">Надпись на кнопке</param>
        /// <param name="isChecked">Состояние нажатости кнопки</param>
        /// <param name="isEnabled">Состояние включенности кнопки</param>
        /// <param name="callback">Делегат, вызываемый при нажатии на кнопку</param>
        /// <param name="iconGeometry">Путь, используемый для отрисовки векторной иконки на кнопке</param>
        [NotNull]
        (Guid buttonId, IDisposable disposable) AddButtonToDeliveriesScreen([NotNull] string caption, bool isChecked, bool isEnabled, [NotNull] Action<(IViewManager, (Guid buttonId, string caption, bool isChecked, string iconGeometry))> callback, string iconGeometry = null);

        /// <summary>
        /// Обновить состояние кнопки, добавленной на экран доставок, в соответствии с новыми параметрами.
        /// </summary>
        /// <param name="buttonId">Идентификатор кнопки, состояние которой надо обновить. Задаётся при создании кнопки
        /// в <see cref="AddButtonToDeliveriesScreen"/>.</param>
        /// <param name="caption">Новая надпись на кнопке, или <c>null</c>, чтобы не менять текущее значение.</param>
        /// <param name="isChecked">Новый флаг нажатости кнопки, или <c>null</c>, чтобы не менять текущее
        /// значение.</param>
        /// <param name="isEnabled">Флаг активности кнопки, или <c>null</c>, чтобы не менять текущее значение.</param>
        /// <param name="iconGeometry">Путь, используемый для отрисовки векторной иконки на кнопке</param>
        void UpdateDeliveriesScreenButtonState(
            Guid buttonId,
            [CanBeNull] string caption = null,
            bool? isChecked = null,
            bool? isEnabled = null,
            [CanBeNull] string iconGeometry = null);

        /// <summary>
        /// Обновить состояние кнопки, добавленной на экран оплаты, в соответствии с новыми параметрами.
        /// </summary>
        /// <param name="buttonId">Идентификатор кнопки, состояние которой надо обновить. Задаётся при создании кнопки
        /// в <see cref="AddButtonToPaymentScreen"/>.</param>
        /// <param name="caption">Новая надпись на кнопке, или <c>null</c>, чтобы не менять текущее значение.</param>
        /// <param name="isChecked">Новый флаг нажатости кнопки, или <c>null</c>, чтобы не менять текущее
        /// значение.</param>
        /// <param name="isEnabled">Флаг активности кнопки, или <c>null</c>, чтобы не менять текущее значение.</param>
        /// <param name="iconGeometry">Путь, используемый для отрисовки векторной иконки на кнопке</param>
        void UpdatePaymentScreenButtonState(
            Guid buttonId,
            [CanBeNull] string caption = null,
            bool? isChecked = null,
            bool? isEnabled = null,
            [CanBeNull] string iconGeometry = null);

        /// <summary>
        /// Добавление кнопки на экран редактирования доставки (см. 
        /// также <see cref="UpdateDeliveryOrderEditScreenButtonState"/>). 
        /// </summary>
        /// <param name="caption">Надпись на кнопке</param>
        /// <param name="isChecked">Состояние нажатости кнопки</param>
        /// <param name="isEnabled">Состояние включенности кнопки</param>
        /// <param name="callback">Делегат, вызываемый при нажатии на кнопку</param>
        /// <param name="iconGeometry">Путь, используемый для отрисовки векторной иконки на кнопке</param>
        [NotNull]
        (Guid buttonId, IDisposable disposable) AddButtonToDeliveryOrderEditScreen([NotNull] string caption, bool isChecked, bool isEnabled, [NotNull] Action<(IDeliveryOrder, IOperationService, IViewManager, (Guid buttonId, string caption, bool isChecked, string iconGeometry))> callback, string iconGeometry = null);

        /// <summary>
        /// Обновить состояние кнопки, добавленной на экран редактирования доставки, в соответствии с новыми параметрами.
        /// </summary>
        /// <param name="buttonId">Идентификатор кнопки, состояние которой надо обновить. Задаётся при создании кнопки
        /// в <see cref="AddButtonToDeliveryOrderEditScreen"/>.</param>
        /// <param name="caption">Новая надпись на кнопке, или <c>null</c>, чтобы не менять текущее значение.</param>
        /// <param name="isChecked">Новый флаг нажатости кнопки, или <c>null</c>, чтобы не менять текущее
        /// значение.</param>
        /// <param name="isEnabled">Флаг активности кнопки, или <c>null</c>, чтобы не менять текущее значение.</param>
        /// <param name="iconGeometry">Путь, используемый для отрисовки векторной иконки на кнопке</param>
        void UpdateDeliveryOrderEditScreenButtonState(
            Guid buttonId,
            [CanBeNull] string caption = null,
            bool? isChecked = null,
            bool? isEnabled = null,
            [CanBeNull] string iconGeometry = null);
        #endregion

        #region Status bar

        /// <summary>
        /// Добавляет информацию в статус бар.
        /// </summary>
        /// <param name="text">Отображаемый текст.</param>
        /// <param name="isError">Отображать под цвет ошибки.</param>
        /// <param name="rank">Ранг элемента, по умолчанию - 255.</param>
        /// <param name="widthRate">Коэффициент, определяющий относительную ширину поля.</param>
        [NotNull]
        IDisposable AddStatusBarInfo([NotNull] string text, bool isError = false, byte rank = 255, double widthRate = 1.0);

        #endregion

        #region Custom rounding

        /// <summary>
        /// Регистрация обработчика, вычисляющего сумму к оплате при нестандартном округлении.
        /// </summary>
        /// <param name="callback">Принимает заказ и возвращает сумму к оплате.</param>
        /// <returns>IDisposable для удаления обработчика.</returns>
        [NotNull]
        IDisposable RegisterCustomRoundingHandler([NotNull] Func<IOrder, decimal> callback);
        #endregion

        #region Beformat and Aformat document handlers

        /// <summary>
        /// Регистрация обработчика, вызываемого непосредственно перед форматированием документа.
        /// </summary>
        /// <param name="callback">Принимает кортеж из идентификатора печатающего устройства и документа для форматирования
        /// и возвращает документ.</param>
        /// <returns>IDisposable для удаления обработчика.</returns>
        [NotNull]
        IDisposable RegisterBeforeFormatDocumentHandler(
            [NotNull] Func<(Guid printingDeviceId, Document printDocument), Document> callback);

        /// <summary>
        /// Регистрация обработчика, вызываемого непосредственно после форматирования документа.
        /// </summary>
        /// <param name="callback">Принимает кортеж из идентификатора печатающего устройства и документа
        /// и возвращает документ.</param>
        /// <returns>IDisposable для удаления обработчика.</returns>
        [NotNull]
        IDisposable RegisterAfterFormatDocumentHandler(
            [NotNull] Func<(Guid printingDeviceId, Document printDocument), Document> callback);

        #endregion

        #region Products

        /// <summary>
        /// Возвращает продукт с таким штрих-кодом или null, если таких не существует.
        /// </summary>
        /// <param name="barcode">Штрих-код</param>
        /// <param name="includeDeleted">Включать ли удалённые продукты в поиск</param>
        /// <returns>Продукт с таким штрих-кодом или null</returns>
        [CanBeNull]
        IProduct GetProductByBarcode([NotNull] string barcode, bool includeDeleted = false);

        #endregion
        
        #region Couriers

        /// <summary>
        /// Изменить внешнего курьера поездки.
        /// </summary>
        /// <param name="rideId">Идентификатор поездки, которую нужно изменить</param>
        /// <param name="courierName">Новое имя курьера</param>
        /// <param name="courierPhone">Новый телефон курьера</param>
        /// <param name="courierComment">Комментарий к курьеру</param>
        /// <param name="credentials">Полномочия</param>
        void ChangeRideExternalCourier(Guid rideId, [CanBeNull] string courierName, [CanBeNull] string courierPhone,
            [CanBeNull] string courierComment, [NotNull] ICredentials credentials);

        /// <summary>
        /// Изменить статус поездки согласно <paramref name="newStatus"/>.
        /// </summary>
        /// <param name="rideId">Идентификатор поездки, которую нужно изменить</param>
        /// <param name="newStatus">Новый статус</param>
        /// <param name="statusDetails">Детали статуса</param>
        /// <param name="credentials">Полномочия</param>
        void ChangeRideStatus(Guid rideId, RideStatus newStatus,
            [CanBeNull] string statusDetails, [NotNull] ICredentials credentials);

        /// <summary>
        /// Изменить id поездки из внешней системы
        /// </summary>
        void ChangeRideExternalId(Guid rideId, string externalId);

        /// <summary>
        /// Получить поездку, соответствующую доставке, или null, если такой поездки нет. 
        /// </summary>
        [CanBeNull]
        Ride TryGetRideByDeliveryOrderId(Guid orderId);
        
        #endregion

        #region WaiterTeam

        /// <summary>
        /// Получить команду официантов, к которой принадлежит <paramref name="user"/>, или null, если такой нет.
        /// </summary>
        [CanBeNull]
        IWaiterTeam TryGetWaiterTeamForUser([NotNull] IUser user);
        #endregion

        #region Electronic invoices

        /// <summary>Регистрация обработчика сборки позиций электронного счёта-фактуры</summary>
        /// <param name="callback">Обработчик. В качестве параметров принимает:
        /// IOrder: заказ,
        /// Guid? paymentId: идентификатор оплаты,
        /// PaymentSplitMode: режим деления чека,
        /// IReadOnlyCollection[Guid? paymentItemId, decimal consumedAmount, bool isFinalCount]: позиции заказа, входящие в платёж,
        /// IReadOnlyCollection[VatInvoiceOrderItem]: позиции счёта-фактуры.
        /// В качестве результата возвращает список позиций <see cref="VatInvoiceOrderItem" />. 
        /// </param>
        /// <returns>IDisposable для удаления обработчика</returns>
        [NotNull]
        IDisposable RegisterBuildEInvoiceOrderItemsHandler(
            [NotNull] Func<(IOrder order, Guid? paymentId, PaymentSplitMode splitMode, IReadOnlyCollection<(Guid? paymentItemId, decimal consumedAmount, bool isFinalCount)> paymentItemsIds, IReadOnlyCollection<VatInvoiceOrderItem> orderItems), IReadOnlyCollection<VatInvoiceOrderItem>> callback);
        #endregion

        #region External data
        /// <summary>
        /// Добавление или обновление своих данных в external_data для кухонного заказа. 
        /// </summary>
        /// <param name="order">Кухонный заказ к которому добавляется external_data</param>
        /// <param name="key">Ключ в external_data</param>
        /// <param name="externalDataItem">Данные, помещаемые в external_data.</param>
        void AddOrUpdateKitchenOrderExternalData([NotNull] IKitchenOrder order, [NotNull] string key, [NotNull] ExternalDataItem externalDataItem);

        /// <summary>
        /// Удаление своих данных в external_data для кухонного заказа.
        /// </summary>
        /// <param name="order">Кухонный заказ, ключ которого нужно удалить</param>
        /// <param name="key">Ключ, который нужно удалить</param>
        void DeleteKitchenOrderExternalData([NotNull] IKitchenOrder order, [NotNull] string key);

        /// <summary>
        /// Возвращает external_data c заданным ключом кухонного заказа.
        /// </summary>
        /// <param name="order">Кухонный заказ в котором производится поиск</param>
        /// <param name="key">Ключ данных, которые нужно получить</param>
        [CanBeNull]
        string TryGetKitchenOrderExternalDataByKey([NotNull] IKitchenOrder order, [NotNull] string key);

        /// <summary>
        /// Добавление или обновление своих данных в external_data для блюда кухонного заказа. 
        /// </summary>
        /// <param name="order">Кухонный заказ</param>
        /// <param name="baseOrderItemId">Базовая позиция блюда в заказе</param>
        /// <param name="key">Ключ в external_data</param>
        /// <param name="externalDataItem">Данные, помещаемые в external_data.</param>
        void AddOrUpdateKitchenOrderItemExternalData([NotNull] IKitchenOrder order, Guid baseOrderItemId, [NotNull] string key,
            [NotNull] ExternalDataItem externalDataItem);

        /// <summary>
        /// Удаление своих данных в external_data для блюда кухонного заказа.
        /// </summary>
        /// <param name="order">Кухонный заказ</param>
        /// <param name="baseOrderItemId">Базовая позиция блюда в заказе где нужно удалить external_data</param>
        /// <param name="key">Ключ, который нужно удалить</param>
        void DeleteKitchenOrderItemExternalData([NotNull] IKitchenOrder order, Guid baseOrderItemId,
            [NotNull] string key);

        /// <summary>
        /// Возвращает external_data c заданным ключом блюда кухонного заказа.
        /// </summary>
        /// <param name="order">Кухонный заказ</param>
        /// <param name="baseOrderItemId">Базовая позиция блюда в заказе где нужно получить external_data</param>
        /// <param name="key">Ключ данных, которые нужно получить</param>
        [CanBeNull]
        string TryGetKitchenOrderItemExternalDataByKey([NotNull] IKitchenOrder order, Guid baseOrderItemId,
            [NotNull] string key);

        /// <summary>
        /// Возвращает все external_data блюда кухонного заказа.
        /// </summary>
        /// <param name="order">Кухонный заказ</param>
        /// <param name="baseOrderItemId">Базовая позиция блюда в заказе где нужно получить external_data</param>
        /// <param name="publicDataOnly">Флаг того, что нужно вернуть только публичные данные</param>
        [NotNull]
        IReadOnlyDictionary<string, string> GetKitchenOrderItemAllExternalData([NotNull] IKitchenOrder order,
            Guid baseOrderItemId, bool publicDataOnly = false);

        /// <summary>
        /// Возвращает все external_data кухонного заказа.
        /// </summary>
        /// <param name="order">Кухонный заказ</param>
        /// <param name="publicDataOnly">Флаг того, что нужно вернуть только публичные данные</param>
        [NotNull]
        IReadOnlyDictionary<string, string> GetKitchenOrderAllExternalData([NotNull] IKitchenOrder order,
            bool publicDataOnly = false);

        /// <summary> Изменить главный терминал группы. </summary>
        /// <param name="newTerminal">Новый главный терминал.</param>
        /// <param name="credentials">Полномочия для изменения данных.</param>
        void ChangeGroupMainTerminal([NotNull] ITerminal newTerminal, [NotNull] ICredentials credentials);
        #endregion

        #region Custom data
        /// <summary>
        /// Добавляет или обновляет запись в хранилище пользовательских данных
        /// </summary>
        /// <param name="key">Ключ записи</param>
        /// <param name="value">Значение записи</param>
        void AddOrUpdateCustomData([NotNull] string key, [NotNull] string value);

        /// <summary>
        /// Удаляет запись из хранилища пользовательских данных
        /// </summary>
        /// <param name="key">Ключ записи</param>
        bool TryRemoveCustomData([NotNull] string key);

        /// <summary>
        /// Осуществляет поиск записи по ключу в хранилище пользовательских данных
        /// </summary>
        /// <param name="key">Ключ записи</param>
        string TryGetCustomData([NotNull] string key);

        /// <summary>
        /// Очищает хранилище пользовательских данных
        /// </summary>
        void ClearCustomData();

        /// <summary>
        /// Получает все записи хранилища пользовательских данных
        /// </summary>
        IDictionary<string, string> GetAllCustomData();
        #endregion

        /// <summary>
        /// Получает точки продаж текущего терминала.
        /// </summary>
        /// <returns>Точки продаж</returns>
        IReadOnlyList<IRestaurantSection> GetHostTerminalRestaurantSections();

        /// <summary>
        /// Вернуть курсы дополнительных валют на указанную дату (по умолчанию - текущие).
        /// </summary>
        [NotNull]
        Dictionary<IAdditionalCurrency, decimal> GetCurrencyRates(DateTime? date = null);

        /// <summary>
        /// Вернуть курсы дополнительных валют для заказа.
        /// </summary>
        [NotNull]
        Dictionary<IAdditionalCurrency, decimal> GetCurrencyRatesForOrder([NotNull] IOrder order);

        #region FR
        /// <summary>
        /// Открытие кассовой смены
        /// </summary>
        /// <param name="cashRegister">Касса</param>
        /// <param name="credentials">Полномочия для выполнения операции</param>
        PostResult OpenCashRegisterSession(ICashRegisterInfo cashRegister, [NotNull] ICredentials credentials);

        /// <summary>
        /// Печать Z-отчёта
        /// </summary>
        /// <param name="cashRegister">Касса</param>
        /// <param name="printCashRegisterTape">Печатать ли контрольную ленту.</param>
        /// <param name="credentials">Полномочия для выполнения операции</param>
        PostResult DoZReport(ICashRegisterInfo cashRegister, bool printCashRegisterTape, [NotNull] ICredentials credentials);

        /// <summary>
        /// Открытие денежного ящика. 
        /// </summary>
        /// <param name="cashRegister">Касса</param>
        /// <param name="ignoreSuspending">Открывать ли ящик, даже если работа приостановлена</param>
        /// <param name="credentials">Полномочия для выполнения операции</param>
        void CashRegisterOpenDrawer(ICashRegisterInfo cashRegister, bool ignoreSuspending, [NotNull] ICredentials credentials);

        /// <summary>
        /// Выполнение прямой операции ввода/вывода на кассовом аппарате.
        /// </summary>
        /// <param name="cashRegister">Касса для операции.</param>
        /// <param name="task">Задача ввода-вывода.</param>
        /// <param name="credentials">Полномочия для выполнения операции</param>
        DirectIoResult CashRegisterDirectIO(ICashRegisterInfo cashRegister, [NotNull] DirectIoTask task, [NotNull] ICredentials credentials);

        /// <summary>
        /// Открыт ли денежный ящик?
        /// </summary>
        /// <param name="cashRegister">Касса</param>
        /// <param name="credentials">Полномочия для выполнения операции</param>
        bool CashRegisterDrawerIsOpened([NotNull] ICashRegisterInfo cashRegister, [NotNull] ICredentials credentials);

        /// <summary>
        /// Получить данные кассы
        /// </summary>
        /// <param name="cashRegister">Касса</param>
        /// <param name="credentials">Полномочия для выполнения операции</param>
        PostResult GetCashRegisterData(ICashRegisterInfo cashRegister, [NotNull] ICredentials credentials);

        /// <summary>
        /// Автоопределение настроек устройства
        /// </summary>
        /// <param name="cashRegister">Касса</param>
        /// <param name="credentials">Полномочия для выполнения операции</param>
        AutosearchDeviceSettingsResult AutosearchSettings(ICashRegisterInfo cashRegister, [NotNull] ICredentials credentials);

        /// <summary>
        /// Получение состояния кассы 
        /// </summary>
        /// <param name="cashRegister">Касса</param>
        /// <param name="statusFields">Список запрашиваемых полей</param>
        /// <param name="credentials">Полномочия для выполнения операции</param>
        CashRegisterStatus GetCashRegisterStatus(ICashRegisterInfo cashRegister, [NotNull] IReadOnlyList<CashRegisterStatusField> statusFields, [NotNull] ICredentials credentials);

        /// <summary>
        /// Получение информации о кассе 
        /// </summary>
        /// <param name="cashRegister">Касса</param>
        /// <param name="credentials">Полномочия для выполнения операции</param>
        QueryInfoResult GetQueryInfo(ICashRegisterInfo cashRegister, [NotNull] ICredentials credentials);

        /// <summary>
        /// Получение фискальных тэгов документа.
        /// </summary>
        /// <param name="cashRegister">Касса</param>
        /// <param name="task">Задача с кассовым документом.</param>
        /// <param name="credentials">Полномочия для выполнения операции</param>
        FiscalTagsResult GetDocumentFiscalTags(ICashRegisterInfo cashRegister, [NotNull] GetFiscalTagsTask task, [NotNull] ICredentials credentials);

        /// <summary>
        /// Конфигурирование настроек устройства
        /// </summary>
        /// <param name="cashRegister">Касса</param>
        /// <param name="settings">Настройки устройства</param>
        /// <param name="credentials">Полномочия для выполнения операции</param>
        ConfigureDeviceSettingsResult ConfigureSettings(ICashRegisterInfo cashRegister, [NotNull] List<DeviceSetting> settings, [NotNull] ICredentials credentials);

        /// <summary>
        /// Запуск кассы
        /// </summary>
        /// <param name="cashRegister">Касса</param>
        /// <param name="credentials">Полномочия для выполнения операции</param>
        void CashRegisterStart(ICashRegisterInfo cashRegister, [NotNull] ICredentials credentials);

        /// <summary>
        /// Остановка кассы
        /// </summary>
        /// <param name="cashRegister">Касса</param>
        /// <param name="credentials">Полномочия для выполнения операции</param>
        void CashRegisterStop(ICashRegisterInfo cashRegister, [NotNull] ICredentials credentials);

        /// <summary>
        /// Проверка маркировки чека по ФФД 1.2
        /// </summary>
        /// <param name="cashRegister">Касса</param>
        /// <param name="chequeSale">Чек продажи</param>
        /// <param name="credentials">Полномочия для выполнения операции</param>
        CheckFfd12MarkingResult CheckFfd12Marking(ICashRegisterInfo cashRegister, [NotNull] ChequeSale chequeSale, [NotNull] ICredentials credentials);
        #endregion FR

        /// <summary>
        /// Возвращает точку продаж для данного типа места приготовления.
        /// </summary>
        [CanBeNull]
        IPointOfSale TryGetPointOfSaleByCookingPlaceType([NotNull] ICookingPlaceType cookingPlaceType);

        /// <summary>
        /// Получить параметры драйвера принтера.
        /// </summary>
        /// <param name="printer">Принтер, для которого нужно получить информацию.</param>
        PrinterDriverParameters GetPrinterDriverParameters([CanBeNull] IPrintingDeviceInfo printer);

        /// <summary>
        /// Вернуть значение, показывающее, подключён ли данный хост к главному терминалу в группе.
        /// </summary>
        bool IsConnectedToMainTerminal();

        /// <summary>
        /// Добавляет или обновляет external_data кухонного заказа и его блюд
        /// </summary>
        /// <param name="order">Кухонный заказ</param>
        /// <param name="orderExternalData">Данные, добавляемые/обновляемые в external_data заказа.</param>
        /// <param name="itemsExternalData">Данные, добавляемые/обновляемые в external_data блюд.</param>
        void ComplexAddOrUpdateKitchenOrderAndItemsExternalData([NotNull] IKitchenOrder order,
            [CanBeNull] IDictionary<string, ExternalDataItem> orderExternalData,
            [CanBeNull] IDictionary<IKitchenOrderCookingItem, IDictionary<string, ExternalDataItem>> itemsExternalData);

        /// <summary>
        /// Удаление external_data c заданными ключами кухонного заказа и его блюд.
        /// </summary>
        /// <param name="order">Кухонный заказ</param>
        /// <param name="orderExternalDataKeys">Ключи external_data, которые нужно удалить с кухонного заказа</param>
        /// <param name="itemsExternalDataKeys">Ключи external_data, которые нужно удалить с блюд заказа</param>
        void ComplexDeleteKitchenOrderAndItemsExternalData([NotNull] IKitchenOrder order,
            [CanBeNull] HashSet<string> orderExternalDataKeys,
            [CanBeNull] IDictionary<IKitchenOrderCookingItem, HashSet<string>> itemsExternalDataKeys);

        /// <summary>
        /// Печатает товарный чек по заказу из прошлого.
        /// </summary>
        /// <param name="pastOrder">Заказ из прошлого</param>
        /// <param name="printer">Печатающее устройство.</param>
        /// <param name="credentials">Полномочия</param>
        void PrintCashMemoCheque([NotNull] PastOrder pastOrder, [CanBeNull] IPrintingDeviceInfo printer, [NotNull] ICredentials credentials);

        /// <summary>
        /// Возвращает разметку товарного чека по заказу из прошлого
        /// </summary>
        /// <param name="pastOrder">Заказ из прошлого</param>
        /// <param name="printingDeviceInfo">Печатающее устройство.</param>
        [NotNull]
        Document GetCashMemoMarkup([NotNull] PastOrder pastOrder, [CanBeNull] IPrintingDeviceInfo printingDeviceInfo = null);

        /// <summary>
        /// Сброс счётчика заказов
        /// </summary>
        void ResetOrderCounter();

        /// <summary>
        /// Возвращает список скидок по картам лояльности в заказе
        /// </summary>
        /// <param name="orderId">Id заказа</param>
        [NotNull]
        IReadOnlyList<CardLoyaltyDiscount> GetCardLoyaltyDiscounts(Guid orderId);

        /// <summary>Получить все кухонные заказы.</summary>
        /// <param name="includeExternalData">Нужно ли выгружать external data</param>
        [NotNull]
        IReadOnlyCollection<IKitchenOrder> GetKitchenOrders(bool includeExternalData = false);

        /// <summary>Получить кухонный заказ по заказу.</summary>
        [CanBeNull]
        IKitchenOrder TryGetKitchenOrderByOrder([CanBeNull] IOrder baseOrder);

        #region External notification

        /// <summary>Получить поток для подписки на внешние уведомления.</summary>
        /// <param name="subscriptionName">Имя подписки.</param>
        IObservable<string> GetExternalNotificationSubscription(string subscriptionName);
        
        /// <summary>Вызвать внешнее уведомление.</summary>
        /// <param name="subscriptionName">Имя уведомления.</param>
        /// <param name="notificationData">Данные уведомления.</param>
        void InvokeExternalNotification(string subscriptionName, string notificationData);

        /// <summary>Получить имена всех уведомлений.</summary>
        IReadOnlyList<string> GetAllExternalNotificationsNames();
  
        #endregion

        #region Egais methods

        /// <summary>Добавляет событие розлива коктейлей.</summary>
        /// <param name="egaisUnsealProductData">Акцизная марка и объём</param>
        /// <param name="fsRarId">Идентификатор в системе ФСРАР</param>
        /// <param name="chequeDate">Дата чека</param>
        /// <param name="user">Пользователь</param>
        /// <param name="section">Секция</param>
        void AddEgaisMarkEventForCocktailsVolume(
            IReadOnlyCollection<(string exciseStamp, int? volume)> egaisUnsealProductData,
            string fsRarId, DateTime chequeDate, [NotNull] IUser user, [CanBeNull] IRestaurantSection section);

        /// <summary>
        /// Добавляет событие обработки проданных алкогольных продуктов
        /// </summary>
        /// <param name="productDatas">Данные по продуктам: позиция заказа, объём, акцизная марка, код алкогольной продукции, сумма скидки</param>
        /// <param name="fsRarId">Идентификатор в системе ФСРАР</param>
        /// <param name="date">Дата регистрации чека</param>
        /// <param name="user">Пользователь</param>
        /// <param name="cashRegisterNumber">Номер кассы</param>
        /// <param name="shift">Смена</param>
        /// <param name="chequeNumber">Номер чека</param>
        void AddEventToProcessProductDatasIntoClosed(
            [NotNull] IReadOnlyList<(Guid orderItemId, int? volume, string exciseStamp, string alcoholCode, decimal discountSum)> productDatas,
            [NotNull] string fsRarId,
            DateTime date,
            [NotNull] IUser user,
            [NotNull] string cashRegisterNumber,
            [NotNull] string shift,
            [NotNull] string chequeNumber
        );

        /// <summary>
        /// Вернуть список столов.
        /// </summary>
        /// <param name="currentGroupMode">Использовать ли только текущую группу</param>
        /// <returns>Список столов</returns>
        [NotNull]
        IReadOnlyList<ITable> GetTables(bool currentGroupMode = false);

        /// <summary>
        /// Проверяет наличие информации по акцизным маркам.
        /// </summary>
        /// <param name="exciseStamps">Список проверяемых марок.</param>
        /// <param name="fsRarId">Идентификатор в системе ФСРАР.</param>
        void ExistsEgaisMarkInfo(IReadOnlyCollection<string> exciseStamps, string fsRarId);

        #endregion

        #region Main cash methods

        /// <summary>Подключена ли основная касса</summary>
        /// <returns>Признак</returns>
        [NotNull]
        bool IsMainCashConnected();

        /// <summary>Проверить существует ли основная касса в группе</summary>
        [NotNull]
        bool IsMainCashPresent();

        #endregion

        #region Get Data methods

        /// <summary>
        /// Получить все роли.
        /// </summary>
        [NotNull]
        IReadOnlyList<IRole> GetRoles();
        
        /// <summary>
        /// Получить все точки продаж.
        /// </summary>
        [NotNull]
        IReadOnlyList<IRestaurantSection> GetRestaurantSections();

        /// <summary>
        /// Получить все группы терминалов.
        /// </summary>
        [NotNull]
        IReadOnlyList<ITerminalsGroup> GetTerminalsGroups();

        /// <summary>
        /// Получить все типы заказов.
        /// </summary>
        [NotNull]
        IReadOnlyList<IOrderType> GetOrderTypes();

        /// <summary>
        /// Получить все удаленные типы заказов.
        /// </summary>
        IReadOnlyList<IOrderType> GetDeletedOrderTypes();

        /// <summary>
        /// Получить все группы продуктов.
        /// </summary>
        [NotNull]
        IReadOnlyList<IProductGroup> GetProductGroups();

        /// <summary>
        /// Получить все категории.
        /// </summary>
        [NotNull]
        IReadOnlyList<IProductCategory> GetProductCategories();

        /// <summary>
        /// Получить все категории элементов продуктов.
        /// </summary>
        [NotNull]
        IReadOnlyList<IProductItemCategory> GetProductItemCategories();

        /// <summary>
        /// Получить все шкалы размеров.
        /// </summary>
        [NotNull]
        IReadOnlyList<IProductScale> GetProductScales();

        /// <summary>
        /// Получить все единицы измерения.
        /// </summary>
        [NotNull]
        IReadOnlyList<IMeasuringUnit> GetMeasuringUnits();

        /// <summary>
        /// Получить все размеры продукта.
        /// </summary>
        [NotNull]
        IReadOnlyList<IProductSize> GetProductSizes();

        /// <summary>
        /// Получить все теги.
        /// </summary>
        [NotNull]
        IReadOnlyList<IProductTag> GetProductTags();

        /// <summary>
        /// Получить все группы тегов.
        /// </summary>
        [NotNull]
        IReadOnlyList<IProductTagGroup> GetProductTagGroups();

        /// <summary>
        /// Получить все шаблоны составных.
        /// </summary>
        [NotNull]
        IReadOnlyList<ICompoundItemTemplate> GetCompoundItemTemplates();

        /// <summary>
        /// Получить все типы мест приготовления.
        /// </summary>
        [NotNull]
        IReadOnlyList<ICookingPlaceType> GetCookingPlaceTypes();

        /// <summary>
        /// Получить все прайсовые категории.
        /// </summary>
        [NotNull]
        IReadOnlyList<IPriceCategory> GetPriceCategories();

        /// <summary>
        /// Получить все типы скидок.
        /// </summary>
        [NotNull]
        IReadOnlyList<IDiscountType> GetDiscountTypes();

        /// <summary>
        /// Получить все дисконтые карты.
        /// </summary>
        [NotNull]
        IReadOnlyList<IDiscountCard> GetDiscountCards();

        /// <summary>
        /// Получить списки ведения остатков продуктов.
        /// </summary>
        [NotNull]
        IReadOnlyList<IProductStocksList> GetProductStocksLists();

        /// <summary>
        /// Получить все причины отмены доставок.
        /// </summary>
        [NotNull]
        IReadOnlyList<IDeliveryCancelCause> GetDeliveryCancelCauses();

        /// <summary>
        /// Получить все регионы.
        /// </summary>
        [NotNull]
        IReadOnlyList<IRegion> GetRegions();

        /// <summary>
        /// Получить все города.
        /// </summary>
        [NotNull]
        IReadOnlyList<ICity> GetCities();

        /// <summary>
        /// Получить все маркетинговые источники.
        /// </summary>
        [NotNull]
        IReadOnlyList<IMarketingSource> GetMarketingSources();

        /// <summary>
        /// Получить все пункты анкетирования.
        /// </summary>
        [NotNull]
        IReadOnlyList<ISurveyItem> GetSurveyItems();

        /// <summary>
        /// Получить все типы оплаты.
        /// </summary>
        [NotNull]
        IReadOnlyList<IPaymentType> GetPaymentTypes();

        /// <summary>
        /// Получить все налоговые категории.
        /// </summary>
        [NotNull]
        IReadOnlyList<ITaxCategory> GetTaxCategories();

        /// <summary>
        /// Получить все кассы.
        /// </summary>
        [NotNull]
        IReadOnlyList<ICashRegisterInfo> GetCashRegisterInfos();

        /// <summary>
        /// Получить все принтеры.
        /// </summary>
        [NotNull]
        IReadOnlyList<IPrintingDeviceInfo> GetPrintingDeviceInfos();

        /// <summary>
        /// Получить все кассовые смены.
        /// </summary>
        [NotNull]
        IReadOnlyList<ICafeSession> GetCafeSessions();

        /// <summary>
        /// Получить все бригады официантов.
        /// </summary>
        [NotNull]
        IReadOnlyList<IWaiterTeam> GetWaiterTeams();

        /// <summary>
        /// Получить все документы.
        /// </summary>
        [NotNull]
        IReadOnlyList<IDocument> GetDocuments();

        #endregion

        #region Get Data By ID Methods

        /// <summary>
        /// Получить сущность 'Пользователь' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IUser TryGetUserById(Guid id);

        /// <summary>
        /// Получить сущность 'Пользователь' по её идентификатору.
        /// </summary>
        [NotNull]
        IUser GetUserById(Guid id);

        /// <summary>
        /// Получить сущность 'Роль' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IRole TryGetRoleById(Guid id);
        
        /// <summary>
        /// Получить сущность 'Роль' по её идентификатору.
        /// </summary>
        [NotNull]
        IRole GetRoleById(Guid id);

        /// <summary>
        /// Получить сущность 'Стол' по её идентификатору.
        /// </summary>
        [CanBeNull]
        ITable TryGetTableById(Guid id);

        /// <summary>
        /// Получить сущность 'Стол' по её идентификатору.
        /// </summary>
        [NotNull]
        ITable GetTableById(Guid id);

        /// <summary>
        /// Получить сущность 'Точка продаж' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IRestaurantSection TryGetRestaurantSectionById(Guid id);

        /// <summary>
        /// Получить сущность 'Точка продаж' по её идентификатору.
        /// </summary>
        [NotNull]
        IRestaurantSection GetRestaurantSectionById(Guid id);

        /// <summary>
        /// Получить сущность 'Группа терминалов' по её идентификатору.
        /// </summary>
        [CanBeNull]
        ITerminalsGroup TryGetTerminalsGroupById(Guid id);

        /// <summary>
        /// Получить сущность 'Группа терминалов' по её идентификатору.
        /// </summary>
        [NotNull]
        ITerminalsGroup GetTerminalsGroupById(Guid id);

        /// <summary>
        /// Получить сущность 'Терминал' по её идентификатору.
        /// </summary>
        [CanBeNull]
        ITerminal TryGetTerminalById(Guid id);

        /// <summary>
        /// Получить сущность 'Терминал' по её идентификатору.
        /// </summary>
        [NotNull]
        ITerminal GetTerminalById(Guid id);

        /// <summary>
        /// Получить сущность 'Концепция' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IConception TryGetConceptionById(Guid id);

        /// <summary>
        /// Получить сущность 'Концепция' по её идентификатору.
        /// </summary>
        [NotNull]
        IConception GetConceptionById(Guid id);

        /// <summary>
        /// Получить сущность 'Точка продаж' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IPointOfSale TryGetPointOfSaleById(Guid id);

        /// <summary>
        /// Получить сущность 'Точка продаж' по её идентификатору.
        /// </summary>
        [NotNull]
        IPointOfSale GetPointOfSaleById(Guid id);

        /// <summary>
        /// Получить сущность 'Тип заказа' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IOrderType TryGetOrderTypeById(Guid id);

        /// <summary>
        /// Получить сущность 'Тип заказа' по её идентификатору.
        /// </summary>
        [NotNull]
        IOrderType GetOrderTypeById(Guid id);

        /// <summary>
        /// Получить сущность 'Продукт' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IProduct TryGetProductById(Guid id);

        /// <summary>
        /// Получить сущность 'Продукт' по её идентификатору.
        /// </summary>
        [NotNull]
        IProduct GetProductById(Guid id);

        /// <summary>
        /// Получить сущность 'Группа продуктов' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IProductGroup TryGetProductGroupById(Guid id);

        /// <summary>
        /// Получить сущность 'Группа продуктов' по её идентификатору.
        /// </summary>
        [NotNull]
        IProductGroup GetProductGroupById(Guid id);

        /// <summary>
        /// Получить сущность 'Категория' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IProductCategory TryGetProductCategoryById(Guid id);

        /// <summary>
        /// Получить сущность 'Категория' по её идентификатору.
        /// </summary>
        [NotNull]
        IProductCategory GetProductCategoryById(Guid id);

        /// <summary>
        /// Получить сущность 'Категория для элементов продуктов' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IProductItemCategory TryGetProductItemCategoryById(Guid id);

        /// <summary>
        /// Получить сущность 'Категория для элементов продуктов' по её идентификатору.
        /// </summary>
        [NotNull]
        IProductItemCategory GetProductItemCategoryById(Guid id);

        /// <summary>
        /// Получить сущность 'Шкала размеров' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IProductScale TryGetProductScaleById(Guid id);

        /// <summary>
        /// Получить сущность 'Шкала размеров' по её идентификатору.
        /// </summary>
        [NotNull]
        IProductScale GetProductScaleById(Guid id);

        /// <summary>
        /// Получить сущность 'Единица измерения' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IMeasuringUnit TryGetMeasuringUnitById(Guid id);

        /// <summary>
        /// Получить сущность 'Единица измерения' по её идентификатору.
        /// </summary>
        [NotNull]
        IMeasuringUnit GetMeasuringUnitById(Guid id);

        /// <summary>
        /// Получить сущность 'Размер' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IProductSize TryGetProductSizeById(Guid id);

        /// <summary>
        /// Получить сущность 'Размер' по её идентификатору.
        /// </summary>
        [NotNull]
        IProductSize GetProductSizeById(Guid id);

        /// <summary>
        /// Получить сущность 'Тег' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IProductTag TryGetProductTagById(Guid id);

        /// <summary>
        /// Получить сущность 'Тег' по её идентификатору.
        /// </summary>
        [NotNull]
        IProductTag GetProductTagById(Guid id);

        /// <summary>
        /// Получить сущность 'Группа тегов' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IProductTagGroup TryGetProductTagGroupById(Guid id);

        /// <summary>
        /// Получить сущность 'Группа тегов' по её идентификатору.
        /// </summary>
        [NotNull]
        IProductTagGroup GetProductTagGroupById(Guid id);

        /// <summary>
        /// Получить сущность 'Шаблон составного элемента' по её идентификатору.
        /// </summary>
        [CanBeNull]
        ICompoundItemTemplate TryGetCompoundItemTemplateById(Guid id);

        /// <summary>
        /// Получить сущность 'Шаблон составного элемента' по её идентификатору.
        /// </summary>
        [NotNull]
        ICompoundItemTemplate GetCompoundItemTemplateById(Guid id);

        /// <summary>
        /// Получить сущность 'Тип удаления' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IRemovalType TryGetRemovalTypeById(Guid id);

        /// <summary>
        /// Получить сущность 'Тип удаления' по её идентификатору.
        /// </summary>
        [NotNull]
        IRemovalType GetRemovalTypeById(Guid id);

        /// <summary>
        /// Получить сущность 'Заказ' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IOrder TryGetOrderById(Guid id);

        /// <summary>
        /// Получить сущность 'Заказ' по её идентификатору.
        /// </summary>
        [NotNull]
        IOrder GetOrderById(Guid id);

        /// <summary>
        /// Получить сущность 'Доставка' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IDeliveryOrder TryGetDeliveryOrderById(Guid id);

        /// <summary>
        /// Получить сущность 'Доставка' по её идентификатору.
        /// </summary>
        [NotNull]
        IDeliveryOrder GetDeliveryOrderById(Guid id);

        /// <summary>
        /// Получить сущность 'Тип места приготовления' по её идентификатору.
        /// </summary>
        [CanBeNull]
        ICookingPlaceType TryGetCookingPlaceTypeById(Guid id);

        /// <summary>
        /// Получить сущность 'Тип места приготовления' по её идентификатору.
        /// </summary>
        [NotNull]
        ICookingPlaceType GetCookingPlaceTypeById(Guid id);

        /// <summary>
        /// Получить сущность 'Прайсовая категория' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IPriceCategory TryGetPriceCategoryById(Guid id);

        /// <summary>
        /// Получить сущность 'Прайсовая категория' по её идентификатору.
        /// </summary>
        [NotNull]
        IPriceCategory GetPriceCategoryById(Guid id);

        /// <summary>
        /// Получить сущность 'Тип скидки' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IDiscountType TryGetDiscountTypeById(Guid id);

        /// <summary>
        /// Получить сущность 'Тип скидки' по её идентификатору.
        /// </summary>
        [NotNull]
        IDiscountType GetDiscountTypeById(Guid id);

        /// <summary>
        /// Получить сущность 'Карта лояльности' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IDiscountCard TryGetDiscountCardById(Guid id);

        /// <summary>
        /// Получить сущность 'Карта лояльности' по её идентификатору.
        /// </summary>
        [NotNull]
        IDiscountCard GetDiscountCardById(Guid id);

        /// <summary>
        /// Получить сущность 'Кухонный заказ' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IKitchenOrder TryGetKitchenOrderById(Guid id);

        /// <summary>
        /// Получить сущность 'Кухонный заказ' по её идентификатору.
        /// </summary>
        [NotNull]
        IKitchenOrder GetKitchenOrderById(Guid id);

        /// <summary>
        /// Получить сущность 'Список ведения остатков' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IProductStocksList TryGetProductStocksListById(Guid id);

        /// <summary>
        /// Получить сущность 'Список ведения остатков' по её идентификатору.
        /// </summary>
        [NotNull]
        IProductStocksList GetProductStocksListById(Guid id);

        /// <summary>
        /// Получить сущность 'Причина отмены доставки' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IDeliveryCancelCause TryGetDeliveryCancelCauseById(Guid id);

        /// <summary>
        /// Получить сущность 'Причина отмены доставки' по её идентификатору.
        /// </summary>
        [NotNull]
        IDeliveryCancelCause GetDeliveryCancelCauseById(Guid id);

        /// <summary>
        /// Получить сущность 'Резервирование' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IReserve TryGetReserveById(Guid id);

        /// <summary>
        /// Получить сущность 'Резервирование' по её идентификатору.
        /// </summary>
        [NotNull]
        IReserve GetReserveById(Guid id);

        /// <summary>
        /// Получить сущность 'Регион' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IRegion TryGetRegionById(Guid id);

        /// <summary>
        /// Получить сущность 'Регион' по её идентификатору.
        /// </summary>
        [NotNull]
        IRegion GetRegionById(Guid id);

        /// <summary>
        /// Получить сущность 'Город' по её идентификатору.
        /// </summary>
        [CanBeNull]
        ICity TryGetCityById(Guid id);

        /// <summary>
        /// Получить сущность 'Город' по её идентификатору.
        /// </summary>
        [NotNull]
        ICity GetCityById(Guid id);

        /// <summary>
        /// Получить сущность 'Улица' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IStreet TryGetStreetById(Guid id);

        /// <summary>
        /// Получить сущность 'Улица' по её идентификатору.
        /// </summary>
        [NotNull]
        IStreet GetStreetById(Guid id);

        /// <summary>
        /// Получить сущность 'Клиент' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IClient TryGetClientById(Guid id);

        /// <summary>
        /// Получить сущность 'Клиент' по её идентификатору.
        /// </summary>
        [NotNull]
        IClient GetClientById(Guid id);

        /// <summary>
        /// Получить сущность 'Маркетинговый источник' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IMarketingSource TryGetMarketingSourceById(Guid id);

        /// <summary>
        /// Получить сущность 'Маркетинговый источник' по её идентификатору.
        /// </summary>
        [NotNull]
        IMarketingSource GetMarketingSourceById(Guid id);

        /// <summary>
        /// Получить сущность 'Пункт анкетирования' по её идентификатору.
        /// </summary>
        [CanBeNull]
        ISurveyItem TryGetSurveyItemById(Guid id);

        /// <summary>
        /// Получить сущность 'Пункт анкетирования' по её идентификатору.
        /// </summary>
        [NotNull]
        ISurveyItem GetSurveyItemById(Guid id);

        /// <summary>
        /// Получить сущность 'Тип оплаты' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IPaymentType TryGetPaymentTypeById(Guid id);

        /// <summary>
        /// Получить сущность 'Тип оплаты' по её идентификатору.
        /// </summary>
        [NotNull]
        IPaymentType GetPaymentTypeById(Guid id);

        /// <summary>
        /// Получить сущность 'Налоговая категория' по её идентификатору.
        /// </summary>
        [CanBeNull]
        ITaxCategory TryGetTaxCategoryById(Guid id);

        /// <summary>
        /// Получить сущность 'Налоговая категория' по её идентификатору.
        /// </summary>
        [NotNull]
        ITaxCategory GetTaxCategoryById(Guid id);

        /// <summary>
        /// Получить сущность 'Касса' по её идентификатору.
        /// </summary>
        [CanBeNull]
        ICashRegisterInfo TryGetCashRegisterInfoById(Guid id);

        /// <summary>
        /// Получить сущность 'Касса' по её идентификатору.
        /// </summary>
        [NotNull]
        ICashRegisterInfo GetCashRegisterInfoById(Guid id);

        /// <summary>
        /// Получить сущность 'Принтер' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IPrintingDeviceInfo TryGetPrintingDeviceInfoById(Guid id);

        /// <summary>
        /// Получить сущность 'Принтер' по её идентификатору.
        /// </summary>
        [NotNull]
        IPrintingDeviceInfo GetPrintingDeviceInfoById(Guid id);

        /// <summary>
        /// Получить сущность 'Кассовая смена' по её идентификатору.
        /// </summary>
        [CanBeNull]
        ICafeSession TryGetCafeSessionById(Guid id);

        /// <summary>
        /// Получить сущность 'Кассовая смена' по её идентификатору.
        /// </summary>
        [NotNull]
        ICafeSession GetCafeSessionById(Guid id);

        /// <summary>
        /// Получить сущность 'Бригада официантов' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IWaiterTeam TryGetWaiterTeamById(Guid id);

        /// <summary>
        /// Получить сущность 'Бригада официантов' по её идентификатору.
        /// </summary>
        [NotNull]
        IWaiterTeam GetWaiterTeamById(Guid id);

        /// <summary>
        /// Получить сущность 'Документ' по её идентификатору.
        /// </summary>
        [CanBeNull]
        IDocument TryGetDocumentById(Guid id);

        /// <summary>
        /// Получить сущность 'Документ' по её идентификатору.
        /// </summary>
        [NotNull]
        IDocument GetDocumentById(Guid id);

        #endregion

        #region Elements Tree Methods

        /// <summary>Возвращает схему указанной точки продаж.</summary>
        /// <param name="restaurantSection">Точка продаж, для которой необходимо получить её схему.</param>
        /// <returns>Схема точки продаж, либо <c>null</c>, если она не будет найдена.</returns>
        [CanBeNull]
        ISectionSchema TryGetSectionSchemaByRestaurantSection(IRestaurantSection restaurantSection);

        /// <summary>
        /// Возвращает группу продуктов, в которой находится указанный продукт.
        /// </summary>
        /// <param name="product">Продукт, для которого необходимо определить группу продуктов.</param>
        /// <returns>Группа продуктов, в которой находится данный продукт, либо <c>null</c>.</returns>
        [CanBeNull]
        IProductGroup TryGetParentByProduct(IProduct product);

        /// <summary>
        /// Возвращает секции, в которых выводится указанный продукт.
        /// </summary>
        /// <param name="product">Продукт, для которого необходимо получить секции.</param>
        /// <returns>Секции, в которых выводится данный продукт.</returns>
        [NotNull]
        IReadOnlyList<IRestaurantSection> GetIncludedInMenuSectionsByProduct(IProduct product);

        /// <summary>
        /// Возвращает секции, в которых выводится указанный продукт.
        /// </summary>
        /// <param name="product">Продукт, для которого необходимо получить секции.</param>
        /// <returns>Секции, в которых выводится данный продукт или <c>null</c>, если продукт не будет найден.</returns>
        [CanBeNull]
        IReadOnlyList<IRestaurantSection> TryGetIncludedInMenuSectionsByProduct(IProduct product);

        /// <summary>
        /// Возвращает отключённые для указанного продукта размеры.
        /// </summary>
        /// <param name="product">Продукт, для которого необходимо получить размеры.</param>
        /// <returns>Отключённые для данного продукта размеры.</returns>
        [NotNull]
        IReadOnlyList<IProductSize> GetDisabledSizesByProduct(IProduct product);

        /// <summary>
        /// Возвращает отключённые для указанного продукта размеры.
        /// </summary>
        /// <param name="product">Продукт, для которого необходимо получить размеры.</param>
        /// <returns>Отключённые  для данного продукта размеры или <c>null</c>, если продукт не будет найден.</returns>
        [CanBeNull]
        IReadOnlyList<IProductSize> TryGetDisabledSizesByProduct(IProduct product);

        /// <summary>
        /// Возвращает настройки для шаблонных модификаторов, присоединённых к указанному продукту.
        /// </summary>
        /// <param name="product">Продукт, для которого необходимо получить настройки для шаблонных модификаторов.</param>
        /// <returns>Настройки для шаблонных модификаторов, присоединённых к данному продукту.</returns>
        [NotNull]
        IReadOnlyList<ITemplatedModifierParams> GetTemplatedModifiersParamsByProduct(IProduct product);

        /// <summary>
        /// Возвращает настройки для шаблонных модификаторов, присоединённых к указанному продукту.
        /// </summary>
        /// <param name="product">Продукт, для которого необходимо получить настройки для шаблонных модификаторов.</param>
        /// <returns>Настройки для шаблонных модификаторов, присоединённых к данному продукту, либо <c>null</c>, 
        /// если продукт не будет найден.</returns>
        [CanBeNull]
        IReadOnlyList<ITemplatedModifierParams> TryGetTemplatedModifiersParamsByProduct(IProduct product);

        /// <summary>
        /// Возвращает группу продуктов, в которой находится указанная группа продуктов.
        /// </summary>
        /// <param name="productGroup">Группа продуктов, для которой необходимо получить родительскую группу.</param>
        /// <returns>Группа продуктов, в которой находится данная группа продуктов, либо <c>null</c>.</returns>
        [CanBeNull]
        IProductGroup TryGetParentByProductGroup(IProductGroup productGroup);

        /// <summary>
        /// Возвращает дочерние продукты для указанной группы продуктов.
        /// </summary>
        /// <param name="productGroup">Группа продуктов, для которой необходимо получить дочерние продукты.</param>
        /// <returns>Дочерние продукты для данной группы продуктов.</returns>
        [NotNull]
        IReadOnlyList<IProduct> GetChildProductsByProductGroup(IProductGroup productGroup);

        /// <summary>
        /// Возвращает дочерние продукты для указанной группы продуктов.
        /// </summary>
        /// <param name="productGroup">Группа продуктов, для которой необходимо получить дочерние продукты.</param>
        /// <returns>Дочерние продукты для данной группы продуктов, либо <c>null</c>, если группа продуктов не будет найдена.</returns>
        [CanBeNull]
        IReadOnlyList<IProduct> TryGetChildProductsByProductGroup(IProductGroup productGroup);

        /// <summary>
        /// Возвращает дочерние группы продуктов для указанной группы продуктов.
        /// </summary>
        /// <param name="productGroup">Группа продуктов, для которой необходимо получить дочерние группы продуктов.</param>
        /// <returns>Дочерние группы продуктов для данной группы продуктов.</returns>
        [NotNull]
        IReadOnlyList<IProductGroup> GetChildGroupsByProductGroup(IProductGroup productGroup);

        /// <summary>
        /// Возвращает дочерние группы продуктов для указанной группы продуктов.
        /// </summary>
        /// <param name="productGroup">Группа продуктов, для которой необходимо получить дочерние группы продуктов.</param>
        /// <returns>Дочерние группы продуктов для данной группы продуктов, либо <c>null</c>, если группа продуктов не будет найдена.</returns>
        [CanBeNull]
        IReadOnlyList<IProductGroup> TryGetChildGroupsByProductGroup(IProductGroup productGroup);

        #endregion Elements Tree Methods

        #endregion
    }
}
