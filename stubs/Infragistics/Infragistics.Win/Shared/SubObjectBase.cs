// Stand-in for the Infragistics control suite (Infragistics.Shared.SubObjectBase): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Shared
{
    /// <summary>The base of the suite's sub-objects: a tag and a change notice to its owner.</summary>
    public abstract class SubObjectBase
    {
        public object Tag { get; set; }

        /// <summary>Raised when a property of this object changes.</summary>
        public event SubObjectPropChangeEventHandler SubObjectPropChanged;

        protected void NotifyPropChange()
        {
            SubObjectPropChanged?.Invoke(new PropChangeInfo(this));
        }
    }
}
