/*
 * Makes non-public instance methods of ClassInfo, the metadata PropertyInfo and VisualDocument
 * callable as public extension methods. Each static class looks its target methods up once, in its
 * static constructor, by name with NonPublic and Instance binding, and keeps the MethodInfo
 * objects in readonly static fields. Each extension method then calls Invoke on the receiving
 * object, passing its arguments in an object array in parameter order. Nothing has to be called
 * first, because the type initializer runs on first use of each class.
 */
using System;
using System.Reflection;
using MELVILIA.Document.MetaInfo;

namespace MELVILIA.Document.Setter
{
	//Хак для получения доступа к дмф-методам из VBScript
	public static class SetterClassInfo
	{
		/// <summary>
		/// These are resolved once and shared by every call. A name that GetMethod does not find
		/// leaves its field null, and the matching extension method then throws
		/// NullReferenceException.
		/// </summary>
		readonly static MethodInfo prAddPropertyInfo;
		readonly static MethodInfo prRemovePropertyInfo;
		readonly static MethodInfo prUpdatePropertyInfo;
		readonly static MethodInfo prSetParam;
		readonly static MethodInfo prAddEvent;
		readonly static MethodInfo prRemoveEvent;

		/// <summary>
		/// This runs before the first extension call. If GetMethod finds several overloads for one
		/// name, it throws AmbiguousMatchException, which then surfaces as
		/// TypeInitializationException on every use of this class.
		/// </summary>
		static SetterClassInfo()
		{
			Type classType = typeof(ClassInfo);
			prSetParam = classType.GetMethod("SetParam", BindingFlags.NonPublic | BindingFlags.Instance);
			prAddPropertyInfo = classType.GetMethod("AddPropertyInfo", BindingFlags.NonPublic | BindingFlags.Instance);
			prRemovePropertyInfo = classType.GetMethod("RemovePropertyInfo", BindingFlags.NonPublic | BindingFlags.Instance);
			prUpdatePropertyInfo = classType.GetMethod("UpdatePropertyInfo", BindingFlags.NonPublic | BindingFlags.Instance);
			//Событие
			prAddEvent = classType.GetMethod("AddEvent", BindingFlags.NonPublic | BindingFlags.Instance);
			prRemoveEvent = classType.GetMethod("RemoveEvent", BindingFlags.NonPublic | BindingFlags.Instance);
		}

		public static void SetParam(this ClassInfo obj, string name, object value)
		{
			// An exception thrown inside the target method reaches the caller wrapped in
			// TargetInvocationException. An argument whose type does not match the parameter gives
			// ArgumentException.
			prSetParam.Invoke(obj, new object[] { name, value });
		}
		public static void AddPropertyInfo(this ClassInfo obj, MELVILIA.Document.MetaInfo.PropertyInfo propertyInfo)
		{
			prAddPropertyInfo.Invoke(obj, new object[] { propertyInfo });

		}
		public static void RemovePropertyInfo(this ClassInfo obj, MELVILIA.Document.MetaInfo.PropertyInfo propertyInfo)
		{
			prRemovePropertyInfo.Invoke(obj, new object[] { propertyInfo });

		}
		public static void UpdatePropertyInfo(this ClassInfo obj, MELVILIA.Document.MetaInfo.PropertyInfo propertyInfo, string oldname)
		{
			// The array order must match the parameter order of the non-public method: the
			// property first, then the old name.
			prUpdatePropertyInfo.Invoke(obj, new object[] { propertyInfo, oldname });
		}

		//Событие
		public static void AddEvent(this ClassInfo obj, string name, string script)
		{
			prAddEvent.Invoke(obj, new object[] { name, script });

		}
		public static void RemoveEvent(this ClassInfo obj, string name)
		{
			prRemoveEvent.Invoke(obj, new object[] { name });

		}
	}

	//Хак для получения доступа к дмф-методам из VBScript
	public static class SetterPropertyInfo
	{
		/// <summary>
		/// These are the same lookups as in SetterClassInfo, but made against the metadata
		/// PropertyInfo type.
		/// </summary>
		readonly static MethodInfo prAddPropertyInfo;
		readonly static MethodInfo prRemovePropertyInfo;
		readonly static MethodInfo prUpdatePropertyInfo;
		readonly static MethodInfo prSetParam;
		readonly static MethodInfo prAddEvent;
		readonly static MethodInfo prRemoveEvent;

		static SetterPropertyInfo()
		{
			// The full name is needed because System.Reflection, which is also imported, has its
			// own PropertyInfo type.
			Type propType = typeof(MELVILIA.Document.MetaInfo.PropertyInfo);
			prSetParam = propType.GetMethod("SetParam", BindingFlags.NonPublic | BindingFlags.Instance);
			prAddPropertyInfo = propType.GetMethod("AddPropertyInfo", BindingFlags.NonPublic | BindingFlags.Instance);
			prRemovePropertyInfo = propType.GetMethod("RemovePropertyInfo", BindingFlags.NonPublic | BindingFlags.Instance);
			prUpdatePropertyInfo = propType.GetMethod("UpdatePropertyInfo", BindingFlags.NonPublic | BindingFlags.Instance);
			//Событие
			prAddEvent = propType.GetMethod("AddEvent", BindingFlags.NonPublic | BindingFlags.Instance);
			prRemoveEvent = propType.GetMethod("RemoveEvent", BindingFlags.NonPublic | BindingFlags.Instance);
		}

		public static void SetParam(this MELVILIA.Document.MetaInfo.PropertyInfo obj, string name, object value)
		{
			prSetParam.Invoke(obj, new object[] { name, value });
		}
		public static void AddPropertyInfo(this MELVILIA.Document.MetaInfo.PropertyInfo obj, MELVILIA.Document.MetaInfo.PropertyInfo propertyInfo)
		{
			prAddPropertyInfo.Invoke(obj, new object[] { propertyInfo });

		}
		public static void RemovePropertyInfo(this MELVILIA.Document.MetaInfo.PropertyInfo obj, MELVILIA.Document.MetaInfo.PropertyInfo propertyInfo)
		{
			prRemovePropertyInfo.Invoke(obj, new object[] { propertyInfo });

		}
		public static void UpdatePropertyInfo(this MELVILIA.Document.MetaInfo.PropertyInfo obj, MELVILIA.Document.MetaInfo.PropertyInfo propertyInfo, string oldname)
		{
			prUpdatePropertyInfo.Invoke(obj, new object[] { propertyInfo, oldname });
		}

		//Событие
		public static void AddEvent(this MELVILIA.Document.MetaInfo.PropertyInfo obj, string name, string script)
		{
			prAddEvent.Invoke(obj, new object[] { name, script });

		}
		public static void RemoveEvent(this MELVILIA.Document.MetaInfo.PropertyInfo obj, string name)
		{
			prRemoveEvent.Invoke(obj, new object[] { name });

		}
	}

	/// <summary>
	/// Only SetParam is wrapped for VisualDocument.
	/// </summary>
	public static class SetterVisualDocument
	{
		readonly static MethodInfo prSetParam;

		static SetterVisualDocument()
		{
			
			Type docType = typeof(VisualDocument);
			prSetParam = docType.GetMethod("SetParam", BindingFlags.NonPublic | BindingFlags.Instance);
		}

		public static void SetParam(this VisualDocument obj, string name, object value)
		{
			// This uses the same Invoke pattern; the name and value are passed through unchanged.
			prSetParam.Invoke(obj, new object[] { name, value });
		}

	}

}
