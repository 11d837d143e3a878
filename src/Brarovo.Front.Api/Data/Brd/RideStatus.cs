/*
 * Enumerates the states of a taxi delivery ride: drafting the claim and estimating its price, then
 * the courier search, pickup and delivery or return, and finally the cancellation and failure
 * outcomes. No member has an explicit value, so each one is numbered by its position from zero:
 * ClaimDraft is 0 and Error is 29.
 */
namespace Brarovo.Front.Api.Data.Brd
{
    /// <summary>
    /// Inserting or reordering members shifts the number of every member after the change. For
    /// example, adding one before Delivered moves Delivered from 17 to 18, so any status stored or
    /// sent as a number would then read differently.
    /// </summary>
    public enum RideStatus
    {
        /// <summary>
        /// As value 0, ClaimDraft is also the value an unassigned RideStatus field holds.
        /// </summary>
        ClaimDraft, // чернового заказа нет в Яндекс

        ClaimWaiting, // ждет ответ в Яндекс

        ClaimCreated, // заказ создан в Яндекс

        Estimating, //Рассчитывается стоимость заказа

        EstimatingFailed, //не удалось рассчитать стоимость заказа

        ReadyForApproval, //рассчитана стоимость, робот готовит заказ к отправке в Яндекс

        Accepted, //принят в Яндекс. 

        PerformerLookup, //идет поиск курьера

        PerformerDraft, //Ожидание информации о сотруднике (отправка клиенту плюс водитель не подтвержден)

        PerformerFound, //найден курьер

        PerformerNotFound, //не найден курьер

        PickupArrived, //курьер приближается

        ReadyForPickupConfirmation, //курьер вошел (ожидание передачи оплаты, если требуется)

        Pickuped, //гости забрали заказ

        PayWaiting, //Ожидается оплата, курьер на месте. C этим статусом и около 2-3х минут не выходилиз него, заказ не доставлен и по нему нет сообщения об ошибке 

        DeliveryArrived, //курьер у точки назначения

        ReadyForDeliveryConfirmation, //Ожидается подтверждение доставки (ожидается код подтверждения для курьера)

        Delivered, //клиент получил заказ

        /// <summary>
        /// DeliveredFinish and ReturnedFinish come right after Delivered and Returned as separate
        /// states, so each pair splits the handover from the later payment check.
        /// </summary>
        DeliveredFinish, // Клиент получил заказ, проверяется информация об оплате заказа

        Returning, // в процессе возврата 

        ReturnArrived, //курьер ожидает возвращается в точку отправления заказа

        ReadyForReturnConfirmation, // курьер на месте, требуется подтверждение на сдачу возвращенного заказа

        Returned, // курьер сдал возвращенный заказ

        ReturnedFinish, //проверяем информацию об оплате

        Cancelled, // заказ отменен


        CancelledWithPayment, //Отмена заказа с поключенным тарифом "С опцией оплаты отмены"
        //Согласно документации Яндекса:
        //cancelled_with_payment — «Отмена на точке А».
        //В случае, когда таксист приехал в точку отправления (pickuped), заказ уже был отменен клиентом, а такси ждет водителя, статус заказа изменится на cancelled_with_payment (если у вас подключена опция «С опцией оплаты отмены»).
        //В точке А произоидет оплата отмены, расчетная комбинация 0%/100%.
        //Примечание: согласно договору, такой заказ будет оплачен только один раз. Если заказ сначала был переведен в статус перевозки (pickuped), а после его отменили, оплата отмены проведена не будет, будет списание только половины данной статьи расходов за перевозку пассажира.

        CancelledByTaxi, // Таксопарк отменил выполнение заказа

        CancelledWithItemsOnHands, // заказ отменен, но у гостя осталась доставка, включая заказ ресторана

        Failed, // не удалось создать (при создании черновика, заказа, ошибка)

        Error // ошибочный статус
    }
}
