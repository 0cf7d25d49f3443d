// Stand-in for the Infragistics control suite (Infragistics.Win.AppearancesCollection): only the members the project calls.
using System;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>The named appearances of a control.</summary>
    public class AppearancesCollection : KeyedSubObjectsCollection<Appearance>
    {
        public Appearance Add(string key)
        {
            Appearance appearance = new Appearance(key);
            Add(appearance);
            return appearance;
        }
    }
}
