/*
 * Exports partners to DBF or XML files by calling the partner service's Export and writing each
 * returned file body into a folder. The DBF path asks for the folder, the format and whether only
 * the given ids are exported, then writes into a new numbered PARTNER(n) subfolder. The XML path
 * writes straight into the folder chosen in FormExportPath. Both show the service's protocol text
 * when one is returned.
 */
using System;
using System.Windows.Forms;
using ZvitInterface;
using ZvitClientInterface;
using System.IO;
using System.Collections.Generic;
using Common.UI;

namespace EvreTix.Spr.ExportPartner
{
    internal class PartnerExportHelper
    {
        public void ExportToDBF(List<long> lst)
        {
            using (Utl.FormDBFExport dlg = Client.Globals.MainWindow.CreateForm<Utl.FormDBFExport>(true, true))
            {
                if (Client.Globals.MainWindow.SafeShowDialog(dlg) == DialogResult.OK)
                {
                    // Exporting only selected partners with an empty id list is refused before the
                    // service is called.
                    if (dlg.ExportSelected && lst.Count == 0)
                    {
                        MsgBox.Show("Не обрано контрагентів для експорту", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Passes !ExportSelected together with lst; the list is checked for emptiness
                    // only when ExportSelected is set.
                    ZSprExportResult res = ObjHelper.GetPartner.Export(PartnerExpType.DBF,
                        Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU,
                        !dlg.ExportSelected, lst, dlg.UseFoxFormat);
                    if (res != null)
                    {
                        try
                        {
                            string dirName = null;
                            if (!string.IsNullOrEmpty(dlg.Path))
                            {
                                // Picks the first PARTNER(n) that does not exist yet: with
                                // PARTNER(1) and PARTNER(2) present, PARTNER(3) is used. If all
                                // 9999 exist, the loop ends on PARTNER(9999), which is then
                                // written into as it is.
                                for (int i = 1; i < 10000; ++i)
                                {
                                    dirName = Path.Combine(dlg.Path, "PARTNER(" + i.ToString() + ")");

                                    if (!Directory.Exists(dirName.ToString())) break;
                                };
                            }

                            // When dlg.Path is empty dirName stays null and the export is refused
                            // before Directory.CreateDirectory is called.
                            if (string.IsNullOrEmpty(dirName))
                            {
                                MsgBox.Show("Не вказано каталог для експорту", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            if (!Directory.Exists(dirName))
                            {
                                Directory.CreateDirectory(dirName);
                            }

                            SaveExportedItems(res, dirName);
                            if (res.Protocol != null)
                            {
                                FormTextPrm.CallFormTextPrm((int)TextPrm.TextView, "Експортовано в каталог:"
                                    + Environment.NewLine + dirName + Environment.NewLine + res.Protocol, "Результат експорту");
                            }
                            return;

                        }
                        catch (UnauthorizedAccessException)
                        {
                            // Only access-denied errors from folder creation or file writing are
                            // reported here; other exceptions leave the method.
                            MsgBox.Show("Помилка експорту: \r\n" + GalsaRix.FileAccessDenied, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes each returned item into dir under its bare file name, dropping any directory
        /// part; FileMode.Create overwrites an existing file, and an item with a null body leaves
        /// an empty file.
        /// </summary>
        private void SaveExportedItems(ZSprExportResult res, string dir)
        {
            foreach (var item in res.ExportItems)
            {
                using (FileStream fs = new FileStream(Path.Combine(dir, Path.GetFileName(item.FileName)), FileMode.Create, FileAccess.Write))
                {
                    if (item.FileBody != null)
                        fs.Write(item.FileBody, 0, item.FileBody.Length);
                }
            }
        }

        public void ExportToXML(List<long> lst)
        {
            string dirName = string.Empty;
            using (FormExportPath dlg = Client.Globals.MainWindow.CreateForm<FormExportPath>())
            {
                if (Client.Globals.MainWindow.SafeShowDialog(dlg) == DialogResult.OK)
                {
                    // Unlike the DBF path, there is no empty-list check and no subfolder: files go
                    // directly into the chosen folder, possibly replacing files there, and the Fox
                    // format flag is always false.
                    ZSprExportResult res = ObjHelper.GetPartner.Export(PartnerExpType.XML,
                        Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU,
                        !dlg.IsSelectedOnly, lst, false);

                    if (res != null)
                    {
                        try
                        {
                            dirName = dlg.SelectedDirName;
                            SaveExportedItems(res, dirName);

                        }
                        catch (UnauthorizedAccessException)
                        {
                            MsgBox.Show("Помилка експорту: \r\n" + GalsaRix.FileAccessDenied, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // The protocol is shown without the target folder, and only if saving did
                        // not hit an access error.
                        if (res.Protocol != null)
                        {
                            FormTextPrm.CallFormTextPrm((int)TextPrm.TextView, res.Protocol, "Результат експорту");
                        }
                    }
                }
            }
        }
    }
}
