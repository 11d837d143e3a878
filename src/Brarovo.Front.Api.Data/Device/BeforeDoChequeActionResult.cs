/*
 * Serializable holder with no logic: every property, CashierName, CustomerTin and the four lists,
 * is marked CanBeNull and starts null, so each reader must check it before use, including before
 * iterating a list.
 */
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Attributes.JetBrains;
using Brarovo.Front.Api.Data.Device.Tasks;
using Brarovo.Front.Api.Data.Print;

namespace Brarovo.Front.Api.Data.Device
{
    [Serializable]
    public class BeforeDoChequeActionResult
    {
        [CanBeNull] public string CashierName { get; set; }
        [CanBeNull] public string CustomerTin { get; set; }

        [CanBeNull] public List<Document> BeforeCheque { get; set; }
        [CanBeNull] public List<Document> AfterCheque { get; set; }

        [CanBeNull] public List<ChequeSale> Sales { get; set; }
        [CanBeNull] public List<FiscalTag> FiscalTags { get; set; }
    }
}
