using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace BRIROVIA.JALVIRA.HardwareFactory
{
    /// <summary>
    /// Turns the fingerprint reader's raw image into a picture and a picture into Base64.
    /// </summary>
    public static class BitmapFormat
    {
        /// <summary>
        /// Writes the nWidth x nHeight 8-bit grey buffer into ms as a BMP file (256-entry grey
        /// palette, rows bottom-up, each padded to 4 bytes) and rewinds ms so new Bitmap(ms) can
        /// read it.
        /// </summary>
        public static void GetBitmap(byte[] buffer, int nWidth, int nHeight, ref MemoryStream ms)
        {
            int stride = (nWidth + 3) / 4 * 4;
            int offset = 14 + 40 + 256 * 4;
            BinaryWriter w = new BinaryWriter(ms);

            // BITMAPFILEHEADER
            w.Write((ushort)0x4D42);
            w.Write(offset + stride * nHeight);
            w.Write(0);
            w.Write(offset);

            // BITMAPINFOHEADER: 8 bits per pixel, no compression, 256 palette colours
            w.Write(40);
            w.Write(nWidth);
            w.Write(nHeight);
            w.Write((ushort)1);
            w.Write((ushort)8);
            w.Write(0);
            w.Write(stride * nHeight);
            w.Write(0);
            w.Write(0);
            w.Write(256);
            w.Write(0);

            for (int i = 0; i < 256; i++)
            {
                w.Write((byte)i);
                w.Write((byte)i);
                w.Write((byte)i);
                w.Write((byte)0);
            }

            byte[] row = new byte[stride];
            for (int y = nHeight - 1; y >= 0; y--)
            {
                Array.Copy(buffer, y * nWidth, row, 0, nWidth);
                w.Write(row);
            }
            w.Flush();
            ms.Position = 0;
        }

        /// <summary>
        /// The picture as a JPEG file, in Base64.
        /// </summary>
        public static string ImgToBase64String(Bitmap bmp)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Jpeg);
                return Convert.ToBase64String(ms.ToArray());
            }
        }
    }
}
