// A stand-in for BarcodeLib (BarcodeStandard): draws EAN-13 and Code 128 barcodes through SkiaSharp.
using System;
using System.Linq;
using System.Text;
using SkiaSharp;

namespace BarcodeStandard
{
    /// <summary>Encodes a value as the bars of a barcode and draws them across the picture's width.</summary>
    public class Barcode
    {
        private static readonly string[] EanL = { "0001101", "0011001", "0010011", "0111101", "0100011", "0110001", "0101111", "0111011", "0110111", "0001011" };
        private static readonly string[] EanG = { "0100111", "0110011", "0011011", "0100001", "0011101", "0111001", "0000101", "0010001", "0001001", "0010111" };
        private static readonly string[] EanParity = { "LLLLLL", "LLGLGG", "LLGGLG", "LLGGGL", "LGLLGG", "LGGLLG", "LGGGLL", "LGLGLG", "LGLGGL", "LGGLGL" };

        // Bar and space widths of the Code 128 symbols 0..105, then the stop symbol.
        private static readonly string[] Code128Widths =
        {
            "212222", "222122", "222221", "121223", "121322", "131222", "122213", "122312", "132212", "221213",
            "221312", "231212", "112232", "122132", "122231", "113222", "123122", "123221", "223211", "221132",
            "221231", "213212", "223112", "312131", "311222", "321122", "321221", "312212", "322112", "322211",
            "212123", "212321", "232121", "111323", "131123", "131321", "112313", "132113", "132311", "211313",
            "231113", "231311", "112133", "112331", "132131", "113123", "113321", "133121", "313121", "211331",
            "231131", "213113", "213311", "213131", "311123", "311321", "331121", "312113", "312311", "332111",
            "314111", "221411", "431111", "111224", "111422", "121124", "121421", "141122", "141221", "112214",
            "112412", "122114", "122411", "142112", "142211", "241211", "221114", "413111", "241112", "134111",
            "111242", "121142", "121241", "114212", "124112", "124211", "411212", "421112", "421211", "212141",
            "214121", "412121", "111143", "111341", "131141", "114113", "114311", "411113", "411311", "113141",
            "114131", "311141", "411131", "211412", "211214", "211232", "2331112"
        };

        public string EncodedValue { get; private set; } = "";

        public SKImage Encode(Type type, string value, SKColor foreColor, SKColor backColor, int width, int height)
        {
            EncodedValue = type == Type.Ean13 ? Ean13(value) : Code128(value);
            using (var surface = SKSurface.Create(new SKImageInfo(Math.Max(1, width), Math.Max(1, height))))
            using (var paint = new SKPaint { Color = foreColor, IsAntialias = false })
            {
                surface.Canvas.Clear(backColor);
                float module = (float)width / EncodedValue.Length;
                for (int i = 0; i < EncodedValue.Length; i++)
                    if (EncodedValue[i] == '1') surface.Canvas.DrawRect(i * module, 0, module, height, paint);
                return surface.Snapshot();
            }
        }

        /// <summary>The 95 modules of an EAN-13 code; twelve digits get their check digit added.</summary>
        private static string Ean13(string value)
        {
            string digits = (value ?? "").Trim();
            if (!digits.All(char.IsDigit) || (digits.Length != 12 && digits.Length != 13))
                throw new ArgumentException("EAN-13 needs 12 or 13 digits: " + value);
            int sum = 0;
            for (int i = 0; i < 12; i++) sum += (digits[i] - '0') * (i % 2 == 0 ? 1 : 3);
            char check = (char)('0' + (10 - sum % 10) % 10);
            if (digits.Length == 13 && digits[12] != check) throw new ArgumentException("Wrong EAN-13 check digit: " + value);
            digits = digits.Substring(0, 12) + check;
            string parity = EanParity[digits[0] - '0'];
            var sb = new StringBuilder("101");
            for (int i = 1; i <= 6; i++) sb.Append(parity[i - 1] == 'L' ? EanL[digits[i] - '0'] : EanG[digits[i] - '0']);
            sb.Append("01010");
            for (int i = 7; i <= 12; i++) sb.Append(new string(EanL[digits[i] - '0'].Select(c => c == '0' ? '1' : '0').ToArray()));
            return sb.Append("101").ToString();
        }

        /// <summary>The modules of a Code 128 code in code set B, with its check symbol.</summary>
        private static string Code128(string value)
        {
            string text = value ?? "";
            if (text.Any(c => c < 32 || c > 126)) throw new ArgumentException("Code 128 B takes printable ASCII only: " + value);
            // Code set B is used for the whole value with no switching, so control characters are
            // rejected and runs of digits are not packed two to a symbol, unlike BarcodeLib's Code
            // 128, which chooses among code sets A, B and C.
            var symbols = new[] { 104 }.Concat(text.Select(c => c - 32)).ToList();
            int checksum = 104;
            for (int i = 1; i < symbols.Count; i++) checksum += i * symbols[i];
            symbols.Add(checksum % 103);
            symbols.Add(106);
            var sb = new StringBuilder();
            foreach (int s in symbols)
            {
                string widths = Code128Widths[s];
                for (int i = 0; i < widths.Length; i++) sb.Append(i % 2 == 0 ? '1' : '0', widths[i] - '0');
            }
            return sb.ToString();
        }
    }
}
