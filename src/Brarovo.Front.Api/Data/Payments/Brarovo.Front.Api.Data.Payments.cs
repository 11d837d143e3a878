/*
 * Declares payment types: additional currency, donation type, payment type, extra payment item
 * data, split mode and fiscal grouping. IPaymentItem extends IPaymentItemStub, so a payment item
 * can go wherever that stub is taken.
 */
using System;
using Brarovo.Front.Api.Editors.Stubs;

namespace Brarovo.Front.Api.Data.Payments
{
    [Serializable]
    public class ChequeAdditionalInfo
    {
    }

    public enum FiscalPaymentTypeGroup
    {
        Default
    }

    public interface IAdditionalCurrency
    {
    }

    public interface IDonationType
    {
    }

    public interface IPaymentItem : IPaymentItemStub
    {
    }

    public interface IPaymentItemAdditionalData
    {
    }

    public interface IPaymentType
    {
    }

    [Serializable]
    public class OrganizationDetailsInfo
    {
    }

    public enum PaymentSplitMode
    {
    }
}
