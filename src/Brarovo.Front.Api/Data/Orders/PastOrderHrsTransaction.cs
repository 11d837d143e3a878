using System;
using System.Runtime.Serialization;

namespace Brarovo.Front.Api.Data.Orders
{
    /// <summary>
    /// Информация о списании с HRS (для заказов с формой оплаты "списать с гостя и оплатить по кредитной карте").
    /// </summary>
    [Serializable]
    public class PastOrderHrsTransaction : ISerializable
    {
        public PastOrderHrsTransaction()
        {
        }

        /// <summary>
        /// ФИО гостя, по которому была создана транзакция.
        /// </summary>
        public string GuestName
        {
            get { return guestName; }
            set { guestName = value; }
        }

        /// <summary>
        /// ID доступа гостя, по которому была создана транзакция.
        /// </summary>
        public string GuestHrsIdentifier
        {
            get { return guestHrsIdentifier; }
            set { guestHrsIdentifier = value; }
        }

        /// <summary>
        /// Номер комнаты, в которой создавалась транзакция.
        /// </summary>
        public string RoomNumber
        {
            get { return roomNumber; }
            set { roomNumber = value; }
        }

        protected PastOrderHrsTransaction(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
                throw new ArgumentNullException("info");
            GuestName = (string) info.GetValue("GuestName", typeof (string));
            GuestHrsIdentifier = (string) info.GetValue("GuestHrsIdentifier", typeof (string));
            RoomNumber = (string) info.GetValue("RoomNumber", typeof (string));
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand,
            Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("GuestName", GuestName);
            info.AddValue("GuestHrsIdentifier", GuestHrsIdentifier);
            info.AddValue("RoomNumber", RoomNumber);
        }

        private string guestName;
        private string guestHrsIdentifier;
        private string roomNumber;
    }
}
