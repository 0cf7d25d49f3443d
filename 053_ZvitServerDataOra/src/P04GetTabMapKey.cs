namespace ZvitServerDataOra
{
    /// <summary>
    /// A table and field pair under which MonthPersDataMgr keeps one prepared command.
    /// </summary>
    internal class P04GetTabMapKey
    {
        public string Table;
        public string Field;

        public P04GetTabMapKey(string t, string f)
        {
            Table = t;
            Field = f;
        }
    }
}
