/*
 * Declares the plugin settings interface, which has no members here.
 */
namespace Brarovo.Front.Api.Data.Settings
{
    public interface IPluginSettings
    {
    }
}
