/*
 * Turns a source bitmap into a gray copy and then into a thresholded, partly transparent copy.
 * GrayScale builds the gray image lazily and caches it. GetBinarized caches its result for one
 * option pair and rebuilds it when the options change. Binarize runs the Otsu threshold search
 * once over the gray histogram, draws the chosen base image into a new bitmap, makes every pixel
 * brighter than the threshold transparent and can tint the rest. Every pixel loop locks bits as
 * 32bpp ARGB, whose bytes lie in memory in B, G, R, A order.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace MELVILIA.Report.Control
{
    public class ImageBinarizeUtil : IDisposable
    {
        private Bitmap _SrcImage;
        private Bitmap _GrayScale;
        private Bitmap _Binarized;
        /// <summary>
        /// _FromGrayScale and _ToColor record the options that the cached _Binarized was built
        /// with.
        /// </summary>
        private bool _FromGrayScale;
        private Color? _ToColor;
        private int _Threshold; // порог
        /// <summary>
        /// Stays true until the first Binarize call computes _Threshold. The threshold then stays
        /// fixed for this instance, because it depends only on the gray image.
        /// </summary>
        private bool _CalcThreshold;

        public ImageBinarizeUtil(Bitmap bmp)
        {
            this._SrcImage = bmp;
            this._CalcThreshold = true;
        }

        public Bitmap GrayScale
        {
            get
            {
                // Built on first access and reused afterwards, since the gray image of a given
                // source does not change.
                if (_GrayScale == null)
                {
                    _GrayScale = ToGrayScale();
                }
                return _GrayScale;
            }
        }

        public Bitmap GetBinarized(bool fromGrayScale = true, Color? toColor = null)
        {
            // When either option differs from the cached one, the cached bitmap is disposed. A
            // bitmap returned earlier must therefore not be used after a call with other options.
            if ((_FromGrayScale != fromGrayScale) ||
                (_ToColor != toColor))
            {
                if (_Binarized != null)
                {
                    _Binarized.Dispose();
                    _Binarized = null;
                }
            }
            _ToColor = toColor;
            _FromGrayScale = fromGrayScale;

            if (_Binarized == null)
            {
                _Binarized = Binarize();
            }
            return _Binarized;
        }

        // Построение гистограммы
        private unsafe int[] ImageHistogram(Bitmap input)
        {
            // инициализация (заполнение нулями)
            int[] histogramArray = new int[256];
            for (int i = 0; i < histogramArray.Length; i++)
            {
                histogramArray[i] = 0;
            }

            // захват изменяемой карты
            BitmapData bitmapData =
                input.LockBits(new Rectangle(0, 0, input.Width, input.Height),
                               ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            int pixelSize = 4; // 32 бита на пиксел
            // Padding bytes at the end of each row, skipped after the inner loop. The value is
            // zero when the stride is exactly four bytes per pixel.
            int k = bitmapData.Stride - pixelSize * bitmapData.Width;

            try
            {
                byte* address = (byte*)bitmapData.Scan0.ToPointer();
                for (int y = 0; y < bitmapData.Height; ++y)
                {
                    for (int x = 0; x < bitmapData.Width; ++x)
                    {
                        // Reads only the red byte at offset 2. This is the gray level, because the
                        // only caller passes the gray image, whose R, G and B bytes are equal.
                        int lightness = address[2];
                        histogramArray[lightness]++;
                        address += pixelSize;
                    }
                    address += k;
                }
            }
            finally
            {
                // снять связь с битовой картой
                input.UnlockBits(bitmapData);
            }

            // вывод результата
            return histogramArray;
        }

        // Перевод в оттенки серого
        private unsafe Bitmap ToGrayScale()
        {
            // The result is filled with SetPixel while only the source bitmap is locked.
            Bitmap result = new Bitmap(_SrcImage.Width, _SrcImage.Height,
                            PixelFormat.Format32bppArgb);

            // захват изменяемой карты
            BitmapData bitmapData =
                _SrcImage.LockBits(new Rectangle(0, 0, _SrcImage.Width, _SrcImage.Height),
                               ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            int pixelSize = 4; // 32 бита на пиксел

            try
            {

                byte* address = (byte*)bitmapData.Scan0.ToPointer();
                int k = bitmapData.Stride - bitmapData.Width * pixelSize;

                for (int y = 0; y < bitmapData.Height; y++)
                {
                    for (int x = 0; x < bitmapData.Width; x++)
                    {
                        int r, g, b;

                        r = address[2];
                        g = address[1];
                        b = *address;
                        var a = address[3];

                        // Weighted luma with weights 0.21, 0.71 and 0.07, which add up to 0.99. A
                        // white pixel therefore maps to 252 rather than 255, and alpha is kept.
                        r = (int)(0.21 * r + 0.71 * g + 0.07 * b);
                        
                        Color newPixelColor = Color.FromArgb(a, r, r, r);
                        result.SetPixel(x, y, newPixelColor);

                        address += pixelSize;
                    }
                    address += k;
                }
            }
            finally
            {
                // снять связь с битовой картой
                _SrcImage.UnlockBits(bitmapData);
            }

            return result;
        }

        /// <summary>
        /// Otsu's method treats pixels at or below level i as background and the rest as
        /// foreground. It keeps the level that maximizes weightBack times weightFore times the
        /// squared difference of the two means.
        /// </summary>
        private void OtsuTreshold()
        {
            int[] imageHist = ImageHistogram(GrayScale);
            int totalPixels = _SrcImage.Height * _SrcImage.Width;

            float sum = 0, sumBack, varMax;
            int weightBack, weightFore;
            int maximum = 0, maximum2 = 0;
            // вычислить сумму моментов
            for (int i = 0; i < 256; ++i)
                sum += i * imageHist[i];

            sumBack = 0;
            weightBack = 0; 
            weightFore = 0;
            varMax = 0;

            // проделать цикл по всем значениям яркости пикселов
            for (int i = 0; i < 256; ++i)
            {
                // рассчитать текущий размах разброса
                weightBack += imageHist[i];
                if (weightBack == 0)
                    continue;

                weightFore = totalPixels - weightBack;
                // Once every pixel falls in the background, no split is left. For an image with a
                // single gray level this happens at that level, which leaves maximum, maximum2 and
                // the threshold at 0.
                if (weightFore == 0)
                    break;

                sumBack += i * imageHist[i];
                float meanBack = sumBack / weightBack;
                float meanFore = (sum - sumBack) / weightFore;

                float varBetween = (float)weightBack * (float)weightFore * (meanBack - meanFore) * (meanBack - meanFore);

                // maximum2 keeps the first level of a strict new maximum, and maximum keeps the
                // last level that ties it, so the threshold lands in the middle of a plateau. A
                // peak first reached at 100 and equal up to 104 gives (104 + 100) / 2 = 102.
                if (varBetween >= varMax)
                {
                    maximum = i;
                    if (varBetween > varMax)
                        maximum2 = i;
                    varMax = varBetween;
                }
            }

            _Threshold = (maximum + maximum2) / 2;
        }

        // Бинаризация
        private unsafe Bitmap Binarize()
        {
            // The threshold is computed only on the first call. Later rebuilds with other options
            // reuse it.
            if (_CalcThreshold)
            {
                // вычислить оптимальный порог
                OtsuTreshold();
                _CalcThreshold = false;
            }

            // привести изображение к оттенкам серого
            Bitmap srcInGrayColors = _FromGrayScale ? GrayScale : _SrcImage;
            Bitmap binarized = new Bitmap(_SrcImage.Width, _SrcImage.Height,
                               PixelFormat.Format32bppArgb);

            using (Graphics g = Graphics.FromImage(binarized))
                g.DrawImage(srcInGrayColors, 0, 0, _SrcImage.Width, _SrcImage.Height);

            // The tint is held as R, G, B and written at offsets 2, 1 and 0, because pixel bytes
            // are stored blue first.
            byte[] toColorBytes = _ToColor.HasValue ?
             new byte[] { _ToColor.Value.R, _ToColor.Value.G, _ToColor.Value.B } :
             null;

            Bitmap grayScale = GrayScale;

            // захват изменяемой карты
            BitmapData grayscaleData =
                grayScale.LockBits(new Rectangle(0, 0, grayScale.Width, grayScale.Height),
                               ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            // захват изменяемой карты
            BitmapData resultData =
                binarized.LockBits(new Rectangle(0, 0, binarized.Width, binarized.Height),
                               ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);

            int pixelSize = 4; // 32 бита на пиксел
            int kInput = grayscaleData.Stride - pixelSize * resultData.Width;
            int kOutput = resultData.Stride - pixelSize * resultData.Width;

            try
            {
                byte* address1 = (byte*)grayscaleData.Scan0.ToPointer();  // Input
                byte* address2 = (byte*)resultData.Scan0.ToPointer(); // Output

                for (int y = 0; y < resultData.Height; ++y)
                {
                    for (int x = 0; x < resultData.Width; ++x)
                    {
                        // The green byte of the gray image is its gray level. Pixels above the
                        // threshold get alpha 0, and the others keep the drawn base color unless a
                        // tint is given.
                        if (address1[1] > _Threshold)
                        {
                            address2[3] = 0;
                        }
                        else
                        {
                            if (toColorBytes != null)
                            {
                                // Blends toward white by gray level, and alpha stays as drawn.
                                // With val 0 the result is the tint value c exactly. With val 255
                                // it is (c + 65025) / 256, which gives 254 for c = 0 and 255 for c
                                // = 255.
                                byte val = address1[0];
                                address2[2] = (byte)((((256 - val) * (toColorBytes[0])) + // R
                                              (255 * val)) / 256);
                                address2[1] = (byte)((((256 - val) * (toColorBytes[1])) + // G
                                              (255 * val)) / 256);
                                address2[0] = (byte)((((256 - val) * (toColorBytes[2])) + // B
                                              (255 * val)) / 256);
                            }
                        }
                        address1 += pixelSize;
                        address2 += pixelSize;
                    }
                    address1 += kInput;
                    address2 += kOutput;
                }
            }
            finally
            {
                // снять связь с битовой картой
                grayScale.UnlockBits(grayscaleData);
                binarized.UnlockBits(resultData);
            }


            return binarized;
        }

        #region IDisposable Members

        /// <summary>
        /// Only clears the cached references. A bitmap already returned stays with the caller, and
        /// the source bitmap is left untouched.
        /// </summary>
        public void Dispose()
        {
            if (_GrayScale != null)
                _GrayScale = null;
            if (_Binarized != null)
                _Binarized = null;
        }

        #endregion
    }
}
