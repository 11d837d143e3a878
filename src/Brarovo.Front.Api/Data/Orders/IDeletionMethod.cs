using System.Runtime.Serialization;

namespace Brarovo.Front.Api.Data.Orders
{
    /// <summary>Способ удаления блюда и блюд из заказа, с которым передается комментарий</summary>
    public interface IDeletionMethod : ISerializable
    {
        /// <summary> Id типа причины удаления блюда </summary>
        string Id { get; }
        
        /// <summary> тип причины удаления блюда </summary>
        IRemovalType RemovalType { get; }
        
        /// <summary> текст комментария </summary>
        string Comment { get; }
    }
}
