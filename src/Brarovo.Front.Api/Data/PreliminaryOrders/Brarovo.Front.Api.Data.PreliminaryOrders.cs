/*
 * Declares the preliminary order interface, which has no members of its own.
 */
namespace Brarovo.Front.Api.Data.PreliminaryOrders
{
    public interface IPreliminaryOrder
    {
    }
}
