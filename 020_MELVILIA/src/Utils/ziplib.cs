using ICSharpCode.SharpZipLib.Zip.Compression;
using System;
using System.IO;

namespace Utils
{
    public static class ZipLib
    {
        //Сжатии куска данных
        //DstBuf - буфер данных (результат сжатия)
        //SrcBuf - исходный буфер данных
        //SrcSize - количество исходных байтов
        //Возвращает размер блока для записи 
        public static uint PackBuffer(byte[] DstBuf, byte[] SrcBuf, int SrcSize)
        {
            using (MemoryStream MSFile = new MemoryStream())
            {
                byte[] buffer = new byte[1024];
                Deflater compressed = new Deflater(Deflater.BEST_COMPRESSION, true);
                compressed.SetInput(SrcBuf, 0, SrcSize);
                compressed.Finish();

                int n;
                while (!compressed.IsFinished)
                {
                    n = compressed.Deflate(buffer);
                    if (n <= 0) break;
                    MSFile.Write(buffer, 0, n);
                }

                int pos = (int)MSFile.Length;
                //мой заголовок
                DstBuf[0] = 8;
                DstBuf[1] = 0;

                System.Buffer.BlockCopy(MSFile.ToArray(), 0, DstBuf, 2, pos);

                return (uint)(pos + 2);
            }
        }

        //Распаковать кусок данных
        //DstBuf - Буфер, получающий распакованные данные
        //DstSize - Размер получающего буфера
        //SrcBuf - буфер, содержащий сжатые данные
        //SrcSize - количество байтов в сжатом буфере
        //Возвращает количество распакованных байтов
        public static uint UnPackBuffer(byte[] DstBuf, int DstSize, byte[] SrcBuf, int SrcSize)
        {
            uint res = 0;
            int limit = Math.Max(0, Math.Min(DstSize, DstBuf.Length));

            if(BitConverter.ToInt16(SrcBuf, 0) == 0)
            {
                int count = Math.Min(SrcSize - 2, limit);
                Buffer.BlockCopy(SrcBuf, 2, DstBuf, 0, count);
                res = (uint)count;
            }
            else
            {
                Inflater uncompressed = new Inflater(true);
                uncompressed.SetInput(SrcBuf, 2, SrcSize - 2);
                int rs;
                int total = 0;

                while (!uncompressed.IsFinished && total < limit)
                {
                    rs = uncompressed.Inflate(DstBuf, total, limit - total);
                    if (rs <= 0) break;

                    total += rs;
                }

                res = (uint)total;
            }          

            return res;
        }
    }
}
