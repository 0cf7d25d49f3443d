/*
 * Collects a named blob written in chunks and returns it as one byte array. The constructor picks
 * the store once: over 102400 expected bytes goes to a temporary file, otherwise to memory.
 * Callers write chunks in order, call ReadAll, then Dispose, which deletes any temporary file.
 */
using System;
using System.IO;
using PayInterface.Backup;

namespace PayPublishedObjects.Backup
{
    class BlobStream : MarshalByRefObject, IBlobStream, IDisposable
	{
        private static readonly int SIZE_LIMIT = 102400;
        string _Name;
        Stream _Stream;

        /// <summary>
        /// Инициализация. Выбор, где хранить блоб - в памяти или на диске
        /// </summary>
        /// <param name="name">Имя</param>
        /// <param name="totalSize">Объем входящих данных</param>
        public BlobStream(string name, int totalSize)
        {
            _Name = name;
            // The limit is exclusive: a totalSize of exactly 102400 still uses a MemoryStream,
            // while 102401 uses a temp file.
            if (totalSize > SIZE_LIMIT)
            {
                string tmpFile = Path.GetTempFileName();
                _Stream = new FileStream(tmpFile, FileMode.OpenOrCreate);
            }
            else
                _Stream = new MemoryStream();
        }
		#region IBlobStream Members

        public void WriteChunk(byte[] data, int len)
        {
            _Stream.Write(data, 0, len);
        }

        public string Name
        {
            get { return _Name; }
        }

        public byte[] ReadAll()
        {
            {
                MemoryStream ms = _Stream as MemoryStream;
                if (ms != null)
                {
                    return ms.ToArray();
                }
            }
            {
                FileStream fs = _Stream as FileStream;
                // After Dispose the field is null, so neither cast matches and null is returned.
                if (fs == null)
                {
                    return null;
                }
                byte[] buf = new byte[fs.Length];
                // Writing left the position at the end, so it rewinds before reading the whole
                // length.
                fs.Seek(0, SeekOrigin.Begin);
                fs.Read(buf, 0, buf.Length);
                return buf;
            }
        }

        public void Dispose()
        {
            if (_Stream == null)
            {
                return;
            }

            _Stream.Flush();
            _Stream.Close();
            {
                FileStream fs = _Stream as FileStream;
                if (fs != null)
                {
                    // A failed delete is swallowed so disposal still finishes.
                    try
                    {
                        File.Delete(fs.Name);
                    }
                    catch (Exception) { }
                }
            }
            _Stream.Dispose();
            // Clearing the field makes a second Dispose return early.
            _Stream = null;
        }

        #endregion IBlobStream Members
	}
}
