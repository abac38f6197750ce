/*
 * Converts a WPF bitmap into a 16x16 Windows Forms icon. It encodes the bitmap as PNG into memory
 * and reads it back as a GDI+ bitmap. That bitmap is stretched to 16x16 whatever its aspect ratio,
 * then turned into an icon.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;

namespace SoldeNor.Utilities
{
    public static class BitmapImageExtensions
    {
        /// <summary>
        /// A 16x16 icon of the image
        /// </summary>
        public static Icon ToIcon16(this BitmapImage image)
        {
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(image));
            using (var stream = new MemoryStream())
            {
                encoder.Save(stream);
                using (var bitmap = new Bitmap(stream))
                using (var bitmap16 = new Bitmap(bitmap, 16, 16))
                {
                    // GetHicon makes an unmanaged icon handle, and DestroyIcon frees it below; the
                    // clone that is returned is made before that call.
                    IntPtr handle = bitmap16.GetHicon();
                    using (var icon = Icon.FromHandle(handle))
                    {
                        var copy = (Icon)icon.Clone();
                        DestroyIcon(handle);
                        return copy;
                    }
                }
            }
        }

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr handle);
    }
}
