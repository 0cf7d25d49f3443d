namespace BackupManager
{

    /// <summary>
    /// делагат щодо відображення статусу роботи (прогрес бар 2)
    /// </summary>
    /// <param name="max">максимальне значення</param>
    /// <param name="cur">поточне значення</param>
    public delegate void ProgressHandler2(int max, int cur);
}
