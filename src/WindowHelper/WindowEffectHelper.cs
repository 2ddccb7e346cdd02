/*
 * Opens an address in another process, ignoring any failure.
 */
using System;
using System.Diagnostics;

namespace Solredex.CC.WindowHelper
{
    public static class WindowEffectHelper
    {
        /// <summary>
        /// 在用户的默认浏览器中打开地址，无法打开时什么也不做
        /// </summary>
        public static void openUrl(string url)
        {
            try
            {
                // An empty address makes Process.Start throw, and the catch below swallows it.
                Process.Start(url);
            }
            catch (Exception)
            {
            }
        }
    }
}
