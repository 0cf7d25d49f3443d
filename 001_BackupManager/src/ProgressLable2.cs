namespace BackupManager
{
    /// <summary>
    /// делагат щодо відображення статусу роботи (лейбл 2)
    /// </summary>
    /// <param name="text">текст для відображення</param>
    public delegate void ProgressLable2(string text);
}
