/*
 * Reads one fixed-layout group record from a layer's extra data: level, a 248-character name, the
 * parent id, two shorts, a 248-character table name, three shorts and two bytes.
 * IgrLayer.ParsexData reads these records back to back and links each one to an already-seen
 * parent through all_groups.
 */
using System;
using System.IO;

namespace MELVILIA.Tgr
{
    public class IgrGroup : IgrElement
    {
        public int level;
        public short res1;
        public short res2;
        private string tablename;
        public short HFoot;
        public short res3;
        public short RepCounter;
        public byte flg;
        public byte TabName255;

        public IgrGroup(BinaryReader br)
        {
            level = br.ReadInt32();
            // Both text fields are cut at the first NUL; if there is none, all 248 characters are
            // kept.
            Name = new String(br.ReadChars(248));
            if (Name.IndexOf('\0') != -1)
                Name = Name.Substring(0, Name.IndexOf('\0'));
            parentId = br.ReadInt32();
            res1 = br.ReadInt16();
            res2 = br.ReadInt16();
            tablename = new String(br.ReadChars(248));
            if (tablename.IndexOf('\0') != -1)
                tablename = tablename.Substring(0, tablename.IndexOf('\0'));
            HFoot = br.ReadInt16();
            res3 = br.ReadInt16();
            RepCounter = br.ReadInt16();
            flg = br.ReadByte();
            TabName255 = br.ReadByte();
        }
    }
}
