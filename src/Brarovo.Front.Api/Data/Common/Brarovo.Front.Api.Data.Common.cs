/*
 * Declares change and external-data types, of which only EntityChangedEventArgs holds data.
 */
using System;

namespace Brarovo.Front.Api.Data.Common
{
    [Serializable]
    public class ChangedEntities<T>
    {
    }

    [Serializable]
    public class EntityChangedEventArgs<T>
    {
        /// <summary>
        /// Pairs the changed entity with its event type; both are fixed here and exposed read-only,
        /// so handlers cannot swap them.
        /// </summary>
        public EntityChangedEventArgs(T entity, EntityEventType eventType)
        {
            Entity = entity;
            EventType = eventType;
        }

        public T Entity { get; }

        public EntityEventType EventType { get; }
    }

    [Serializable]
    public class ExternalDataItem
    {
    }

    [Serializable]
    public class CustomDataChangedEventArgs
    {
    }

    [Serializable]
    public class ExternalOperationChangedEventArgs
    {
    }
}
