/*
 * Exports monthly personification data to DBF files for every branch that Reps lists under the
 * given card code. ExportToDBF stores the period date, runs a licence check unless the code is a
 * Contribution4 code, and then asks MonthPers for one DataSet per branch. The first branch with
 * rows opens a dialog for the target path and format and creates a new numbered PFUDBF folder.
 * Each DataSet is then written either by TDBFExport, with period columns and a .ext setup, or by
 * the inherited ExportTable. The PerDate field is shared with ReplaceNullValue, so it must be set
 * before any export runs.
 */
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.IO;
using System;
using System.Windows.Forms;
using ZvitOleDb;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using ZvitInterface;
using ZvitInterface.DBF;
using ZvitInterface.Doc;
using Esv1DfFunctions = ZvitInterface.Esv1DfFunctions;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared.Client;
using ZvitInterface.ExeCryptor;
using MELVILIA.Config;

namespace EvreTix.TELDANEX.MothlyPersonification.Export
{
    internal class ExportMonthPers : DBFExportBase
    {

        /// <summary>
        /// Cached IMonthPers from the environment provider, resolved on first use through the
        /// MonthPers property.
        /// </summary>
        private IMonthPers monthPers;
        private IMonthPers MonthPers
        {
            get
            {
                // If the provider returns an object that is not an IMonthPers, the 'as' cast
                // yields null and the lookup is repeated on the next access.
                if (monthPers == null)
                    monthPers = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IMonthPers)) as IMonthPers;
                return monthPers;
            }
        }

        /// <summary>
        /// Not cached: the object is fetched from the environment on every access.
        /// </summary>
        private IReps Reps
        {
            get
            {
                return MELVILIAEnvironment.GetObject<IReps>();
            }
        }

        private readonly Dictionary<int, string> DBFNames = new Dictionary<int, string>();

        /// <summary>
        /// Sets the inherited _CheckReplaceNulls flag. ReplaceNullValue below reads PerDate, which
        /// only ExportToDBF assigns.
        /// </summary>
        public ExportMonthPers()
        {
            _CheckReplaceNulls = true;
        }

        /// <summary>
        /// Returns the export period's year or month for the PERIOD_Y and PERIOD_M properties, and
        /// null for any other property name.
        /// </summary>
        protected override object ReplaceNullValue(string propName)
        {
            if (propName == "PERIOD_Y")
                return PerDate.Year;

            if (propName == "PERIOD_M")
                return PerDate.Month;

            return null;
        }

        private DateTime PerDate;

        /// <summary>
        /// The PerDate parameter hides the field of the same name, so the field has to be assigned
        /// through 'this'.
        /// </summary>
        public void ExportToDBF(long yrlCardCode, string yrlCHARCODE, DateTime PerDate)
        {
            // Must come first: ReplaceNullValue and the PERIOD_M/PERIOD_Y columns added below both
            // read this field.
            this.PerDate = PerDate;
            try
            {
                // An empty name means no folder has been chosen yet. Directory.Exists returns
                // false for it, so the first branch with data opens the dialog, and a run in which
                // no branch has data ends in the "no data" message.
                string fName = string.Empty;
                bool useFoxFormat = false;
                // Each row's CODE value is passed to MonthPers.ExportToDBF as a long to get that
                // branch's data.
                DataTable branches = Reps.GetCardCodesByIdParent(yrlCardCode);

                var checkRes = KeyChkResult.Ok;
                var protect = MELVILIAEnvironment.GetObject<IProtect>();
                // Contribution4 codes skip the licence check and keep checkRes at Ok.
                if (!ContibutionFunc.IsYrlContribution4(yrlCHARCODE))
                {
                    checkRes = protect.CanProcessDocDate(
                        Globals.CurrentFirm,
                        yrlCHARCODE, this.PerDate, 0,
                        ResourceLifeTimeManager.IsNetRealization,
                        SubSystems.Default, Globals.InteropMode == PrgInteropMode.LiteForm);

                    // A year-period-unavailable result still lets the export continue; every other
                    // non-Ok result goes to the error message below.
                    if (checkRes == KeyChkResult.YearPeriodUnavailable)
                        checkRes = KeyChkResult.Ok;
                }

                if (checkRes == KeyChkResult.Ok)
                {
                    StringBuilder msg = new StringBuilder();
                    foreach (DataRow filRow in branches.Rows)
                    {
                        DataSet dsData = MonthPers.ExportToDBF(Convert.ToInt64(filRow["CODE"]));
                        if (dsData.Tables.Count > 0)
                        {
                            // A branch is exported when its first or its last table has rows; a
                            // DataSet with no tables is skipped.
                            if (dsData.Tables[0].Rows.Count > 0 ||
                                dsData.Tables[dsData.Tables.Count - 1].Rows.Count > 0)
                            {
                                // After the folder is created, this is false, so the dialog and
                                // folder creation happen once per run, not once per branch.
                                if (!Directory.Exists(fName))
                                {
                                    using (EvreTix.Utl.FormDBFExport frmExe = new EvreTix.Utl.FormDBFExport())
                                    {
                                        // Cancelling the dialog ends the whole export with no
                                        // summary, even if earlier steps already ran.
                                        if (frmExe.ShowDialog() != DialogResult.OK)
                                            return;
                                        useFoxFormat = frmExe.UseFoxFormat;

                                        fName = Path.Combine(frmExe.Path, "PFUDBF(1)");
                                        // Picks the first free name, e.g. PFUDBF(1) and PFUDBF(2)
                                        // exist, so PFUDBF(3) is used. If all names up to 9999
                                        // exist, the loop ends on PFUDBF(9999).
                                        for (int i = 1; i < 10000; i++)
                                        {
                                            fName = Path.Combine(frmExe.Path, "PFUDBF(" + i.ToString() + ")");
                                            if (!Directory.Exists(fName.ToString()))
                                                break;
                                        }
                                        // The summary message starts with the folder path; file
                                        // names are appended per branch further down.
                                        msg.Append("Експортовано в каталог\n");
                                        msg.Append(fName);


                                        try
                                        {
                                            // Створюємо каталог для експорту в форматі DBF
                                            Directory.CreateDirectory(fName);
                                        }
                                        catch (UnauthorizedAccessException)
                                        {
                                            // The error text names the DBF file that would have
                                            // been written, built from the DataSet namespace
                                            // inside the folder that could not be created.
                                            string shearchName = Path.Combine(fName, dsData.Namespace + ".DBF");
                                            MsgBox.Show(string.Format(DocEdit.SaveFileErrorMsg, shearchName,
                                                                      GalsaRix.FileAccessDenied),
                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                                            return;
                                        }
                                        catch (Exception ex)
                                        {
                                            string shearchName = Path.Combine(fName, dsData.Namespace + ".DBF");

                                            MsgBox.Show(string.Format(DocEdit.SaveFileErrorMsg, shearchName,
                                                                      ex.Message),
                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                                            return;
                                        }
                                    }
                                }

                                // The DataSet namespace is the base file name; several branches
                                // can share it, so collisions are resolved below.
                                string sName = dsData.Namespace;
                                string shFName = Path.Combine(fName, sName + ".DBF");

                                // Up to nine numbered alternatives are tried. If all of them
                                // exist, the last candidate is used anyway.
                                if (File.Exists(shFName))
                                {
                                    for (int i = 1; i < 10; i++)
                                    {
                                        if (ZvitInterface.Esv1DfFunctions.IsYrForm(yrlCHARCODE))
                                        {
                                            // For a namespace such as F_A and i = 1, the name
                                            // becomes F(1)_A; it is rebuilt from the namespace on
                                            // each pass.
                                            int pos = dsData.Namespace.IndexOf("_");
                                            if (pos >= 0)
                                            {
                                                // Встановлюємо нумерацію перед підкресленням
                                                sName = dsData.Namespace.Insert(pos, "(" + i.ToString() + ")");
                                            }
                                            else
                                            {
                                                // Якщо підкреслення немає, то дописуємо в кінці
                                                sName = sName + "(" + i.ToString() + ")";
                                            }
                                        }
                                        else
                                        {
                                            sName += i.ToString();
                                        }

                                        shFName = Path.Combine(fName, sName + ".DBF");
                                        if (!File.Exists(shFName))
                                            break;
                                    }
                                }

                                // TAB1 is looked up by name; both export paths below depend on it.
                                DataTable dt = dsData.Tables["TAB1"];

                                // Contribution4 and year-form codes go through TDBFExport with an
                                // external setup; any other code uses the base class ExportTable.
                                if (ZvitInterface.ContibutionFunc.IsYrlContribution4(yrlCHARCODE) ||
                                    ZvitInterface.Esv1DfFunctions.IsYrForm(yrlCHARCODE))
                                {
                                    // Adds the period columns filled with the same month and year
                                    // in every row, e.g. PerDate 2020-03-15 gives PERIOD_M 3 and
                                    // PERIOD_Y 2020.
                                    dt.Columns.Add("PERIOD_M", typeof(int));
                                    dt.Columns.Add("PERIOD_Y", typeof(int));
                                    foreach (DataRow row in dt.Rows)
                                    {
                                        row["PERIOD_M"] = PerDate.Month;
                                        row["PERIOD_Y"] = PerDate.Year;
                                    }

                                    TDBFExport dbfExport = new TDBFExport(useFoxFormat);

                                    var gConfig = MELVILIAEnvironment.GetObject<IGlobalConfig>();
                                    string sExtName = dsData.Namespace;

                                    // The setup file name is the namespace up to its first
                                    // underscore, e.g. F_A gives F.ext.
                                    if (sExtName.Contains("_"))
                                        sExtName = sExtName.Substring(0, sExtName.IndexOf("_"));

                                    var bExt = gConfig.GetOvlFile(sExtName + ".ext");
                                    // A missing or empty setup stops the whole export at this
                                    // branch, and no summary is shown.
                                    if (bExt == null || !(bExt.Any()))
                                    {
                                        MsgBox.Show("Відсутній файл налаштувань експорту: " + sExtName + ".ext", MessageBoxIcon.Error);
                                        return;
                                    }

                                    // The stream is closed in the finally block whether LoadSetup
                                    // or Execute succeeds or throws.
                                    Stream setupResource = new MemoryStream(bExt);
                                    try
                                    {
                                        dbfExport.LoadSetup(setupResource);
                                        dsData.DataSetName = "DS";
                                        // Year forms pass the collision-free name explicitly so
                                        // the file goes to sName.dbf; the other path gives no file
                                        // name to Execute or Close.
                                        if (ZvitInterface.Esv1DfFunctions.IsYrForm(yrlCHARCODE))
                                        {
                                            dbfExport.Execute(new[] { dsData }, fName, new[] { sName + ".dbf" });
                                            dbfExport.Close(new [] { sName + ".dbf" });
                                        }
                                        else
                                        {
                                            dbfExport.Execute(new[] { dsData }, fName);
                                            dbfExport.Close();
                                        }
                                    }
                                    finally
                                    {
                                        setupResource.Close();
                                    }
                                }
                                else
                                {
                                    // The file name given here is the collision-free name without
                                    // its .DBF extension.
                                    ZSprExportResult d = new ZSprExportResult();
                                    base.ExportTable(fName,
                                        Path.GetFileNameWithoutExtension(shFName),
                                        d, dsData.Tables["TAB1"], msg, false,
                                        useFoxFormat);
                                }
                                // Appends the file name only if the summary does not already
                                // contain it, so the same name is not listed twice.
                                if (!msg.ToString().Contains(Path.GetFileName(shFName)))
                                {
                                    msg.Append("\n  ");
                                    msg.Append(Path.GetFileName(shFName));
                                }
                            }
                        }
                    }


                    // The folder exists only if some branch had data and the folder was created,
                    // so this tells a real export apart from an empty run.
                    if (Directory.Exists(fName))
                        FormTextPrm.CallFormTextPrm(0, msg.ToString(), "Результат експорту");
                    else
                        MsgBox.Show("Відсутні дані для експорту.");
                }
                else
                    MsgBox.Show(checkRes == KeyChkResult.ProductinInvalid ? EvreTix.Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (TargetInvocationException ex)
            {
                // The real error is shown. A missing Visual FoxPro OLE DB provider is a possible
                // cause, so the install hint follows the error text.
                Exception inner = ex.InnerException ?? ex;
                MsgBox.Show(inner.Message + "\n\nМожливо, не встановлено необхідне програмне забезпечення. " +
                    "Запустіть файл VFPOLEDBSetup.msi з каталогу Install встановленої програми", "Увага!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
