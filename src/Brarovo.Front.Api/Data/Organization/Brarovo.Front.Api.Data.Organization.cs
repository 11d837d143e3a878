/*
 * Declares the organization interfaces for conception, delivery settings, host terminal settings,
 * order type, point of sale, restaurant, terminal, terminal group and transport settings; none of
 * them declares members here.
 */
namespace Brarovo.Front.Api.Data.Organization
{
    public interface IConception
    {
    }

    public interface IDeliverySettings
    {
    }

    public interface IHostTerminalSettings
    {
    }

    public interface IOrderType
    {
    }

    public interface IPointOfSale
    {
    }

    public interface IRestaurant
    {
    }

    public interface ITerminal
    {
    }

    public interface ITerminalsGroup
    {
    }

    public interface ITransportSettings
    {
    }
}
