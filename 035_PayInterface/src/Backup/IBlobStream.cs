using System;

namespace PayInterface.Backup
{
    /// <summary>
    /// Интерфейс обеспечивает механизм сохранения определенного списка данных в течении всего сеанса с возможностью последующего обращения к ним.
    /// </summary>
    public interface IBlobStream : IDisposable
    {
        /// <summary>
        /// Имя, идентифицирующее данный поток
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Метод, используемый для записи определенного фрагмента данных в поток
        /// </summary>
        void WriteChunk(byte[] data, int len);
        /// <summary>
        /// Метод, возвращающий все данные, хранящиеся в потоке
        /// </summary>
        byte[] ReadAll();
    }
}
