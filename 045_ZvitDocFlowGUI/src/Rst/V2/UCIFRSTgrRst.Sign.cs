using System;
using ZvitInterface;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCIFRSTgrRst
    {
        // The state of the one-document signing that btnCrypt_Click (UCIFRSTgrRst.13) reads and writes. No control of the
        // register's designer calls that handler, and nothing in the register sets the document (thin: the fields only).
        private long m_DocumentId;
        private int m_DocType;
        private int m_DocumentType;
        private long cardCode;
        private bool includedInForm;
        private bool mkld;
        private bool cmld;
        private bool pcmld;
        private bool bwChoice;
        private bool docFinalized;
        private bool _shownAldocfromdoc;

        /// <summary>The register read again on its own thread (as Run does through InvokeDelegate).</summary>
        private void LoadData(bool loadDataOnly)
        {
            Invoke(new InvokeDelegate(RefreshRst), loadDataOnly);
        }

        /// <summary>The document's file of the kind given: the iXBRL the server holds for its card (thin: the kind and type read as that).</summary>
        private byte[] GetFileBytes(long documentId, int kind, int documentType)
        {
            return ObjHelper.GetReps.LoadXBRL(documentId, out _, out _);
        }

        /// <summary>The extension of the signed document's PDF form.</summary>
        private string f_GetFileExtPDF()
        {
            return ".pdf";
        }

        /// <summary>
        /// A PDF's bytes made fit to sign: whatever follows its last end-of-file marker (%%EOF and its line end) is cut off,
        /// so that the signature covers the document alone; other files pass as they are.
        /// </summary>
        private static byte[] PdfFix(byte[] bytes, string ext)
        {
            if (bytes == null || !string.Equals(ext, ".pdf", StringComparison.OrdinalIgnoreCase))
                return bytes;
            string text = System.Text.Encoding.ASCII.GetString(bytes);
            int end = text.LastIndexOf("%%EOF", StringComparison.Ordinal);
            if (end < 0)
                return bytes;
            end += 5;
            while (end < bytes.Length && (bytes[end] == '\r' || bytes[end] == '\n'))
                end++;
            byte[] fixedBytes = new byte[end];
            Array.Copy(bytes, fixedBytes, end);
            return fixedBytes;
        }
    }
}
