using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace MELVILIA.Common
{
    /// <summary>
    /// Binds only the types that the program's own serialized data holds: those of the given assemblies, and of
    /// the framework the primitives, string, decimal, DateTime, object, arrays of these, and List, Queue,
    /// Dictionary (with its pairs and the default comparer) and Nullable over them. Any other type is refused
    /// with a SerializationException.
    /// </summary>
    public sealed class KnownTypesBinder : SerializationBinder
    {
        private static readonly Type[] _Generics =
        {
            typeof(List<>), typeof(Queue<>), typeof(Dictionary<,>), typeof(KeyValuePair<,>), typeof(Nullable<>),
            EqualityComparer<string>.Default.GetType().GetGenericTypeDefinition()
        };

        private readonly Assembly[] _Assemblies;

        public KnownTypesBinder(params Assembly[] assemblies)
        {
            _Assemblies = assemblies;
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
            if (type == null || !IsKnown(type))
                throw new SerializationException(String.Format("The type {0}, {1} is not expected in this data.", typeName, assemblyName));
            return type;
        }

        private bool IsKnown(Type type)
        {
            if (type.IsArray)
                return IsKnown(type.GetElementType());
            if (type.IsGenericType)
            {
                Type definition = type.GetGenericTypeDefinition();
                if (Array.IndexOf(_Generics, definition) < 0 && Array.IndexOf(_Assemblies, definition.Assembly) < 0)
                    return false;
                foreach (Type argument in type.GetGenericArguments())
                    if (!IsKnown(argument))
                        return false;
                return true;
            }
            return type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
                || type == typeof(object) || Array.IndexOf(_Assemblies, type.Assembly) >= 0;
        }
    }
}
