/*
 * Extends FiscalRegisterTaxItem with a tax amount and a taxable sum, each paired with a Have flag;
 * both decimals default to 0, so the flag is what separates a set zero from an absent value.
 */
using System;

namespace Brarovo.Front.Api.Data.Device.Results
{
    [Serializable]
    public class CashRegisterVatData : FiscalRegisterTaxItem
    {
        public bool HaveTaxAmount { get; set; }

        public decimal TaxAmount { get; set; }

        public bool HaveTaxableSum { get; set; }

        public decimal TaxableSum { get; set; }

        public CashRegisterVatData(string taxId, bool isTaxable, bool isCalculated, decimal taxPercent, string taxName)
            : base(taxId, isTaxable, isCalculated, taxPercent, taxName)
        {
        }
    }
}
