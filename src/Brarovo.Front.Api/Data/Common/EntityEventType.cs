namespace Brarovo.Front.Api.Data.Common
{
    /// <summary>Тип события бизнес-объекта</summary>
    public enum EntityEventType
    {
        /// <summary>Объект создан</summary>
        Created,
        /// <summary>Объект обновлён</summary>
        Updated,
        /// <summary>Объект удалён</summary>
        Removed
    }
}
