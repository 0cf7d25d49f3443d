using System;
using System.Collections.Generic;

namespace Common.UI
{
    /// <summary>
    /// The application's skins: a skin is registered under a name, and one skin is the style
    /// that the application's windows take.
    /// </summary>
    public static class SkinHelper
    {
        private static readonly Dictionary<string, string> _Skins = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        private static string _SkinStyle;

        public static void RegisterSkin(string name, string skinName)
        {
            _Skins[name] = skinName;
        }

        /// <summary>
        /// Takes a registered skin, by the name it was registered under or by its own name.
        /// </summary>
        public static void SetSkinStyle(string skinName)
        {
            string registered;
            _SkinStyle = _Skins.TryGetValue(skinName, out registered) ? registered : skinName;
        }
    }
}
