/*
 * Serializable pair of order id and number that controls its own serialization: GetObjectData
 * writes two named values, and the protected constructor reads them back under the same names.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Brarovo.Front.Api.Data.Orders
{
    /// <summary>
    /// Уникальная ссылка на заказ вместе с его номером.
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
        public Guid OrderId { get; set; }

        /// <summary>
        /// Номер заказа.
        /// </summary>
        public int OrderNum { get; set; }

        protected OrderIdAndNum (SerializationInfo info, StreamingContext context)
        {
            if (info == null) 
                throw new ArgumentNullException("info"); 
            // Keys must match those written in GetObjectData; a missing key makes GetValue throw
            // SerializationException.
            OrderId = (Guid) info.GetValue("OrderId", typeof(Guid));
            OrderNum= (int) info.GetValue("OrderNum", typeof(int));
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData (SerializationInfo info, StreamingContext context)
        {
            info.AddValue("OrderId", OrderId);
            info.AddValue("OrderNum", OrderNum);
        }
    }
}
