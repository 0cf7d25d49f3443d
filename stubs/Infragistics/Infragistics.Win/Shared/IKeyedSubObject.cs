// Stand-in for the Infragistics control suite (Infragistics.Shared.IKeyedSubObject): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Shared
{
    /// <summary>An object a collection finds by its key.</summary>
    public interface IKeyedSubObject
    {
        string Key { get; set; }
    }
}
