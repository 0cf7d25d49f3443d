using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ZvitInterface;

namespace ZvitShared.EDI
{
    /// <summary>
    /// The EDI container of a message: a tree of items (the document, its receipt, images, attachments, signatures),
    /// each with its header fields and body, written to one block and read back from it.
    /// The block starts with its marker; each item is written as its type, id, parent id, header fields, body and
    /// nested items, numbers as 32-bit little-endian, texts in windows-1251 with their lengths before them.
    /// </summary>
    public partial class EDIMessage
    {
        private static readonly byte[] Marker = Encoding.ASCII.GetBytes("EDI_CONTAINER\0");
        private static readonly Encoding TextEncoding = Encoding.GetEncoding(1251);

        private int _LastID;

        public EDIMessage()
        {
        }

        public EDIMessage(MsgItem root)
        {
            MessageRoot = root;
            _LastID = MaxID(root);
        }

        /// <summary>Reads the container from its block; an unreadable block leaves MessageRoot null.</summary>
        public EDIMessage(byte[] block)
        {
            FromBlock(block);
        }

        public MsgItem MessageRoot { get; private set; }

        /// <summary>True when the block starts with the container's marker.</summary>
        public static bool IsEDIContainer(byte[] block)
        {
            if (block == null || block.Length < Marker.Length)
                return false;
            for (int i = 0; i < Marker.Length; i++)
                if (block[i] != Marker[i])
                    return false;
            return true;
        }

        public bool FromBlock(byte[] block)
        {
            MessageRoot = null;
            if (!IsEDIContainer(block))
                return false;
            try
            {
                using (var reader = new BinaryReader(new MemoryStream(block, Marker.Length, block.Length - Marker.Length)))
                    MessageRoot = ReadItem(reader);
            }
            catch (EndOfStreamException)
            {
                MessageRoot = null;
                return false;
            }
            _LastID = MaxID(MessageRoot);
            return true;
        }

        public byte[] ToBlock()
        {
            using (var stream = new MemoryStream())
            {
                stream.Write(Marker, 0, Marker.Length);
                using (var writer = new BinaryWriter(stream))
                {
                    WriteItem(writer, MessageRoot);
                    writer.Flush();
                    return stream.ToArray();
                }
            }
        }

        /// <summary>Puts the item under the item its ParentID names (under the root when none has it), giving it an id.</summary>
        public void AddItem(MsgItem item)
        {
            if (MessageRoot == null)
            {
                MessageRoot = item;
                _LastID = MaxID(item);
                return;
            }
            if (item.ID == 0)
                item.ID = ++_LastID;
            else
                _LastID = Math.Max(_LastID, item.ID);
            MsgItem parent = Find(MessageRoot, item.ParentID) ?? MessageRoot;
            item.ParentID = parent.ID;
            parent.NestedItems.Add(item);
        }

        private const string FileNameKey = "FILENAME";

        /// <summary>
        /// Puts under the item of parentId the pictures of the signatures and stamps (with who signed, in what state,
        /// for which side) and the appendixes: a signed PDF as a picture of the document, any other file as an
        /// attachment (its signed data when signed in CAdES); a file with no data is left out.
        /// </summary>
        public void CreateEDIContainer(int parentId, IEnumerable<SignImageInfo> signImages, List<RtfAppendixe> appendixes)
        {
            MsgItem parent = FindItem(parentId) ?? MessageRoot;
            foreach (SignImageInfo image in signImages ?? Enumerable.Empty<SignImageInfo>())
            {
                MsgItem imageItem = new MsgItem(MsgItemType.DOC_SIGN_IMAGE);
                imageItem.Body = image.Data;
                imageItem.HeaderItems.Add("SIGNSTATE", ((int)image.SignState).ToString());
                if (image.Name != null)
                    imageItem.HeaderItems.Add("SIGNERNAME", image.Name);
                if (image.Drfo != null)
                    imageItem.HeaderItems.Add("DRFO", image.Drfo);
                if (image.PosName != null)
                    imageItem.HeaderItems.Add("SIGNERPOSNAME", image.PosName);
                if (image.Side > -1)
                    imageItem.HeaderItems.Add("SIDE", image.Side.ToString());
                imageItem.ParentID = parent.ID;
                AddItem(imageItem);
            }
            foreach (RtfAppendixe appendix in appendixes ?? new List<RtfAppendixe>())
            {
                if (appendix.FileName == null)
                    continue;
                if (appendix.IsPDF)
                {
                    if (appendix.Sign == null)
                        continue;
                    MsgItem pdfItem = new MsgItem(MsgItemType.DOC_IMAGE);
                    pdfItem.HeaderItems["FILENAME"] = appendix.FileName;
                    pdfItem.Body = appendix.Sign.DataWithSign;
                    pdfItem.ParentID = parent.ID;
                    AddItem(pdfItem);
                    continue;
                }
                MsgItem attachmentItem = new MsgItem(MsgItemType.DOC_ATTACHMENT);
                attachmentItem.Body = appendix.CadesUsed && appendix.Sign != null ? appendix.Sign.DataWithSign : appendix.Data;
                if (attachmentItem.Body == null)
                    continue;
                attachmentItem.HeaderItems.Add("FILENAME", appendix.FileName);
                attachmentItem.HeaderItems.Add("CADES", appendix.CadesUsed ? "1" : "0");
                if (appendix.Batch > 0)
                    attachmentItem.HeaderItems["BATCH"] = appendix.Batch.ToString();
                if (appendix.AppendixType > 0)
                    attachmentItem.HeaderItems["APTYPE"] = ((int)appendix.AppendixType).ToString();
                attachmentItem.ParentID = parent.ID;
                AddItem(attachmentItem);
            }
        }

