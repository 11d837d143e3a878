namespace Brarovo.Front.Api.Data.Kitchen
{
    /// <summary>Состояние готовки блюда</summary>
    public enum KitchenOrderItemProcessingStatus
    {
        /// <summary>Готовится</summary>
        Idle = 0,
        /// <summary>Готовится: первый этап готовки</summary>        
        Processing1 = 1,
        /// <summary>Готовится: второй этап готовки</summary>        
        Processing2 = 2,
        /// <summary>Готовится: третий этап готовки</summary>        
        Processing3 = 3,
        /// <summary>Готовится: четвертый этап готовки</summary>        
        Processing4 = 4,
        /// <summary>Приготовлено</summary>
        Processed = 5,
        /// <summary>Выдано</summary>
        Served = 6
    }
}
