/*
 * Exposes the logo icon embedded in this assembly's manifest resources.
 */
using System.Drawing;

namespace Solredex.CC.AppResource.Properties
{
    /// <summary>
    /// 程序集中嵌入的资源
    /// </summary>
    internal static class Resources
    {
        internal static Icon Logo
        {
            get
            {
                // Every access builds a new Icon from a freshly opened resource stream.
                return new Icon(typeof(Resources).Assembly.GetManifestResourceStream("Solredex.CC.Mini.AppResource.Logo.ico"));
            }
        }
    }
}
