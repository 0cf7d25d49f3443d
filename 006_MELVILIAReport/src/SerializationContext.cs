using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

namespace MELVILIA.Report
{
    /// <summary>
    /// контекст сериализации/десериализации объектов в двоичном виде
    /// </summary>
    public class SerializationContext : System.IDisposable
    {
        /// <summary>
        /// Underlying stream shared by the writer and the reader, so reads and writes move the same
        /// position.
        /// </summary>
        private Stream _DataStream = null;

        private BinaryWriter _DataWriter = null;

        private BinaryReader _DataReader = null;

        /// <summary>
        /// Kept only for callers to read and set; nothing in this class reads it.
        /// </summary>
        private long _StreamVersion = 0;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="dataStream">поток, используемый для сериализации/десериализации</param>
        public SerializationContext(Stream dataStream)
        {
            _DataStream = dataStream;
            // The writer and the reader wrap the same stream, so one context can both write and
            // read.
            _DataWriter = new BinaryWriter(dataStream);
            _DataReader = new BinaryReader(dataStream);
        }

        /// <summary>
        /// версия потока данных
        /// </summary>
        public long StreamVersion
        {
            set { _StreamVersion = value; }
            get { return _StreamVersion; }
        }

        /// <summary>
        /// освобождение ресурсов, выделенных в конструкторе
        /// </summary>
        public void Dispose()
        {
            if (_DataWriter != null)
            {
                _DataWriter.Flush();
                _DataWriter.Close();
                _DataWriter = null;
            }

            if (_DataReader != null)
            {
                _DataReader.Close();
                _DataReader = null;
            }
        }

        /// <summary>
        /// сериализовать строку
        /// </summary>
        /// <param name="p">строка или null</param>
        public void WriteString(string p)
        {
            // The length -1 marks null, so ReadString can tell null from an empty string.
            if (p == null)
            {
                WriteInt(-1);
                return;
            }

            // This is the character count, not the byte count. It only serves as a marker: -1 for
            // null, 0 for empty, any other value for "bytes follow". The bytes carry their own
            // length prefix through WriteBytes, so a non-empty string takes two Int32 prefixes.
            // For example, "ab" is written as 2, 2, 'a', 'b'.
            int l = p.Length;

            WriteInt(l);
            // Empty strings write only the marker, with no byte block, and ReadString returns
            // string.Empty without reading further.
            if (l > 0)
                WriteBytes(Encoding.UTF8.GetBytes(p));
        }

        /// <summary>
        /// десериализовать строку
        /// </summary>
        /// <returns>строка или null</returns>
        public string ReadString()
        {
            // Must mirror WriteString: first the marker, then the length-prefixed UTF-8 block only
            // when the marker is neither -1 nor 0.
            int n = ReadInt();

            if (n == -1)
                return null;

            if (n == 0)
                return string.Empty;

            return Encoding.UTF8.GetString(ReadBytes());
        }

        /// <summary>
        /// сериализовать логический тип
        /// </summary>
        /// <param name="p">bool значение</param>
        public void WriteBool(bool p)
        {
            // Every scalar uses BinaryWriter's fixed little-endian layout, so each Write must be
            // read back with the Read method of the same width and in the same order.
            _DataWriter.Write(p);
        }

        /// <summary>
        /// десериализовать логический тип
        /// </summary>
        /// <returns>bool значение</returns>
        public bool ReadBool()
        {
            return _DataReader.ReadBoolean();
        }

        /// <summary>
        /// сериализовать байт
        /// </summary>
        /// <param name="p">байт</param>
        public void WriteByte(byte p)
        {
            _DataWriter.Write(p);
        }

        /// <summary>
        /// десериализовать байт
        /// </summary>
        /// <returns>байт</returns>
        public byte ReadByte()
        {
            return _DataReader.ReadByte();
        }

        /// <summary>
        /// сериализовать байт со знаком
        /// </summary>
        /// <param name="p">байт со знаком</param>
        public void WriteSByte(sbyte p)
        {
            _DataWriter.Write(p);
        }

        /// <summary>
        /// десериализовать байт со знаком
        /// </summary>
        /// <returns>байт со знаком</returns>
        public sbyte ReadSByte()
        {
            return _DataReader.ReadSByte();
        }

        /// <summary>
        /// сериализовать целое с короткой разрядностью
        /// </summary>
        /// <param name="p">короткое целое</param>
        public void WriteShort(short p)
        {
            _DataWriter.Write(p);
        }

        /// <summary>
        /// десериализовать целое с короткой разрядностью
        /// </summary>
        /// <returns>короткое целое</returns>
        public short ReadShort()
        {
            return _DataReader.ReadInt16();
        }

        /// <summary>
        /// сериализовать целое
        /// </summary>
        /// <param name="p">целое</param>
        public void WriteInt(int p)
        {
            _DataWriter.Write(p);
        }

        /// <summary>
        /// десериализовать целое
        /// </summary>
        /// <returns>целое</returns>
        public int ReadInt()
        {
            return _DataReader.ReadInt32();
        }

        /// <summary>
        /// сериализовать длинное целое
        /// </summary>
        /// <param name="p">длинное целое</param>
        public void WriteLong(long p)
        {
            _DataWriter.Write(p);
        }

        /// <summary>
        /// десериализовать длинное целое
        /// </summary>
        /// <returns>длинное целое</returns>
        public long ReadLong()
        {
            return _DataReader.ReadInt64();
        }

