/*
 * Mutable description of one tax entry, filled through the five-argument constructor, which copies
 * each argument unchanged into the matching property; CashRegisterVatData derives from it and adds
 * amounts.
 */
using System;

namespace Brarovo.Front.Api.Data.Device.Results
{
    [Serializable]
    public class FiscalRegisterTaxItem
    {
        public string TaxId { get; set; }

        public bool IsTaxable { get; set; }

        public bool IsCalculated { get; set; }

        public decimal TaxPercent { get; set; }

        public string TaxName { get; set; }

        public FiscalRegisterTaxItem(string taxId, bool isTaxable, bool isCalculated, decimal taxPercent,
            string taxName)
        {
            TaxId = taxId;
            IsTaxable = isTaxable;
            IsCalculated = isCalculated;
            TaxPercent = taxPercent;
            TaxName = taxName;
        }
    }
}
