namespace Infragistics.Shared
{
    using System;
    using System.Reflection;

    internal sealed class AssemblyVersion
    {
        //Keep the assembly version attribute values in their own file. 
        //This way it will be easier to tell which build/rev we have without extra parsing.

        public const string MajorMinor = "12.2";

        public const string Build = "20122";

        public const string Revision = "2123";

        /// <summary>
        /// Composed at compile time from the parts above, giving "12.2.20122.2123"; changing any
        /// part changes this string too.
        /// </summary>
        public const string Version = MajorMinor + "." + Build + "." + Revision;

        public const string ToolBoxBitmapFolder = "ToolboxBitmaps.CLR2.";

        public const string CompanyName = "Infragistics Inc.";

        public const string EndCopyrightYear = "2012";

        public const string SatelliteContractVersion = "12.2.0.0";

        public const string Configuration = "Release";

        internal const string PublicKeyToken = "7dd5c3163f2cd0cb";

        /// <summary>
        /// The private constructor keeps the class from being created, since it only holds
        /// constants.
        /// </summary>
        private AssemblyVersion()
        {
        }
    }
}
