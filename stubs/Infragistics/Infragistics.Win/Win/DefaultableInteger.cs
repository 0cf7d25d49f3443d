// Stand-in for the Infragistics control suite (Infragistics.Win.DefaultableInteger): only the members the project calls.
using System;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>An integer that may be left to its default.</summary>
    public struct DefaultableInteger
    {
        private readonly int? value;

        public DefaultableInteger(int value)
        {
            this.value = value;
        }

        public static DefaultableInteger Default
        {
            get { return new DefaultableInteger(); }
        }

        public bool IsDefault
        {
            get { return !value.HasValue; }
        }

        public int Value
        {
            get { return value ?? 0; }
        }

        public static implicit operator DefaultableInteger(int value)
        {
            return new DefaultableInteger(value);
        }

        public override string ToString()
        {
            return value.HasValue ? value.Value.ToString() : "Default";
        }
    }
}
