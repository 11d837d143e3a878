/*
 * Declares search enums with one value each: all client fields, prefix search and street name.
 */
namespace Brarovo.Front.Api.Data.Search
{
    public enum ClientFields
    {
        All
    }

    public enum SearchType
    {
        Prefix
    }

    public enum StreetFields
    {
        Name
    }
}
