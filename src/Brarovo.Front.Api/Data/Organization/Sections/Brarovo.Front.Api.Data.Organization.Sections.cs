/*
 * Declares three member-less interfaces for restaurant sections, section schemas and tables.
 */
namespace Brarovo.Front.Api.Data.Organization.Sections
{
    public interface IRestaurantSection
    {
    }

    public interface ISectionSchema
    {
    }

    public interface ITable
    {
    }
}
