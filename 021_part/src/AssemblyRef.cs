using System;
using Infragistics.Shared;

/// <summary>
/// Holds the library's single shared resource customizer.
/// </summary>
internal class ResourceCustomizerLocator
{
	/// <summary>
	/// Created once when this type is first used and never replaced, so every caller reads the same
	/// customizer and a display-text override made through it applies everywhere.
	/// </summary>
	internal static readonly ResourceCustomizer	Customizer	= new ResourceCustomizer();
}

/// <summary>
/// Used to hold assembly versioning constants.
/// </summary>
class AssemblyRef
{
	// resource base name
	internal const string					BaseResourceName				= "Infragistics.Win.AppStyling.RunTime.strings";
	// This is the assembly prefix minus the company id
	private const string				AssemblyPrefix					= "Infragistics";
	// design time assembly prefix
	public const string					Design							= AssemblyPrefix + ".Win.v22.1.Design, Version=22.1.20221.33, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
	// base assembly name
	internal const string					AssemblyName					= AssemblyPrefix + ".Win.AppStylistSupport.v22.1";
	// base assembly product
	internal const string					AssemblyProduct					= AssemblyPrefix + ".Win.AppStylistSupport";
	// base assembly description
	internal const string					AssemblyDescriptionBase			= "Infragistics AppStylistSupport Control class library";
	
    /// <summary>
    /// Build configuration name, kept as a constant alongside the other assembly constants.
    /// </summary>
    internal const string Configuration = "Release";
	// product title suffix
	internal const string				ProductTitleSuffix				= "";

	public AssemblyRef() {}
}
