namespace BackupManager
{
    /// <summary>
    /// делагат щодо відображення статусу роботи (прогрес бар) 
    /// </summary>
    /// <param name="max">максимальне значення</param>
    /// <param name="cur">поточне значення</param>
    public delegate void ProgressHandler(int max, int cur);
}
