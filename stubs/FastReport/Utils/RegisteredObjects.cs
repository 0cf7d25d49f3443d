// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace FastReport.Utils
{
    /// <summary>The connection types and functions that the program adds to the report engine, for the whole process.</summary>
    public static class RegisteredObjects
    {
        private static readonly List<Type> _connections = new List<Type>();
        private static readonly Dictionary<Type, string> _connectionTexts = new Dictionary<Type, string>();

        internal static IEnumerable<Type> Connections { get { return _connections; } }

        public static FunctionInfo Functions { get; } = new FunctionInfo("Functions", null);

        /// <summary>The registration of an object type (a connection), or null.</summary>
        public static object FindObject(Type type) { return _connections.Contains(type) ? (object)_connectionTexts[type] : null; }

        public static bool IsTypeRegistered(Type type) { return _connections.Contains(type); }

        public static void AddConnection(Type type, string text)
        {
            if (_connections.Contains(type)) return;
            _connections.Add(type);
            _connectionTexts[type] = text;
        }

        public static void AddConnection(Type type) { AddConnection(type, type.Name); }

        /// <summary>Adds a function under its category, a path such as "Functions,ZRP".</summary>
        public static void AddFunction(MethodInfo function, string category)
        {
            FunctionInfo parent = Functions;
            foreach (string part in (category ?? "").Split(',').Where(p => p.Length > 0))
            {
                FunctionInfo child = parent.Items.FirstOrDefault(i => i.Function == null && i.Name == part);
                if (child == null) parent.Items.Add(child = new FunctionInfo(part, null));
                parent = child;
            }
            parent.Items.Add(new FunctionInfo(function.Name, function));
        }
    }
}
