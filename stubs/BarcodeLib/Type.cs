// A stand-in for BarcodeLib (BarcodeStandard): draws EAN-13 and Code 128 barcodes through SkiaSharp.
namespace BarcodeStandard
{
    public enum Type
    {
        Ean13,
        Code128
    }
}
