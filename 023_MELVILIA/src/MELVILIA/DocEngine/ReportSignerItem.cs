/*
 * Carries one signer's name, PosName, image bytes and flags into FillTempStorage; Side -1 means no
 * side.
 */
using System;

namespace MELVILIA.DocEngine
{
    [Serializable]
    public class ReportSignerItem
    {
        public string SignerName;
        public string PosName;
        public byte[] ImageData;
        public bool IsStamp;
        public bool IsOutgoing;
        public int Side = -1;
    }
}
