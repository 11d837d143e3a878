using System;
using System.Linq;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Extensions;
using StandInPosHost;

namespace PluginExample
{
    [Serializable]
    public sealed class PriceRequest
    {
        public decimal Amount { get; set; }
        public decimal UnitPrice { get; set; }
    }

    [Serializable]
    public sealed class PriceResponse
    {
        public decimal Total { get; set; }
        public string AskedBy { get; set; }
    }

    /// <summary>
    /// Plays the host's part with the stand-in POS host (a few orders and a user, then the SDK's start), and then
    /// acts as a small plugin that prints what each call through <see cref="PluginContext"/> returns.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // The host's part.
            var host = new StandInHost();
            host.AddUser("Anna Cashier", "1234");
            var tea = host.AddProduct("Tea", 2.5m);
            var cake = host.AddProduct("Cake", 4m);
            var first = host.AddOrder(101, (tea, 2m), (cake, 1m));
            host.AddOrder(102, (cake, 3m));
            host.SetOrderExternalData(first, "loyalty-card", "CARD-7788");
            host.Start();

            // The plugin's part.
            var operations = PluginContext.Operations;
            foreach (var order in operations.GetOrders())
                Console.WriteLine($"Order #{order.Number}: {order.Items.Count} item(s), sum {order.ResultSum}");

            var credentials = operations.AuthenticateByPin("1234");
            Console.WriteLine($"PIN 1234 belongs to {operations.GetUser(credentials).Name}");

            var firstOrder = operations.GetOrders().First(o => o.Number == 101);
            Console.WriteLine($"Order #101 loyalty-card: {firstOrder.TryGetOrderExternalDataByKey("loyalty-card")}");

            try
            {
                operations.AuthenticateByPin("0000");
            }
            catch (Exception e)
            {
                Console.WriteLine($"PIN 0000 refused: {e.Message}");
            }

            // Subscribe to the host's order changes before editing.
            var orderChanges = PluginContext.Notifications.OrderChanged.Subscribe(change =>
                Console.WriteLine($"Notification: order #{change.Entity.Number} {change.EventType}"));

            // Order edits through the one-call helpers: the host applies them and hands back the new entities.
            var secondOrder = operations.GetOrders().First(o => o.Number == 102);
            var guest = operations.AddOrderGuest("Guest at window", secondOrder, credentials);
            var item = operations.AddOrderProductItem(2m, tea, secondOrder, guest, null, credentials);
            Console.WriteLine($"Added guest '{guest.Name}' and {item.Product.Name} x2 to order #102");
            Console.WriteLine($"Order #102 now: {secondOrder.Guests.Count} guest(s), {secondOrder.Items.Count} item(s), sum {secondOrder.ResultSum}");

            // An external operation that other plugins (here: this one) can call.
            var registration = operations.RegisterExternalOperation<PriceRequest, PriceResponse>("Pricing", "Quote",
                call => new PriceResponse { Total = call.Item1.Amount * call.Item1.UnitPrice, AskedBy = call.Item2 });
            var quote = operations.CallExternalOperation<PriceRequest, PriceResponse>(
                host.PluginModuleId, "Pricing", "Quote", new PriceRequest { Amount = 3, UnitPrice = 2.5m });
            Console.WriteLine($"Pricing.Quote answered {quote.Total} for {quote.AskedBy}");
            registration.Dispose();
            try
            {
                operations.CallExternalOperation<PriceRequest, PriceResponse>(host.PluginModuleId, "Pricing", "Quote", new PriceRequest());
            }
            catch (InvalidOperationException e)
            {
                Console.WriteLine($"After disposal: {e.Message}");
            }

            orderChanges.Dispose();

            // A cash register plug-in: the host lists the factory, creates a register and prints a cheque with it.
            using (operations.RegisterCashRegisterFactory(new ExampleCashRegisterFactory()))
            {
                var factory = host.GetDeviceFactories().Single();
                Console.WriteLine($"Host sees factory {factory.FactoryCode} ({factory.Description})");
                var register = host.CreateCashRegister(factory.FactoryCode);
                var cheque = host.DoCheque(register, secondOrder).Result;
                Console.WriteLine($"Cheque: success={cheque.Success}, document {cheque.DocumentNumber}, {cheque.Message}");
            }
            Console.WriteLine($"Factories after disposal: {host.GetDeviceFactories().Count}");

            PluginContext.Shutdown("example finished");
            Console.WriteLine($"Host log: {host.LogLines.Last()}; shutdown requests: {host.ShutdownRequests}");
        }
    }
}
