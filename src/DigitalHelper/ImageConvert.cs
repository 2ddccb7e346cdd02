/*
 * Sets a WPF window's icon from image bytes held in memory.
 */
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Solredex.CC.DigitalHelper
{
    public static class ImageConvert
    {
        /// <summary>
        /// 用流中的图标设置窗体图标
        /// </summary>
        public static void SetWindowIcon(Window window, MemoryStream ms)
        {
            // Rewinds first, because a freshly written stream sits at its end.
            ms.Position = 0;
            window.Icon = BitmapFrame.Create(ms);
        }
    }
}
