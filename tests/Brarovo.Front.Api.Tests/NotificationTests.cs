/*
 * Checks that PluginContext.Notifications delivers to subscribers both events the host raises
 * directly and events caused by a plugin's own edits, and stops delivering once the subscription
 * is disposed. For notifications that expect an answer, it checks that the subscriber's return
 * value reaches the host.
 */
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Common;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Extensions;
using Xunit;

namespace Brarovo.Front.Api.Tests
{
    public class NotificationTests : StartedHost
    {
        [Fact]
        public void SubscribersReceiveWhatTheHostRaises()
        {
            Host.AddUser("Anna", "1234");
            var order = Host.AddOrder(8);
            Host.Start();
            var changes = new List<(int, EntityEventType)>();
            var subscription = PluginContext.Notifications.OrderChanged.Subscribe(e => changes.Add((e.Entity.Number, e.EventType)));

            Host.Raise(nameof(INotificationService.OrderChanged), new EntityChangedEventArgs<IOrder>(order, EntityEventType.Removed));
            // Adding a guest through the operation service makes the host report an Updated change
            // for order 8 without any explicit Raise.
            PluginContext.Operations.AddOrderGuest("Guest", order, PluginContext.Operations.AuthenticateByPin("1234"));
            subscription.Dispose();
            // This event is raised after the subscription is disposed, so Created must not appear
            // in the list.
            Host.Raise(nameof(INotificationService.OrderChanged), new EntityChangedEventArgs<IOrder>(order, EntityEventType.Created));

            Assert.Equal(new[] { (8, EntityEventType.Removed), (8, EntityEventType.Updated) }, changes);
        }

        [Fact]
        public void NotificationsThatAskReturnTheSubscribersAnswer()
        {
            Host.Start();
            // The subscriber answers true when the order in the tuple's second slot is non-null.
            // With one subscriber, Ask returns exactly one answer.
            using (PluginContext.Notifications.OrderEditCardSlided.Subscribe(args => args.Item2 != null))
            {
                Assert.Equal(new[] { true },
                    Host.Ask<(UI.CardInputDialogResult, IOrder, IOperationService, UI.IViewManager), bool>(
                        nameof(INotificationService.OrderEditCardSlided), (null, Host.AddOrder(1), null, null)));
            }
        }
    }
}
