/*
 * Carries an order's Guid id and integer number and serializes them by hand through ISerializable:
 * GetObjectData writes two named entries and the protected constructor reads the same two back.
 */
using System;
using System.Runtime.Serialization;

namespace Brarovo.Front.Api.Data.Orders
{
    /// <summary>
    /// Идентификатор и номер заказа.
    /// </summary>
    [Serializable]
    public class OrderIdAndNum : ISerializable
    {
        public OrderIdAndNum()
        {
        }

        /// <summary>
        /// Идентификатор заказа.
        /// </summary>
        public Guid OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }

        /// <summary>
        /// Номер заказа.
        /// </summary>
        public int OrderNum
        {
            get { return orderNum; }
            set { orderNum = value; }
        }

        /// <summary>
        /// Deserialization constructor that the formatter calls; SerializationInfo finds entries by
        /// name and GetValue throws SerializationException if "OrderId" or "OrderNum" is absent, so
        /// these names must match GetObjectData.
        /// </summary>
        protected OrderIdAndNum(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
                throw new ArgumentNullException("info");
            OrderId = (Guid) info.GetValue("OrderId", typeof (Guid));
            OrderNum = (int) info.GetValue("OrderNum", typeof (int));
        }

        /// <summary>
        /// Only callers holding the serialization-formatter permission may link to this method; the
        /// key strings form the stored format, so renaming one stops existing data from being read
        /// back.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand,
            Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("OrderId", OrderId);
            info.AddValue("OrderNum", OrderNum);
        }

        private Guid orderId;
        private int orderNum;
    }
}
