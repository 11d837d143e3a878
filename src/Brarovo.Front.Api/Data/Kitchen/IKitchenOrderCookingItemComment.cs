using Brarovo.Front.Api.Attributes.JetBrains;
using System.Runtime.Serialization;

namespace Brarovo.Front.Api.Data.Kitchen
{
    /// <summary>Комментарий для заказа на кухне</summary>
    public interface IKitchenOrderCookingItemComment : ISerializable
    {
        /// <summary>Комментарий для заказа на кухне</summary>
        [NotNull]
        string Comment { get; }

        /// <summary>
        /// Является ли комментарий удаленным
        /// </summary>
        /// <remarks>Если заказ не считать как комментарий, то комментарий не удален</remarks>
        bool Deleted { get; }
    }
}
