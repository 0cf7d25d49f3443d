using System.Reflection;
using System.Security.Permissions;

using Infragistics.Shared;

/// <summary>
/// class AssemblyRef
/// </summary>
internal class AssemblyRef
{
	public const string BaseResourceName = "Infragistics.Documents.Core.strings";

    internal const string AssemblyPrefix = "Infragistics";

    /// <summary>
    /// Built from the prefix and the major/minor version, so this gives
    /// "Infragistics.Documents.Core.v12.2".
    /// </summary>
    internal const string AssemblyName = AssemblyPrefix + ".Documents.Core" + 
        ".v" + AssemblyVersion.MajorMinor;

	internal const string AssemblyProduct = AssemblyPrefix + ".Documents.Core";

    internal const string AssemblyDescriptionBase = "Infragistics Document Core class library";

    /// <summary>
    /// Reuses the version file's configuration so both classes report the same value.
    /// </summary>
    internal const string Configuration = AssemblyVersion.Configuration;

    internal const string ProductTitleSuffix = "";

	public AssemblyRef()
	{		
	}
}
