using System;
using System.Runtime.CompilerServices;

namespace Infragistics.Win.UltraWinGauge
{
    /// <summary>
    /// Collection of strings that refer to the assembly and its related assemblies.
    /// </summary>
    internal class AssemblyRef
    {
        // Intrinsic string to provide assembly prefix.
        internal const string AssemblyPrefix = "Infragistics";

        // Intrinsic string to define the assembly version of our Controls.
        private const string AssemblyVersionString = "Version=22.1.20221.33, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

        // Intrinsic string to define the assembly product.
        internal const string AssemblyProductString = "Infragistics.Win.UltraWinGauge.v22.1";

        // Include definition of Gauge Visual Tool Dll
        public const string GaugeDesignDll = "Infragistics.Win.UltraGauge.v22.1.Design" + ", " + AssemblyRef.AssemblyVersionString;

        /// <summary>
        /// The name of the resource file (without the .resources suffix) embedded in this assembly.
        /// </summary>
        public const string StringsResourceName = "Infragistics.Win.UltraWinGauge.Core.Strings";

        // Build config member to avoid cluttering compile code generation up whenever changing build config.
        internal const string BuildConfig = "Release";

        // Build suffix is not used; its value is always empty.
        internal const string BuildSuffix = "";


        /// <summary>
        /// Private to ensure clients cannot instantiate this class.
        /// </summary>
        private AssemblyRef()
        {
        }
    }
}
