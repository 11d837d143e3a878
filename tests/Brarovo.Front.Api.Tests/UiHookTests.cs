/*
 * Checks that callbacks a plugin registers through PluginContext.Operations run when the host
 * raises the matching UI event, and that their results reach the host. Each test registers a
 * callback and drives the host through Host, for example by adding an order, pressing a button,
 * setting the current order or formatting a document. It then asserts on what the callback saw or
 * what the host recorded. Disposing the returned subscription or handler is expected to detach the
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Brarovo.Front.Api.Data.Cheques;
using Brarovo.Front.Api.Data.Print;
using Xunit;

namespace Brarovo.Front.Api.Tests
{
    public class UiHookTests : StartedHost
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Host.Start runs before each test method.
        /// </summary>
        public UiHookTests()
        {
            Host.Start();
        }

        [Fact]
        public void ButtonsCallThePluginBackWhenPressed()
        {
            var operations = PluginContext.Operations;
            // The callback prints through args.Item2, so the single press below should leave
            // exactly one printed slip.
            operations.AddButtonToPluginsMenu("Print slip", args => args.Item2.Print(new ReceiptSlip()));
            (Data.Orders.IOrder Order, Guid ButtonId, string Caption, bool IsChecked, string Icon) pressed = default;
            // The expected tuple below has IsChecked true and icon "M0,0", the values passed here,
            // so the host is expected to hand the registration values back in Item4.
            var (buttonId, subscription) = operations.AddButtonToPaymentScreen("Tip", false, true,
                args => pressed = (args.Item1, args.Item4.buttonId, args.Item4.caption, args.Item4.isChecked, args.Item4.iconGeometry), "M0,0");
            var order = Host.AddOrder(3);

            Host.PressPluginsMenuButton("Print slip");
            Host.PressPaymentScreenButton(buttonId, order);

            Assert.Single(Host.PrintedSlips);
            Assert.Equal((order, buttonId, "Tip", true, "M0,0"), pressed);

            subscription.Dispose();
            // Once the subscription is disposed the button is expected to be gone, so pressing it
            // throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => Host.PressPaymentScreenButton(buttonId, order));
        }

        [Fact]
        public void CurrentOrderAndContinuousOperationsRunThePluginsCode()
        {
            var operations = PluginContext.Operations;
            var order = Host.AddOrder(4);
            var edited = 0;

            // No current order is set yet, so the callback is expected not to run and edited stays
            // 0.
            operations.TryEditCurrentOrder(args => edited++);
            Assert.Equal(0, edited);

            Host.CurrentOrder = order;
            operations.TryEditCurrentOrder(args => Assert.Same(order, args.Item1));
            // Only the order numbered 4 exists, so Single() succeeds and the continuous operation
            // returns 4 to the caller.
            Assert.Equal(4, operations.ExecuteContinuousOperation(ops => ops.GetOrders().Single().Number));
        }

        [Fact]
        public void PaymentScreenContextCarriesOneEntryPerGuestAndRefusesNone()
        {
            // One product priced 2 with amount 2 gives the expected guest sum of 2 × 2 = 4.
            var order = Host.AddOrder(6, (Host.AddProduct("Tea", 2m), 2m));
            Host.CurrentOrder = order;
            var paymentType = Guid.NewGuid();
            OperationContexts.IPaymentScreenUpdatedContext seen = null;

            PluginContext.Operations.TryEditCurrentPaymentScreen(args =>
            {
                seen = args.Item2;
                // The returned pairs of payment type and sum are expected to reach
                // Host.PaymentScreenSums unchanged.
                return new[] { (paymentType, 4m) };
            });

            Assert.Equal(4m, seen.PaymentSplitGuestInfos.Single().ResultSum);
            Assert.Equal(new[] { (paymentType, 4m) }, Host.PaymentScreenSums);

            // Emptying the order's guest list leaves no split entries, and the host is expected to
            // reject this with an ArgumentException naming paymentSplitGuestInfos.
            StandInPosHost.Entity.Set(order, nameof(order.Guests), new List<Data.Orders.IOrderGuestItem>());
            Assert.Equal("paymentSplitGuestInfos cannot be empty.", Assert.Throws<ArgumentException>(
                () => PluginContext.Operations.TryEditCurrentPaymentScreen(args => null)).Message);
        }

        [Fact]
        public void RoundingAndDocumentHandlersGiveTheHostThePluginsResult()
        {
            var order = Host.AddOrder(1, (Host.AddProduct("Tea", 2.37m), 1m));
            var register = Guid.NewGuid();
            Guid formattedFor = default;
            // Rounding 2.37 to one decimal gives 2.4, the value expected from Host.Round below.
            PluginContext.Operations.RegisterCustomRoundingHandler(o => Math.Round(o.ResultSum, 1));
            var handler = PluginContext.Operations.RegisterBeforeFormatDocumentHandler(args =>
            {
                formattedFor = args.Item1;
                // The new markup puts "Thanks!" first and then the original elements, so the
                // formatted lines read "Thanks!", "Total".
                return new Document { Markup = new XElement("doc", new XElement("line", "Thanks!"), args.Item2.Markup.Elements()) };
            });

            var formatted = Host.FormatDocument(register, new Document { Markup = new XElement("doc", new XElement("line", "Total")) });

            Assert.Equal(2.4m, Host.Round(order));
            Assert.Equal(new[] { "Thanks!", "Total" }, formatted.Markup.Elements().Select(e => e.Value));
            Assert.Equal(register, formattedFor);

            handler.Dispose();
            // With the handler disposed, the host is expected to return the document's text
            // unchanged.
            Assert.Equal("Total", Host.FormatDocument(register, new Document { Markup = new XElement("doc", "Total") }).Markup.Value);
        }
    }
}
