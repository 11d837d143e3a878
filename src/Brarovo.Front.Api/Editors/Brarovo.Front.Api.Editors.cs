using Brarovo.Front.Api.Data.Brd;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Payments;
using Brarovo.Front.Api.Editors.Stubs;

namespace Brarovo.Front.Api.Editors
{
    /// <summary>
    /// Entities made by a submitted edit session, looked up by the stubs that the session handed out.
    /// </summary>
    public interface IObjectSet
    {
        IOrderGuestItem Get(INewOrderGuestItemStub stub);

        IOrderProductItem Get(INewOrderProductItemStub stub);

        IOrderCookingItem Get(INewOrderCookingItemStub stub);

        IOrderModifierItem Get(INewOrderModifierItemStub stub);

        IOrderServiceItem Get(INewOrderServiceItemStub stub);

        IOrderCombo Get(INewOrderComboStub stub);

        IPaymentItem Get(INewPaymentItemStub stub);

        IStreet Get(INewStreetStub stub);

        IClient Get(INewClientStub stub);

        IReserve Get(INewReserveStub stub);
    }

    public interface ISubmittedEntities : IObjectSet
    {
    }
}
