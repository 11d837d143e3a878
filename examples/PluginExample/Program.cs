using System;
using System.Linq;
using Brarovo.Front.Api;
using StandInPosHost;

namespace PluginExample
{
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

            PluginContext.Shutdown("example finished");
            Console.WriteLine($"Host log: {host.LogLines.Last()}; shutdown requests: {host.ShutdownRequests}");
        }
    }
}
