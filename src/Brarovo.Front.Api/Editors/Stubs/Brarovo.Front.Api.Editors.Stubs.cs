/*
 * Declares the member-less stub interfaces of editing. Through IObjectSet, each stub of a new
 * order item, combo, payment, street, client or reserve that an edit session handed out maps to
 * the entity the submitted session made, such as INewOrderProductItemStub to IOrderProductItem.
 * IPaymentItem extends IPaymentItemStub, so an existing payment item serves as its own stub.
 */
using System;

namespace Brarovo.Front.Api.Editors.Stubs
{
    public interface IClientStub
    {
    }

    public interface IDeliveryOrderStub
    {
    }

    public interface IReserveStub
    {
    }

    public interface IStreetStub
    {
    }

    public interface IPaymentItemStub
    {
    }

    /// <summary>
    /// Types starting with INew stand for entities that an edit session creates; the others stand
    /// for existing ones.
    /// </summary>
    public interface INewClientStub
    {
    }

    public interface INewDeliveryOrderStub
    {
    }

    public interface INewJournalEventStub
    {
    }

    public interface INewOrderComboStub
    {
    }

    public interface INewOrderCompoundItemComponentStub
    {
    }

    public interface INewOrderCompoundItemStub
    {
    }

    public interface INewOrderCookingItemStub
    {
    }

    public interface INewOrderGuestItemStub
    {
    }

    public interface INewOrderModifierItemStub
    {
    }

    public interface INewOrderProductItemStub
    {
    }

    public interface INewOrderServiceItemStub
    {
    }

    public interface INewOrderStub
    {
    }

    public interface INewPaymentItemStub
    {
    }

    public interface INewReserveStub
    {
    }

    public interface INewStreetStub
    {
    }

    public interface IOrderComboStub
    {
    }

    public interface IOrderCompoundItemComponentStub
    {
    }

    public interface IOrderCompoundItemStub
    {
    }

    public interface IOrderCookingItemStub
    {
    }

    public interface IOrderGuestItemStub
    {
    }

    public interface IOrderModifierItemStub
    {
    }

    public interface IOrderProductItemStub
    {
    }

    public interface IOrderRootItemStub
    {
    }

    public interface IOrderServiceItemPeriodStub
    {
    }

    public interface IOrderServiceItemStub
    {
    }

    public interface IOrderStub
    {
    }

    [Serializable]
    public class ComboGroupIdAndName
    {
    }
}
