/*
 * Percent-encodes text for use in URLs.
 */
using System;

namespace Solredex.CC.DigitalHelper
{
    public static class DigitalConvert
    {
        /// <summary>
        /// 按 UTF-8 编码，除非保留字符外全部百分号转义
        /// </summary>
        public static string ToUrlEncode(string text)
        {
            // Reserved characters such as &, = and # are escaped as well.
            return Uri.EscapeDataString(text);
        }
    }
}