        /// <summary>
        /// сериализовать число с плавающей точкой
        /// </summary>
        /// <param name="p">вещественное число</param>
        public void WriteFloat(float p)
        {
            _DataWriter.Write(p);
        }

        /// <summary>
        /// десериализовать число с плавающей точкой
        /// </summary>
        /// <returns>вещественное число</returns>
        public float ReadFloat()
        {
            return _DataReader.ReadSingle();
        }

        /// <summary>
        /// сериализовать объект
        /// </summary>
        /// <param name="p">сериализуемый объект</param>
        /// <param name="info">данные получаемые от GetObjectData</param>
        /// <param name="context">данные получаемые от GetObjectData</param>
        public void WriteObject(ISerializable p, SerializationInfo info, StreamingContext context)
        {
            // The full type name is written first because ReadObject uses it to pick the type to
            // construct.
            var t = p.GetType();
            WriteString(t.FullName);
            // Flushes so that the name bytes are in the stream before GetObjectData runs and
            // before the position is moved.
            _DataWriter.Flush();
            p.GetObjectData(info, context);
            // Leaves the writer at the end of the stream, so later writes append after whatever
            // the stream already holds.
            _DataWriter.Seek(0, SeekOrigin.End);
        }

        /// <summary>
        /// десериализовать объект
        /// </summary>
        /// <typeparam name="T">требуемый тип объекта</typeparam>
        /// <param name="info">данные для конструктора десериализации</param>
        /// <param name="context">контекст для конструктора десериализации</param>
        /// <returns>десериализованный объект</returns>
        public T ReadObject<T>(SerializationInfo info, StreamingContext context)
        {
            // The name must be the FullName written by WriteObject. The type is looked up only in
            // this class's assembly, and it needs a constructor taking (SerializationInfo,
            // StreamingContext).
            var name = ReadString();
            var asm = GetType().Assembly;
            return (T)System.Activator.CreateInstance(asm.GetType(name), info, context);
        }

        /// <summary>
        /// сериализовать массив байт
        /// </summary>
        /// <param name="p">массив байт</param>
        public void WriteBytes(byte[] p)
        {
            // The length -1 marks null. An empty array writes length 0 and reads back as an empty
            // array, not null.
            if (p == null)
            {
                WriteInt(-1);
                return;
            }

            WriteInt(p.Length);
            _DataWriter.Write(p);
        }

        /// <summary>
        /// десериализовать массив байт
        /// </summary>
        /// <returns>массив байт</returns>
        public byte[] ReadBytes()
        {
            int l = ReadInt();

            // Any negative length is read back as null.
            if (l < 0)
                return null;

            // BinaryReader.ReadBytes can return fewer than l bytes if the stream ends early.
            return _DataReader.ReadBytes(l);
        }

        /// <summary>
        /// сериализовать массив целых чисел
        /// </summary>
        /// <param name="p">массив целых</param>
        public void WriteInts(int[] p)
        {
            if (p == null)
            {
                WriteInt(-1);
                return;
            }

            WriteInt(p.Length);
            foreach (var i in p)
                WriteInt(i);
        }

        /// <summary>
        /// десериализовать массив целых чисел
        /// </summary>
        /// <returns>массив целых</returns>
        public int[] ReadInts()
        {
            // A negative count gives null. Otherwise each element is a plain Int32 with no
            // per-element prefix, matching WriteInts.
            int l = ReadInt();

            if (l < 0)
                return null;

            var p = new int[l];
            for (int i = 0; i < l; i++)
                p[i] = _DataReader.ReadInt32();
            return p;
        }

        /// <summary>
        /// сериализовать строковый формат StringFormat
        /// </summary>
        /// <param name="p">StringFormat</param>
        public void WriteStringFormat(StringFormat p)
        {
            // Fixed 7-byte record: 4 bytes of FormatFlags in BitConverter's byte order, then one
            // byte each for Alignment, LineAlignment and Trimming. Each enum value is cut to one
            // byte.
            byte[] lbts = new byte[7];

            System.Array.Copy(System.BitConverter.GetBytes((int)p.FormatFlags), 0, lbts, 0, 4);
            lbts[4] = (byte)p.Alignment;
            lbts[5] = (byte)p.LineAlignment;
            lbts[6] = (byte)p.Trimming;
            _DataWriter.Write(lbts);
        }

        /// <summary>
        /// десериализовать строковый формат StringFormat
        /// </summary>
        /// <returns>StringFormat</returns>
        public StringFormat ReadStringFormat()
        {
            // Reads exactly the 7-byte record in the same order WriteStringFormat wrote it. The
            // flags go into the constructor, and the other three fields are set afterwards.
            var lbts = _DataReader.ReadBytes(7);
            StringFormat sf = new StringFormat((StringFormatFlags)System.BitConverter.ToInt32(lbts, 0));

            sf.Alignment = (StringAlignment)lbts[4];
            sf.LineAlignment = (StringAlignment)lbts[5];
            sf.Trimming = (StringTrimming)lbts[6];
            return sf;
        }

        /// <summary>
        /// сериализовать размер (вещественные числа)
        /// </summary>
        /// <param name="p">размер</param>
        public void WriteSizeF(SizeF p)
        {
            // Width is written before Height, and ReadSizeF reads them back in that order.
            WriteFloat(p.Width);
            WriteFloat(p.Height);
        }

        /// <summary>
        /// десериализовотаь размер (float)
        /// </summary>
        /// <returns>размер (float)</returns>
        public SizeF ReadSizeF()
        {
            float w = ReadFloat();
            float h = ReadFloat();

            return new SizeF(w, h);
        }
    }
}
