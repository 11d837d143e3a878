using System;
using System.Linq;
using Brarovo.Front.Api.Data.Device.Tasks;
using Xunit;

namespace Brarovo.Front.Api.Tests
{
    public class DevicePluginTests : StartedHost
    {
        public DevicePluginTests()
        {
            // Anna is the only user, and her name later comes back from the X report and the FFD
            // marking check, which shows the host passes her to devices as the cashier.
            Host.AddUser("Anna", "1234");
            Host.Start();
        }

        [Fact]
        public void HostUsesTheRegisteredCashRegisterAndChequeProcessor()
        {
            var tea = Host.AddProduct("Tea", 2m);
            // The order has one line of 3 at price 2, so the cheque carries a cash payment of 6.
            // Order number 5 shows up in both the processor's notes and the register's notes.
            var order = Host.AddOrder(5, (tea, 3m));
            var factory = new TestCashRegisterFactory("T1");
            var processor = new TestChequeTaskProcessor();
            PluginContext.Operations.RegisterCashRegisterFactory(factory);
            PluginContext.Operations.RegisterChequeTaskProcessor(processor);

            var listed = Host.GetDeviceFactories().Single();
            // The listing is built from the factory's DefaultDeviceSettings, and its friendly name
            // "Desk T1" becomes the created register's DeviceName.
            Assert.Equal(("T1", "Test register T1", "Desk T1"), (listed.FactoryCode, listed.Description, listed.DefaultSettings.FriendlyName));

            var register = Host.CreateCashRegister("T1");
            // DoCheque also hands back what the processor's BeforeDoChequeAction returned, so the
            // test can see the header's cashier name.
            var (result, before) = Host.DoCheque(register, order);

            // DocumentNumber is 1 because this is the register's first document. SaleNumber 1 is
            // the count of sales in the task, which has one order line.
            Assert.Equal((true, 1, 6m, 1), (result.Success, result.DocumentNumber, result.CashSum, result.SaleNumber));
            Assert.Equal("Processor", before.Single().CashierName);
            // The processor is called once before the cheque and once after it, in that order, and
            // the second call sees the register's success.
            Assert.Equal(new[] { "before #5", "after success=True" }, processor.Calls);
            Assert.Equal("Desk T1", factory.Last.DeviceName);
            // There are zero prepayments because the order has no payments yet.
            Assert.Equal("cheque #5, 0 prepayment(s)", factory.Last.Calls.Single());
            // The X report is the register's second document, and its Message is the cashier's
            // name.
            Assert.Equal("Anna", Host.DoXReport(register).Message);
            Assert.False(Host.IsDrawerOpened(register));
            Host.OpenDrawer(register);
            Assert.True(Host.IsDrawerOpened(register));
        }

        [Fact]
        public void FfdAndAutosearchCallsNeedTheRegisterToHaveThoseInterfaces()
        {
            // Two factories are registered, and CreateCashRegister picks between them by factory
            // code.
            PluginContext.Operations.RegisterCashRegisterFactory(new TestCashRegisterFactory("Plain"));
            var ffdFactory = new TestCashRegisterFactory("Ffd", withFfd: true);
            PluginContext.Operations.RegisterCashRegisterFactory(ffdFactory);
            var plain = Host.CreateCashRegister("Plain");
            var ffd = Host.CreateCashRegister("Ffd");

            // The host checks the register's interfaces before calling. The plain register lacks
            // them, so each call throws NotSupportedException whose message names the missing
            // interface.
            Assert.Equal("Interface IFfdCashRegister not supported",
                Assert.Throws<NotSupportedException>(() => Host.CheckFfd12Marking(plain, new CheckFfd12MarkingTask())).Message);
            Assert.Equal("Interface IAutosearchDevice not supported",
                Assert.Throws<NotSupportedException>(() => Host.SearchSettings(plain, new AutosearchDeviceSettingsTask())).Message);

            Assert.NotNull(Host.CheckFfd12Marking(ffd, new CheckFfd12MarkingTask()));
            // Only the FFD call leaves a note, because the autosearch call records nothing.
            Assert.Equal("ffd12 by Anna", ffdFactory.Last.Calls.Single());
            Assert.Empty(Host.SearchSettings(ffd, new AutosearchDeviceSettingsTask()).Settings);
        }

        [Fact]
        public void ScaleMeasuresWithThePluginsValue()
        {
            // The factory returns itself as the scale, so MeasureWeight reports this Weight.
            PluginContext.Operations.RegisterScaleFactory(new TestScaleFactory { Weight = 1.25m });

            // Scale factories appear in the same factory list as cash register factories.
            Assert.Equal("TestScale", Host.GetDeviceFactories().Single().FactoryCode);
            Assert.Equal(1.25m, Host.MeasureWeight(Host.CreateScale("TestScale")).Weight);
        }

        [Fact]
        public void PaymentSystemTakesThePayment()
        {
            var order = Host.AddOrder(9, (Host.AddProduct("Cake", 4m), 1m));
            PluginContext.Operations.RegisterPaymentSystem(new TestPaymentProcessor());

            // The amount 4 equals the order's ResultSum, so the payment goes through, prints one
            // slip and adds one payment.
            var data = Host.Pay("TestCard", order, 4m);

            Assert.Equal(("**** 4242", "VISA"), (data.CardNumber, data.CardType));
            Assert.Single(Host.PrintedSlips);
            Assert.Single(order.Payments);
            // The amount 5 exceeds ResultSum 4, so the processor throws and the order still holds
            // only the first payment.
            Assert.Equal("More than the order's sum.", Assert.Throws<InvalidOperationException>(() => Host.Pay("TestCard", order, 5m)).Message);
            Assert.Single(order.Payments);
        }

        [Fact]
        public void DisposingARegistrationRemovesItFromTheHost()
        {
            var operations = PluginContext.Operations;
            // One registration of each kind is made. Disposing all four leaves no device
            // factories, no "T1" register factory and no "TestCard" payment system.
            var registrations = new[]
            {
                operations.RegisterCashRegisterFactory(new TestCashRegisterFactory("T1")),
                operations.RegisterScaleFactory(new TestScaleFactory()),
                operations.RegisterPaymentSystem(new TestPaymentProcessor()),
                operations.RegisterChequeTaskProcessor(new TestChequeTaskProcessor())
            };

            foreach (var registration in registrations)
                registration.Dispose();

            Assert.Empty(Host.GetDeviceFactories());
            Assert.Throws<InvalidOperationException>(() => Host.CreateCashRegister("T1"));
            Assert.Throws<InvalidOperationException>(() => Host.Pay("TestCard", Host.AddOrder(1), 1m));
        }
    }
}
