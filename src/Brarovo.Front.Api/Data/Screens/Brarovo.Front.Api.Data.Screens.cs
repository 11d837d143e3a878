/*
 * Declares the screen interface, which has no members of its own.
 */
namespace Brarovo.Front.Api.Data.Screens
{
    public interface IScreen
    {
    }
}
