using System.Windows.Forms;
using ZvitInterface;
using ZvitClientInterface;
using ICSharpCode.SharpZipLib.Zip;

#pragma warning disable CS0108

namespace EvreTix.Doc
{
    ////////////////////////////////////////////////////////////
    // методи імпорту накладних з внешніх систем
    static public partial class DocManager
    {

        // делегат для сповіщення GUI про імпорт

        public delegate void OnImportSuccessCallback(string fileName);

        /// <summary>
        /// Values start at 1 and run in declaration order, so badStruct is 2, noFoxPro 3 and
        /// noErrors 4; inserting a member shifts the later ones.
        /// </summary>
        enum ImportErrors : byte { badEdrpou = 1, badStruct, noFoxPro, noErrors};
    }
}
