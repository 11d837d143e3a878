using System;
using System.Runtime.Serialization;

namespace Brarovo.Front.Api.Data.Common
{
    /// <summary>Интерфейс бизнес-объекта системы.</summary>
    public interface IEntity: ISerializable
    {
        /// <summary>Уникальный идентификатор объекта.</summary>
        Guid Id { get; }   
    }
}
