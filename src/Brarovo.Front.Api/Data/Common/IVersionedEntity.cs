namespace Brarovo.Front.Api.Data.Common
{
    /// <summary>
    /// Объект с версией
    /// </summary>
    public interface IVersionedEntity : IEntity
    {
        /// <summary>
        /// Версия
        /// </summary>
        int Revision { get; }
    }
}
