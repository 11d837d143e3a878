// Stand-in for the POS host (not the real host): an edit session that records edits and applies them on submit.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Data.Assortment;
using Brarovo.Front.Api.Data.Brd;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Payments;
using Brarovo.Front.Api.Editors;
using Brarovo.Front.Api.Editors.Stubs;

namespace StandInPosHost
{
    /// <summary>
    /// The members of the host's edit session that the example and the tests use. Each call is recorded;
    /// <see cref="Apply"/> makes the edits on the host's orders, raises their change, and returns the entity made for
    /// each new-item stub.
    /// </summary>
    internal sealed class StandInEditSession
    {
        private readonly StandInHost host;
        private readonly List<(IOrderStub Order, Action<Dictionary<object, object>> Edit)> edits =
            new List<(IOrderStub, Action<Dictionary<object, object>>)>();

        public StandInEditSession(StandInHost host)
        {
            this.host = host;
        }

        public void ChangeOrderBraratroCard5Coupon(string braratroCard5Coupon, IOrderStub order)
        {
            edits.Add((order, _ => Entity.Set(host.OrderOf(order), nameof(IOrder.BraratroCard51Info), Entity.Create<IBraratroCard51OrderInfo>(
                (nameof(IBraratroCard51OrderInfo.Coupon), braratroCard5Coupon == null
                    ? null
                    : Entity.Create<IBraratroCard51CouponInfo>((nameof(IBraratroCard51CouponInfo.Number), braratroCard5Coupon)))))));
        }

        public INewOrderGuestItemStub AddOrderGuest(string name, IOrderStub order) => AddOrderGuest(Guid.NewGuid(), name, order);

        public INewOrderGuestItemStub AddOrderGuest(Guid id, string name, IOrderStub order)
        {
            var stub = Entity.Create<INewOrderGuestItemStub>();
            edits.Add((order, made => made[stub] = HostOperations.AddGuest(host.OrderOf(order), id, name)));
            return stub;
        }

        public INewOrderProductItemStub AddOrderProductItem(decimal amount, IProduct product, IOrderStub order, IOrderGuestItemStub guest,
            IProductSize size, OrderItemCourse course, decimal? predefinedPrice)
        {
            return AddOrderProductItem(Guid.NewGuid(), amount, product, order, guest, size, course, predefinedPrice);
        }

        public INewOrderProductItemStub AddOrderProductItem(Guid id, decimal amount, IProduct product, IOrderStub order, IOrderGuestItemStub guest,
            IProductSize size, OrderItemCourse course, decimal? predefinedPrice)
        {
            var stub = Entity.Create<INewOrderProductItemStub>();
            edits.Add((order, made => made[stub] = HostOperations.AddProductItem(host.OrderOf(order), id, product, amount, guest, predefinedPrice)));
            return stub;
        }

        public ISubmittedEntities Apply()
        {
            var made = new Dictionary<object, object>();
            foreach (var (_, edit) in edits)
                edit(made);
            foreach (var order in edits.Select(e => host.OrderOf(e.Order)).Distinct().ToList())
                host.Raise(nameof(INotificationService.OrderChanged), new EntityChangedEventArgs<IOrder>(order, EntityEventType.Updated));
            edits.Clear();
            return new SubmittedEntities(made);
        }

        private sealed class SubmittedEntities : ISubmittedEntities
        {
            private readonly Dictionary<object, object> made;

            public SubmittedEntities(Dictionary<object, object> made)
            {
                this.made = made;
            }

            private T Made<T>(object stub) =>
                made.TryGetValue(stub, out var entity) ? (T)entity : throw new KeyNotFoundException("The session made nothing for this stub.");

            public IOrderGuestItem Get(INewOrderGuestItemStub stub) => Made<IOrderGuestItem>(stub);
            public IOrderProductItem Get(INewOrderProductItemStub stub) => Made<IOrderProductItem>(stub);
            public IOrderCookingItem Get(INewOrderCookingItemStub stub) => Made<IOrderCookingItem>(stub);
            public IOrderModifierItem Get(INewOrderModifierItemStub stub) => Made<IOrderModifierItem>(stub);
            public IOrderServiceItem Get(INewOrderServiceItemStub stub) => Made<IOrderServiceItem>(stub);
            public IOrderCombo Get(INewOrderComboStub stub) => Made<IOrderCombo>(stub);
            public IPaymentItem Get(INewPaymentItemStub stub) => Made<IPaymentItem>(stub);
            public IStreet Get(INewStreetStub stub) => Made<IStreet>(stub);
            public IClient Get(INewClientStub stub) => Made<IClient>(stub);
            public IReserve Get(INewReserveStub stub) => Made<IReserve>(stub);
        }
    }
}
