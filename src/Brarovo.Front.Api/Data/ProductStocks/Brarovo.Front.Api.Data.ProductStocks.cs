/*
 * Declares the product stocks list interface, which has no members here.
 */
namespace Brarovo.Front.Api.Data.ProductStocks
{
    public interface IProductStocksList
    {
    }
}
