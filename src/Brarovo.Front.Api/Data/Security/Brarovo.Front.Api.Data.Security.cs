/*
 * Declares security interfaces; only IUser has members: its name and whether its session is open.
 */
namespace Brarovo.Front.Api.Data.Security
{
    public interface ICredentials
    {
    }

    public interface IRole
    {
    }

    public interface IUser
    {
        string Name { get; }

        bool IsSessionOpen { get; }
    }
}
