using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Drawing;

namespace MELVILIA.DocEngine
{
    //http://social.msdn.microsoft.com/forums/en/csharpgeneral/thread/FA974D48-C269-4D85-82C6-1F533CB2EE0F
    public class ImageProcessing
    {
        /// <summary>
        /// Преобразует содержимое растра Device Independent Bitmap в изображение System.Drawing.Bitmap, 
        /// которое содержится в массиве byte[]
        /// </summary>
        /// <param name="data">Массив, содержащий растровую графику в формате RTF</param>
        /// <returns>
        /// Возвращает объект System.Drawing.Bitmap,
        /// созданный из переданного массива
        /// </returns>
        public static Bitmap DIBToBitmap(byte[] data)
        {
            int headerSize = Marshal.SizeOf(typeof(BITMAPINFOHEADER));
            if (data == null || data.Length < headerSize)
            {
                throw new ArgumentException("Bitmap data is too short.", "data");
            }
            IntPtr ptr = Marshal.AllocHGlobal(data.Length);
            Marshal.Copy(data, 0, ptr, data.Length);
            BITMAPINFOHEADER bmInfoHeader = (BITMAPINFOHEADER)Marshal.PtrToStructure(ptr, typeof(BITMAPINFOHEADER));
            int width = bmInfoHeader.biWidth;
            int height = bmInfoHeader.biHeight;
            // Bits per pixel are divided by 8, so only 24- or 32-bit data map cleanly; only the
            // first three bytes of each pixel are read.
            int bytesPerPixel = bmInfoHeader.biBitCount / 8;
            // Rows are padded to 4 bytes. Example: width 5 at 3 bytes gives 15, which rounds up to
            // 16.
            long rowSize = ((((long)bytesPerPixel * width - 1) / 4) + 1) * 4;
            // Checks that the last byte read, three bytes into the final pixel, lies inside the
            // buffer before any unmanaged read happens.
            if (width <= 0 || height <= 0 ||
                headerSize + (height - 1) * rowSize + (long)(width - 1) * bytesPerPixel + 3 > data.Length)
            {
                // Freed here because the throw skips the release at the end of the method.
                Marshal.FreeHGlobal(ptr);
                throw new ArgumentException("Bitmap dimensions do not match the data length.", "data");
            }
            Bitmap bmp = new Bitmap(width, height);
            BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, width, height),
                ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            // Pixels start right after the fixed header size, which assumes biSize matches the
            // struct and no palette follows.
            IntPtr pPixel = new IntPtr(ptr.ToInt64() + headerSize);
            IntPtr pPixelLock = bmpData.Scan0;
            int step = 3;
            int bmpStride = bmpData.Stride;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    IntPtr from = new IntPtr(pPixel.ToInt64() + (y * rowSize) + (long)x * bytesPerPixel);
                    var to = new IntPtr(pPixelLock.ToInt64() + (y * bmpStride) + x * step);
                    // DIB and Format24bppRgb both store bytes in blue, green, red order, so they
                    // are copied without reordering.
                    Marshal.WriteByte(to, 0, Marshal.ReadByte(from, 0)); //Blue
                    Marshal.WriteByte(to, 1, Marshal.ReadByte(from, 1)); //Green
                    Marshal.WriteByte(to, 2, Marshal.ReadByte(from, 2)); //Red
                }
            }
            bmp.UnlockBits(bmpData);
            // DIB rows run bottom to top, so after the copy the image is flipped vertically;
            // Rotate180 combined with FlipX does that.
            bmp.RotateFlip(RotateFlipType.Rotate180FlipX);
            Marshal.FreeHGlobal(ptr);
            return bmp;
        }

        /// <summary>
        /// Структура, описывающая растр Device Independent Bitmap
        /// </summary>
        /// <remarks>
        /// В файле Windows.h следующий код:
        /// typedef struct tagBITMAPINFOHEADER{ 
        /// DWORD biSize; 
        /// LONG  biWidth; 
        /// LONG  biHeight; 
        /// WORD  biPlanes; 
        /// WORD  biBitCount 
        /// DWORD biCompression; 
        /// DWORD biSizeImage; 
        /// LONG  biXPelsPerMeter; 
        /// LONG  biYPelsPerMeter; 
        /// DWORD biClrUsed; 
        /// DWORD biClrImportant; 
        /// } BITMAPINFOHEADER
        /// </remarks>
        [StructLayout(LayoutKind.Sequential)]
        public struct BITMAPINFOHEADER
        {
            /// <summary>
            /// Field order and types must match the native header layout, because the struct is
            /// read straight from memory with PtrToStructure.
            /// </summary>
            public uint biSize;
            public int biWidth;
            public int biHeight;
            public ushort biPlanes;
            public ushort biBitCount;
            public BitmapCompressionMode biCompression;
            public uint biSizeImage;
            public int biXPelsPerMeter;
            public int biYPelsPerMeter;
            public uint biClrUsed;
            public uint biClrImportant;

            public void Init()
            {
                this.biSize = (uint)Marshal.SizeOf<BITMAPINFOHEADER>(this);
            }
        }
    }
}