        /// <summary>The item of the given id, or null.</summary>
        public MsgItem FindItem(int id)
        {
            return MessageRoot == null ? null : Find(MessageRoot, id);
        }

        private static MsgItem Find(MsgItem item, int id)
        {
            if (item.ID == id)
                return item;
            foreach (MsgItem nested in item.NestedItems)
            {
                MsgItem found = Find(nested, id);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static int MaxID(MsgItem item)
        {
            if (item == null)
                return 0;
            int max = item.ID;
            foreach (MsgItem nested in item.NestedItems)
                max = Math.Max(max, MaxID(nested));
            return max;
        }

        private static void WriteItem(BinaryWriter writer, MsgItem item)
        {
            writer.Write((int)item.Type);
            writer.Write(item.ID);
            writer.Write(item.ParentID);
            var header = item.HeaderItems ?? new Dictionary<string, string>();
            if (!String.IsNullOrEmpty(item.FileName) && !header.ContainsKey(FileNameKey))
                header = new Dictionary<string, string>(header) { { FileNameKey, item.FileName } };
            writer.Write(header.Count);
            foreach (var pair in header)
            {
                WriteBytes(writer, TextEncoding.GetBytes(pair.Key));
                WriteBytes(writer, TextEncoding.GetBytes(pair.Value ?? String.Empty));
            }
            WriteBytes(writer, item.Body ?? new byte[0]);
            writer.Write(item.NestedItems.Count);
            foreach (MsgItem nested in item.NestedItems)
                WriteItem(writer, nested);
        }

        private static MsgItem ReadItem(BinaryReader reader)
        {
            var item = new MsgItem((MsgItemType)reader.ReadInt32());
            item.ID = reader.ReadInt32();
            item.ParentID = reader.ReadInt32();
            int headerCount = reader.ReadInt32();
            item.HeaderItems = new Dictionary<string, string>();
            for (int i = 0; i < headerCount; i++)
            {
                string key = TextEncoding.GetString(ReadBytes(reader));
                item.HeaderItems[key] = TextEncoding.GetString(ReadBytes(reader));
            }
            string fileName;
            if (item.HeaderItems.TryGetValue(FileNameKey, out fileName))
                item.FileName = fileName;
            item.Body = ReadBytes(reader);
            int nestedCount = reader.ReadInt32();
            for (int i = 0; i < nestedCount; i++)
                item.NestedItems.Add(ReadItem(reader));
            return item;
        }

        private static void WriteBytes(BinaryWriter writer, byte[] data)
        {
            writer.Write(data.Length);
            writer.Write(data);
        }

        private static byte[] ReadBytes(BinaryReader reader)
        {
            int length = reader.ReadInt32();
            if (length < 0)
                throw new EndOfStreamException();
            byte[] data = reader.ReadBytes(length);
            if (data.Length != length)
                throw new EndOfStreamException();
            return data;
        }
    }
}
