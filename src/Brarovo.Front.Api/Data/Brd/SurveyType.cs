namespace Brarovo.Front.Api.Data.Brd
{
    /// <summary>
    /// Тип опроса
    /// </summary>
    public enum SurveyType
    {
        /// <summary>Обычный опрос</summary>
        Common,

        /// <summary>Опрос работы курьера</summary>
        Courier,

        /// <summary>Опрос работы оператора доставки</summary>
        DeliveryOperator,

        /// <summary>Опрос работы ресторана при готовке доставки</summary>
        DeliveryFood
    }
}
