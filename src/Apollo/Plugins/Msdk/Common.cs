/*
 * Holds the plugin name as a constant that is visible only within this assembly.
 */
namespace Apollo.Plugins.Msdk
{
    internal class Common
    {
        public const string PluginName = "MsdkAdapter";
    }
}
