using Brarovo.Front.Api.Data.Common;

namespace Brarovo.Front.Api.Data.Orders
{
    /// <summary>Тип станции приготовления</summary>
    public interface ICookingPlaceType : IEntity
    {
        /// <summary>Название</summary>
        string Name { get; }
    }
}
