/*
 * Supplies the library name constant "apollo" as a compile-time string.
 */
namespace IIPSMobile
{
    public class IIPSPufferPluginName
    {
        public const string pluginName = "apollo";
    }
}
