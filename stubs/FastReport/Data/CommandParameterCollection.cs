// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System.Collections;
using System.Collections.Generic;

namespace FastReport.Data
{
    public class CommandParameterCollection : IEnumerable
    {
        private readonly List<CommandParameter> _items = new List<CommandParameter>();

        public int Count { get { return _items.Count; } }

        public CommandParameter this[int index] { get { return _items[index]; } }

        public void Add(CommandParameter parameter) { _items.Add(parameter); }

        public void Clear() { _items.Clear(); }

        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }
}
