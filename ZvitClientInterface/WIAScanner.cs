using System;
using System.Reflection;

namespace ZvitClientInterface
{
    /// <summary>
    /// A scan through Windows Image Acquisition (the WIA.CommonDialog COM object, bound late): the user picks the
    /// scanner and the page in WIA's own dialog. Where the system has no WIA (Mono, a server), nothing is scanned.
    /// </summary>
    public static class WIAScanner
    {
        private const int ScannerDeviceType = 1;
        private const int ColorIntent = 1;
        private const string JpegFormatId = "{B96B3CAE-0728-11D3-9D7B-0000F81EF32E}";

        /// <summary>The scanned page as a JPEG file's bytes; null when no scan was made (no WIA, or cancelled).</summary>
        public static byte[] Scan()
        {
            Type dialogType = Type.GetTypeFromProgID("WIA.CommonDialog");
            if (dialogType == null)
                return null;
            object dialog = Activator.CreateInstance(dialogType);
            // ShowAcquireImage(DeviceType, Intent, Bias, FormatID, AlwaysSelectDevice, UseCommonUI, CancelError)
            object image = dialogType.InvokeMember("ShowAcquireImage", BindingFlags.InvokeMethod, null, dialog,
                new object[] { ScannerDeviceType, ColorIntent, 0, JpegFormatId, false, true, false });
            if (image == null)
                return null;
            object fileData = image.GetType().InvokeMember("FileData", BindingFlags.GetProperty, null, image, null);
            return fileData.GetType().InvokeMember("BinaryData", BindingFlags.GetProperty, null, fileData, null) as byte[];
        }
    }
}
