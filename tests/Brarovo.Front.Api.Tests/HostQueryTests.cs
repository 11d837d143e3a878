using System.Linq;
using System.Security.Authentication;
using Xunit;

namespace Brarovo.Front.Api.Tests
{
    public class HostQueryTests : StartedHost
    {
        [Fact]
        public void FacadeReturnsWhatTheHostHolds()
        {
            Host.AddUser("Anna", "1234");
            Host.AddUser("Boris", "5678");
            var tea = Host.AddProduct("Tea", 2.5m);
            var order = Host.AddOrder(7, (tea, 2m));
            Host.SetOrderExternalData(order, "card", "C-1");
            Host.Start();
            var operations = PluginContext.Operations;

            var fetched = operations.GetOrders().Single();
            // ResultSum 5 comes from 2 units of tea at 2.5.
            Assert.Equal((7, 5m), (fetched.Number, fetched.ResultSum));
            Assert.Equal(new[] { "Anna", "Boris" }, operations.GetUsers().Select(u => u.Name));
            // AuthenticateByPin turns the PIN into credentials, and GetUser maps those credentials
            // back to Boris, the owner of PIN 5678.
            Assert.Equal("Boris", operations.GetUser(operations.AuthenticateByPin("5678")).Name);
            Assert.Equal("C-1", fetched.TryGetOrderExternalDataByKey("card"));
            // A missing key yields null instead of throwing.
            Assert.Null(fetched.TryGetOrderExternalDataByKey("missing"));
        }

        [Fact]
        public void UnknownPinIsRefused()
        {
            Host.AddUser("Anna", "1234");
            Host.Start();

            Assert.Throws<AuthenticationException>(() => PluginContext.Operations.AuthenticateByPin("0000"));
        }

        [Fact]
        public void AllExternalDataCanBeLimitedToPublicData()
        {
            var order = Host.AddOrder(1);
            Host.SetOrderExternalData(order, "public", "p");
            Host.SetOrderExternalData(order, "private", "s", isPublic: false);
            Host.Start();
            var fetched = PluginContext.Operations.GetOrders().Single();

            Assert.Equal(new[] { "public" }, fetched.GetOrderAllExternalData(publicDataOnly: true).Keys);
            // The keys are sorted before comparing, so the test does not depend on the order the
            // dictionary returns them in.
            Assert.Equal(new[] { "private", "public" }, fetched.GetOrderAllExternalData(publicDataOnly: false).Keys.OrderBy(k => k));
        }
    }
}
