using Brarovo.Front.Api.Data.Common;

namespace Brarovo.Front.Api.Data.Device
{
    /// <summary>
    /// Напарник
    /// </summary>
    public interface IWaiterTeam : IEntity
    {
        /// <summary>
        /// Имя напарника
        /// </summary>
        string Name { get; }
    }
}
