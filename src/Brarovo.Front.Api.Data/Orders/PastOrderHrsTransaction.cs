using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Brarovo.Front.Api.Data.Orders
{
    /// <summary>
    /// Информация о транзакциях системы расчетов отеля. Связана с заказом
    /// </summary>
    [Serializable]
    public class PastOrderHrsTransaction : ISerializable
    {
        public PastOrderHrsTransaction() { }

        /// <summary>
        /// Имя гостя в калькуляции отеля 
        /// </summary>
        public String GuestName { get; set; }

        /// <summary>
        /// идентификатор гостя в калькуляции отеля (guest mono id)
        /// </summary>
        public String GuestHrsIdentifier { get; set; }

        /// <summary>
        /// Номер комнаты, за котоый идет пробивка
        /// </summary>
        public String RoomNumber { get; set; }

        protected PastOrderHrsTransaction (SerializationInfo info, StreamingContext context)
        {
            if (info == null) 
                throw new ArgumentNullException("info"); 
            GuestName = (string) info.GetValue("GuestName", typeof(string));
            GuestHrsIdentifier = (string) info.GetValue("GuestHrsIdentifier", typeof(string));
            RoomNumber = (string) info.GetValue("RoomNumber", typeof(string));
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData (SerializationInfo info, StreamingContext context)
        {
            info.AddValue("GuestName", GuestName);
            info.AddValue("GuestHrsIdentifier", GuestHrsIdentifier);
            info.AddValue("RoomNumber", RoomNumber);
        }
    }
}
