using System.Drawing;

namespace PayGUI.Properties
{
    /// <summary>
    /// The texts and pictures of PayGUI that the callers read. The first commit holds none of them: each text is
    /// the plain wording of its name, and each picture is a blank 16 by 16 bitmap, new at each read as a designer's
    /// resource class hands them out.
    /// </summary>
    internal static class Resources
    {
        internal static string AskDelDoc
        {
            get { return "Delete the document?"; }
        }

        internal static string AskDelFilter
        {
            get { return "Delete the filter?"; }
        }

        internal static string AskDelGroup
        {
            get { return "Delete the group?"; }
        }

        internal static string AskDelOper
        {
            get { return "Delete the operation?"; }
        }

        internal static string AskDelPosting
        {
            get { return "Delete the posting?"; }
        }

        internal static string AskDelRecords
        {
            get { return "Delete the selected records?"; }
        }

        internal static string AskDelTmpl
        {
            get { return "Delete the template?"; }
        }

        internal static string AskDelVo
        {
            get { return "Delete the accrual or deduction type?"; }
        }

        internal static string AskSaveBoard
        {
            get { return "Save the changes of the board?"; }
        }

        internal static string AskSaveTools
        {
            get { return "Save the changes?"; }
        }

        internal static string CaptLic
        {
            get { return "Personal account"; }
        }

        internal static string CaptLicPP
        {
            get { return "Personal account, payments"; }
        }

        internal static string CaptLicSS
        {
            get { return "Personal account, sums"; }
        }

        internal static string ErrorCreateFirm
        {
            get { return "The enterprise could not be created"; }
        }

        internal static string ErrorEditOper
        {
            get { return "The operation could not be edited"; }
        }

        internal static string ErrorEmptyField
        {
            get { return "A required field is empty"; }
        }

        internal static string ErrorFormatNumber
        {
            get { return "The number has a wrong format"; }
        }

        internal static string ErrorLoadFile
        {
            get { return "The file could not be loaded:"; }
        }

        internal static string ErrorSetNormHours
        {
            get { return "The norm of hours could not be set"; }
        }

        internal static string ErrorTmplExists
        {
            get { return "The template exists already:"; }
        }

        internal static string FundCharcodeEmpty
        {
            get { return "The fund's code is empty"; }
        }

        internal static string FundCharcodeExist
        {
            get { return "A fund with this code exists already"; }
        }

        internal static string FundNameEmpty
        {
            get { return "The fund's name is empty"; }
        }

        internal static string GraphicNameEmpty
        {
            get { return "The time sheet's name is empty"; }
        }

        internal static string GraphicNameExist
        {
            get { return "A time sheet with this name exists already"; }
        }

        internal static string InfoNotSysPayment
        {
            get { return "Not a system payment"; }
        }

        internal static string MsgCalcVoByDays
        {
            get { return "Calculated by days"; }
        }

        internal static string MsgCalcVoByHours
        {
            get { return "Calculated by hours"; }
        }

        internal static string MsgExistScheme
        {
            get { return "The scheme exists already"; }
        }

        internal static string MsgFindPersonEmpty
        {
            get { return "No person found"; }
        }

        internal static string MsgFindVoEmpty
        {
            get { return "No accrual or deduction type found"; }
        }

        internal static string NameCharge
        {
            get { return "Accruals"; }
        }

        internal static string NameDeducate
        {
            get { return "Deductions"; }
        }

        internal static string NameExplan
        {
            get { return "Explanation"; }
        }

        internal static string NameFund
        {
            get { return "Funds"; }
        }

        internal static string NameLeave
        {
            get { return "Leave"; }
        }

        internal static string NameLic
        {
            get { return "Sick leave"; }
        }

        internal static string NameRepBuh
        {
            get { return "Accounting"; }
        }

        internal static string NameRepDoc
        {
            get { return "Documents"; }
        }

        internal static string NameRepForm
        {
            get { return "Forms"; }
        }

        internal static string NameRepLic
        {
            get { return "Personal accounts"; }
        }

        internal static string SaveOrgDataStr
        {
            get { return "Saving the enterprise's data"; }
        }

        internal static string SchemeName
        {
            get { return "Scheme"; }
        }

        internal static string SocPrivilage
        {
            get { return "Social privilege"; }
        }

        internal static string TmplName
        {
            get { return "Template"; }
        }

        internal static string VoAdd
        {
            get { return "Add"; }
        }

        internal static string VoCalcReturn
        {
            get { return "Calculate the return"; }
        }

        internal static string VoCharcodeExist
        {
            get { return "A type with this code exists already"; }
        }

        internal static string VoDel
        {
            get { return "Delete"; }
        }

        internal static string VoDelHand
        {
            get { return "Delete the hand-entered"; }
        }

        internal static string VoEdit
        {
            get { return "Edit"; }
        }

        internal static string VoRecalcDed
        {
            get { return "Recalculate the deductions"; }
        }

        internal static Bitmap branch
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap branch_delete
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap branch_element
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap check2
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap delete3
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap element_add
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap element_delete
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap element_preferences
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap empty16x16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap folder
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap folder_closed
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap gnome_session_switch
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap resultset_first
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap resultset_last
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap resultset_next
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap resultset_previous
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
