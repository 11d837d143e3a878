using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Brarovo.Front.Api.Data.Print;

namespace Brarovo.Front.Api.Data.Device
{
    /// <summary>
    /// Расширения к фискальному чеку
    /// </summary>
    [Serializable]
    public sealed class CashRegisterChequeExtensions
    {
        /// <summary>
        /// Конструктор <see cref="CashRegisterChequeExtensions"/>.
        /// </summary>
        /// <param name="beforeCheque">Документ для печати перед фискальным чеком.</param>
        /// <param name="afterCheque">Документ для печати после фискального чека.</param>
        /// <param name="pastOrderId">Id заказа, по которому был напечатан чек</param>
        /// <param name="pastOrderNumber">Номер заказа, по которому был напечатан чек</param>
        public CashRegisterChequeExtensions(IEnumerable<XElement> beforeCheque, IEnumerable<XElement> afterCheque, 
            Guid? pastOrderId, int? pastOrderNumber)
        {
            foreach (var doc in beforeCheque)
            {
                this.beforeCheque.Add(new Document { Markup = doc});
            }

            foreach (var doc in afterCheque)
            {
                this.afterCheque.Add(new Document { Markup = doc});
            }

            this.pastOrderId = pastOrderId;
            this.pastOrderNumber = pastOrderNumber;
        }
        
        /// <summary>
        /// Документ для печати перед фискальным чеком.
        /// </summary>
        public List<Document> BeforeCheque
        {
            get { return beforeCheque; }
        }
        
        /// <summary>
        /// Документ для печати после фискального чека.
        /// </summary>
        public List<Document> AfterCheque
        {
            get { return afterCheque; }
        }

        /// <summary>
        /// Id заказа. Для заказов, распечатанных на принтере чеков, может быть null.
        /// </summary>
        public Guid? PastOrderId
        {
            get { return pastOrderId; }
        }

        /// <summary>
        /// Номер заказа. Для заказов, распечатанных на принтере чеков, может быть null.
        /// </summary>
        public int? PastOrderNumber
        {
            get { return pastOrderNumber; }
        }

        private readonly Guid? pastOrderId;
        private readonly int? pastOrderNumber;
        private readonly List<Document> beforeCheque = new List<Document>();
        private readonly List<Document> afterCheque = new List<Document>();
    }
}
