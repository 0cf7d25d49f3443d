namespace ZvitDocFlowGUI.Rst.V2
{
    /// <summary>
    /// Members carry no explicit values, so each one's number is its position; inserting or
    /// reordering shifts every later value, breaking anything stored or compared as an integer.
    /// None (0) is the default of an unset field, and All is a filter choice, not a real document
    /// state.
    /// </summary>
    public enum ELSStatus
    {
        /// <summary>
        /// Значение не установлено
        /// </summary>
        None,
        /// <summary>
        /// Неизвестное значение (напр., мы не смогли назначить конкретный статус кредит онлайн)
        /// </summary>
        Unknown,
        /// <summary>
        /// Любой статус
        /// </summary>
        All,
        /// <summary>
        /// Документ готовиться (React делает отчет)
        /// </summary>
        Preparing,
        /// <summary>
        /// Документ загружен в Кредит-Онлайн
        /// </summary>
        Imported,
        /// <summary>
        /// Документ подготовлен к отправке
        /// </summary>
        Verified,
        /// <summary>
        /// Документ содержит ошибки
        /// </summary>
        Erroneous,
        /// <summary>
        /// Отправлен
        /// </summary>
        Sent,
        /// <summary>
        /// Документ отправлен и получен ответ, но еще не принят
        /// </summary>
        Responded,
        /// <summary>
        /// Документ принят
        /// </summary>
        Accepted,
        /// <summary>
        /// Документ не принят
        /// </summary>
        Rejected,
        /// <summary>
        /// Документ удален
        /// </summary>
        InTrash,
        /// <summary>
        /// Документ пронаисан руководителем
        /// </summary>
        ForSignRespPers,
        /// <summary>
        /// Документ заверен печатью
        /// </summary>
        ForSignStamp,
        /// <summary>
        /// Документ готов для отправки
        /// </summary>
        ReadyForSend,
        /// <summary>
        /// ждет квитанции 2-го уровня
        /// </summary>
        WaitForKvt2,
        /// <summary>
        /// документ получен
        /// </summary>
        Recieved,
        /// <summary>
        /// документ подписан директором в РСТ и готов для аудитора
        /// </summary>
        ForSignDir,
        /// <summary>
        /// документ подписан главбухом в РСТ и готов для аудитора
        /// </summary>
        ForSignBuh
    }
}
