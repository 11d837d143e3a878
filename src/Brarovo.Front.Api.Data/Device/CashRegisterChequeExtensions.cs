/*
 * Turns two sequences of XML elements into Document lists, each element becoming one Document's
 * Markup, and stores them with an optional past order id and number; the constructor fills
 * everything once and the properties expose it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Brarovo.Front.Api.Data.Print;

namespace Brarovo.Front.Api.Data.Device
{
    [Serializable]
    public sealed class CashRegisterChequeExtensions
    {
        readonly Guid? pastOrderId;
        readonly int? pastOrderNumber;
        readonly List<Document> beforeCheque = new List<Document>();
        readonly List<Document> afterCheque = new List<Document>();

        public CashRegisterChequeExtensions(IEnumerable<XElement> beforeCheque, IEnumerable<XElement> afterCheque, Guid? pastOrderId, int? pastOrderNumber)
        {
            // Both sequences must be non-null; order is kept, so elements A, B give BeforeCheque
            // [Document(A), Document(B)], and an empty sequence gives an empty list, not null.
            foreach (var element in beforeCheque)
                this.beforeCheque.Add(new Document { Markup = element });
            foreach (var element in afterCheque)
                this.afterCheque.Add(new Document { Markup = element });
            this.pastOrderId = pastOrderId;
            this.pastOrderNumber = pastOrderNumber;
        }

        /// <summary>
        /// Returns the field itself, not a copy, so callers can add or remove Documents; readonly
        /// only stops the field being reassigned.
        /// </summary>
        public List<Document> BeforeCheque => beforeCheque;

        public List<Document> AfterCheque => afterCheque;

        public Guid? PastOrderId => pastOrderId;

        public int? PastOrderNumber => pastOrderNumber;
    }
}
