// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System.Collections.Generic;
using System.Reflection;

namespace FastReport.Utils
{
    /// <summary>A function that report expressions may call, or a category of them.</summary>
    public class FunctionInfo
    {
        public FunctionInfo(string name, MethodInfo function) { Name = name; Function = function; Text = function != null ? function.DeclaringType.Name + "." + function.Name : name; }

        public string Name { get; set; }

        public string Text { get; set; }

        public MethodInfo Function { get; private set; }

        public List<FunctionInfo> Items { get; } = new List<FunctionInfo>();
    }
}
