/*
 * Report cell that refers to an image by file name and optional in-memory bytes, plus draw and
 * signature flags. Its serialization appends these four values after the base cell data, through
 * the SerializationContext carried in the streaming context.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.Serialization;

namespace MELVILIA.Report
{
    [Serializable]
    public class ReportImageCell : ReportCell
    {
        public Boolean CanDraw { get; set; }

        // Признак, что это картинка-подпись
        public Boolean IsSign { get; set; }

        // имя файла или картинки
        public String FileName { get; set; }

        // бинарные данные, которые можно получить по имени файла
        // и при их наличии не обращаться к файлу
        public Byte[] FileBuff { get; set; }

        public ReportImageCell()
        {
            // Only the parameterless constructor defaults CanDraw to true; the deserialization
            // constructor takes it from the stream.
            CanDraw = true;
        }

        public ReportImageCell(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            SerializationContext sc = context.Context as SerializationContext;

            // Read order must match the write order in GetObjectData: name, bytes, CanDraw,
            // IsSign.
            FileName = sc.ReadString();
            FileBuff = sc.ReadBytes();
            CanDraw = sc.ReadBool();
            IsSign = sc.ReadBool();
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationContext sc = context.Context as SerializationContext;

            base.GetObjectData(info, context);

            sc.WriteString(FileName);
            sc.WriteBytes(FileBuff);
            sc.WriteBool(CanDraw);
            sc.WriteBool(IsSign);
        }

    }
}
