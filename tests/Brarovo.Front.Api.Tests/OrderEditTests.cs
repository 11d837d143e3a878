/*
 * Checks order editing through the operation service. One-call helpers apply an edit under given
 * credentials and return the new entity. An explicit edit session leaves the order untouched until
 * SubmitChanges. Credentials the host does not know are refused with nothing applied.
 */
using System;
using System.Linq;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Security;
using Brarovo.Front.Api.Extensions;
using Xunit;

namespace Brarovo.Front.Api.Tests
{
    public class OrderEditTests : StartedHost
    {
        [Fact]
        public void HelpersApplyTheEditAndReturnTheNewEntity()
        {
            Host.AddUser("Anna", "1234");
            var tea = Host.AddProduct("Tea", 2.5m);
            // A new order already holds one guest, as the counts of 1 and then 3 below show.
            var order = Host.AddOrder(1);
            Host.Start();
            var operations = PluginContext.Operations;
            var credentials = operations.AuthenticateByPin("1234");

            var guest = operations.AddOrderGuest("Window", order, credentials);
            var item = operations.AddOrderProductItem(2m, tea, order, guest, null, credentials);
            operations.ChangeOrderBraratroCard5Coupon("CPN-5", order, credentials);

            Assert.Equal("Window", guest.Name);
            Assert.Same(guest, order.Guests.Last());
            // The item's ResultSum 5 is 2 units at 2.5, and the order's ResultSum becomes the same
            // 5 because this is its only item.
            Assert.Equal((tea, 2.5m, 5m), (item.Product, item.Price, item.ResultSum));
            Assert.Same(guest, item.Guest);
            Assert.Contains(item, order.Items);
            Assert.Equal(5m, order.ResultSum);
            Assert.Equal("CPN-5", order.BraratroCard51Info.Coupon.Number);
        }

        [Fact]
        public void OneSessionAppliesItsEditsOnlyWhenSubmitted()
        {
            Host.AddUser("Anna", "1234");
            var order = Host.AddOrder(1);
            Host.Start();
            var operations = PluginContext.Operations;

            var session = operations.CreateEditSession();
            var first = session.AddOrderGuest("A", order);
            var second = session.AddOrderGuest("B", order);
            // Both adds are only recorded in the session, so the order still holds just its
            // starting guest.
            Assert.Single(order.Guests);

            var made = operations.SubmitChanges(session, operations.AuthenticateByPin("1234"));

            // made.Get maps each entity the session returned to the guest actually created on
            // submit.
            Assert.Equal(new[] { "A", "B" }, new[] { made.Get(first).Name, made.Get(second).Name });
            Assert.Equal(3, order.Guests.Count);
        }

        [Fact]
        public void UnknownCredentialsAreRefusedAndNothingIsApplied()
        {
            var order = Host.AddOrder(1);
            Host.Start();

            // The host refuses the credentials with UnauthorizedAccessException before changing
            // anything, so the order keeps its single guest.
            Assert.Throws<UnauthorizedAccessException>(() => PluginContext.Operations.AddOrderGuest("A", order, new UnknownCredentials()));
            Assert.Single(order.Guests);
        }

        /// <summary>
        /// An ICredentials the host never issued, so it cannot match any user.
        /// </summary>
        private sealed class UnknownCredentials : ICredentials
        {
        }
    }
}
