using System.Linq;
using System.IO;
using ZvitInterface;
using ZipWrapper;
using ZvitInterface.Backup;

namespace PayInterface
{
    /// <summary>
    /// Сохранение и восстановление ТР в архиве с проверкой целостности
    /// </summary>
    public interface IPayBackup
    {
        /// <summary>
        /// Создание бекапа всей базы или нескольких фирм с привязкой
        /// </summary>
        /// <param name="prmsProgress">Вывод информации о прогрессе работы(количество выполненных функций)</param>
        /// <param name="firms">Список для добавления фирм.Фирма с firm=-1 указывает на выгррузку всей базы</param>
        /// <param name="zw">zip-wrapper, готовый к созданию архива с одним файлом</param>
        void Create(IProgressParam prmsProgress, BakFirms firms, ZipWriter zw);
        /// <summary>
        /// Восстановление из архива бекапов фирм с привязкой
        /// </summary>
        /// <param name="fileName">Имя распаковываемого файла</param>
        /// <param name="progress">Вывод информации о прогрессе работы(количество выполненных функций)</param>
        /// <param name="firms">Список для добавления фирм.Фирма с firm=-1 указывает на выгррузку всей базы</param>
        /// <param name="inFS">already openned Zip stream. ZIP reader needed to continue reading files from it</param>
        /// <param name="reader">ALREADY CONFIGURED ZIP reader (runs through FileStream, not in a local file system)</param>
        void Restore(string fileName, OnProgressHandler progress, BakFirms firms,
                                                                    FileStream inFS, ZipReader reader);
        /// <summary>
        /// Восстановление из архива бекапов всей базы или несколких фирм с привязкой
        /// </summary>
        /// <param name="fileName">Имя распаковываемого файла</param>
        /// <param name="progress">Вывод информации о прогрессе работы(количество выполненных функций)</param>
        /// <param name="firms">Список для добавления фирм.Фирма с firm=-1 указывает на выгррузку всей базы</param>
        void Restore(string fileName,OnProgressHandler progress, BakFirms firms);
    }
}
