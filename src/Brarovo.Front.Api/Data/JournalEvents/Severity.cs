namespace Brarovo.Front.Api.Data.JournalEvents
{
    /// <summary>Степень важности события</summary>
    public enum Severity
    {
        /// <summary>Низкая важность</summary>
        Low,

        /// <summary>Средняя важность</summary>
        Middle,

        /// <summary>Высокая важность</summary>
        High
    }
}
