using ZvitInterface;

namespace EvreTix.Doc
{
    // The texts of the signing that EvreTix's files read through this class's name (DocManager's check of the
    // DPI02001 signers; the certificates' forms once the alias of the name to this class stands): they are
    // ZvitInterface.Doc.DocSigner's.
    public partial class DocSigner
    {
        /// <summary>The subsystem the signing of documents runs under when no other is given.</summary>
        public const SubSystems DocSubSys = SubSystems.DOC;

        public static string errorCertNotExistsInCERTIF
        {
            get { return ZvitInterface.Doc.DocSigner.errorCertNotExistsInCERTIF; }
        }

        public static string Directors
        {
            get { return ZvitInterface.Doc.DocSigner.Directors; }
        }

        public static string UnknCertType
        {
            get { return ZvitInterface.Doc.DocSigner.UnknCertType; }
        }

        public static string sot
        {
            get { return ZvitInterface.Doc.DocSigner.sot; }
        }

        public static string pech
        {
            get { return ZvitInterface.Doc.DocSigner.pech; }
        }

        public static string StampCaption
        {
            get { return ZvitInterface.Doc.DocSigner.StampCaption; }
        }

        public static string EmployeeCaption
        {
            get { return ZvitInterface.Doc.DocSigner.EmployeeCaption; }
        }

        public static string DirCaption
        {
            get { return ZvitInterface.Doc.DocSigner.DirCaption; }
        }

        public static string BuhCaption
        {
            get { return ZvitInterface.Doc.DocSigner.BuhCaption; }
        }

        public static string BadPwd
        {
            get { return ZvitInterface.Doc.DocSigner.BadPwd; }
        }
    }
}
