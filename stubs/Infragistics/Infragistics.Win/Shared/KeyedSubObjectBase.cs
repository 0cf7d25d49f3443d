// Stand-in for the Infragistics control suite (Infragistics.Shared.KeyedSubObjectBase): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Shared
{
    /// <summary>A sub-object with a key.</summary>
    public abstract class KeyedSubObjectBase : SubObjectBase, IKeyedSubObject
    {
        private string key;

        protected KeyedSubObjectBase() { }

        protected KeyedSubObjectBase(string key)
        {
            this.key = key;
        }

        public virtual string Key
        {
            get { return key; }
            set { key = value; }
        }

        public override string ToString()
        {
            return key ?? base.ToString();
        }
    }
}
