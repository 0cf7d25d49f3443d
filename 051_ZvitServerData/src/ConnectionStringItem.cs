/*
 * Holds one named connection string whose name is stored lower-cased, and falls back to "default"
 * when the name is null or empty.
 */
namespace ZvitServerData
{
    public class ConnectionStringItem
    {
        public static readonly string DEFAULT_NAME = "default";

        private string _Name = DEFAULT_NAME;

        public string Name
        {
            get { return _Name; }
            set
            {
                if (string.IsNullOrEmpty(value) == true)
                {
                    _Name = DEFAULT_NAME;
                    return;
                }
                // Lower-casing means a name such as "DEFAULT" also becomes the default name, so
                // IsDefault is true for it.
                _Name = value.ToLower();
            }
        }
        public string Value { get; set; }

        public bool IsDefault
        {
            get { return _Name == DEFAULT_NAME; }
        }
    }
}
