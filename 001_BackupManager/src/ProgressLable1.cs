namespace BackupManager
{
    /// <summary>
    /// делагат щодо відображення статусу роботи (лейбл 1)
    /// </summary>
    /// <param name="text">текст для відображення</param>
    public delegate void ProgressLable1(string text);
}
