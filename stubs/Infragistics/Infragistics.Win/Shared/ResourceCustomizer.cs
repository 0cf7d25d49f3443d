// Stand-in for the Infragistics control suite (Infragistics.Shared.ResourceCustomizer): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Shared
{
    /// <summary>Holds display strings that override the library's own, by resource name.</summary>
    public class ResourceCustomizer
    {
        private readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public void SetCustomizedString(string name, string value)
        {
            strings[name] = value;
        }

        /// <summary>The overriding string, or the name itself when none was set.</summary>
        public string GetCustomizedString(string name)
        {
            string value;
            return strings.TryGetValue(name, out value) ? value : name;
        }

        public void ResetCustomizedString(string name)
        {
            strings.Remove(name);
        }

        public void ResetAllCustomizedStrings()
        {
            strings.Clear();
        }
    }
}
