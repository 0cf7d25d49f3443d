/*
 * Part of the register document class that covers importing an XML file, releasing the object's
 * resources, and checking the register before it is saved or sent. CheckError first adds rows for
 * empty header fields to a shared message table, then passes the table to the service-side check,
 * which can be re-run at the user's request until the error counts stop changing. In modern view,
 * CheckOnlyError and CheckError turn the table's rows into ErorrInfoImpl entries: FillErrorTabs
 * puts them on the properties viewer, and CheckError saves them against the document's CARDCODE. A
 * status-name lookup and a cached flag for linked organisations are also here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared.Client;
using ZvitShared.Resource;


namespace EvreTix.Nakl
{
    public partial class DocNaklRst : IDisposable
    {
        #region Печать реестра

        /// <summary>
        /// Lets the user pick an XML file and sends its raw bytes, with the current period, firm,
        /// register type, user and portion, to the service import. It then reloads the data set.
        /// Only XmlException is caught and shown as a malformed-structure message; any other
        /// exception propagates after the finally block hides the wait indicator.
        /// </summary>
        internal void ImportISPRO()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Файл XML(*.xml)|*.xml";

            // The flag stays false when the dialog is cancelled or closed, so the method then does
            // nothing.
            bool fileIsOpen = false;

            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                fileIsOpen = true;
            }

            if (fileIsOpen == true)
            {
                // Declared outside the try so the finally block can pass it to HideWait even when
                // a later step throws.
                object msg = null;
                try
                {

                    // The wait control is refreshed right away so it paints before the blocking
                    // file read and service call.
                    msg = Globals.MainWindow.ShowWait(ZvitShared.Resource.NaklResource.ImpWait);

                    (msg as UserControl).Refresh();

                    // The whole file is read into memory and parsed by the service, not here,
                    // which is why an XmlException can come out of the import call.
                    byte[] arrData = System.IO.File.ReadAllBytes(openFileDialog.FileName);

                    NaklIntf.DocNNImpISPROP(arrData, FPerDate, FPerType, Globals.CurrentFirm, Globals.CurrentFirmEDRPOU,
                                            (long)FRstType, Globals.IsCurrFirmJur, Globals.UserID, CurPortion);


                    // Reloads the data set so the imported rows appear.
                    RefreshDS(false);
                }
                catch (XmlException)
                {
                    MsgBox.Show(NaklResource.WrongXmlStruct, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Globals.MainWindow.HideWait(msg);
                }
            }
        }

        #endregion Печать реестра

        #region Реализация IDisposable

        /// <summary>
        /// Освобождает ресурсы, занятые объектом
        /// </summary>
        public void Dispose()
        {
            // The shared resource is released only when this instance is not in the blocked state.
            if (!_IsBlocked)
            {
                ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(_ResourceID);
            }

            _RstParam = null;

            // The data set is disposed only when present, then the reference is cleared so a
            // second Dispose call skips it.
            if (FDS != null)
            {
                FDS.Dispose();
            }

            FDS = null;

            config = null;

        }

        #endregion Реализация IDisposable

        #region Проверка

        /// <summary>
        /// Runs the check in errors-only mode, so CheckError shows no re-check prompt. In modern
        /// view it then syncs the properties viewer: it fills the error list when there are
        /// messages, clears it when there are none, and always refreshes the error tab when a
        /// viewer exists. It returns the check's result.
        /// </summary>
        internal bool CheckOnlyError()
        {
            // Message table shared by the local header checks and the service check, one row per
            // message with text, line, tab, column name and message type.
            DataTable dt = new DataTable();
            dt.Columns.Add("TXT", typeof(string));
            dt.Columns.Add("LINE", typeof(int));
            dt.Columns.Add("TAB", typeof(int));  //0 - общая вкладка, 1-3 - 1,2,3 Таблица части
            dt.Columns.Add("COLNAME", typeof(string));
            dt.Columns.Add("MSGTYPE", typeof(int));

            int warningCnt;

            bool ret = CheckError(ref dt, true, out warningCnt);

            if (Globals.ModernView)
            {
                if (dt.Rows.Count > 0)
                {
                    FillErrorTabs(dt);
                }
                else
                {
                    if (_PropsTabViewer != null && _PropsTabViewer.DocData != null &&
                         _PropsTabViewer.DocData.ErrorInfo != null)
                    {
                        _PropsTabViewer.DocData.ErrorInfo = null;
                    }
                }

                if (_PropsTabViewer != null)
                {
                    _PropsTabViewer.RefreshErrorTab();
                }
            }

            return ret;
        }


        /// <summary>
        /// Replaces the viewer's error list with one entry per table row. It does nothing when the
        /// table is empty, so an existing list is left as is in that case.
        /// </summary>
        internal void FillErrorTabs(DataTable dt)
        {
            if (_PropsTabViewer != null && _PropsTabViewer.DocData != null && dt.Rows.Count > 0)
            {
                if(_PropsTabViewer.DocData.ErrorInfo != null)
                    _PropsTabViewer.DocData.ErrorInfo.Clear();

                foreach (DataRow row in dt.Rows)
                {
                    // A missing or non-numeric LINE leaves the entry without a line number instead
                    // of defaulting it to 0.
                    int? eLine = null;
                    int l = 0;
                    if (row["LINE"] != System.DBNull.Value && row["LINE"] != null && Int32.TryParse(row["LINE"].ToString(), out l))
                    {
                        eLine = l;
                    }

                    // A missing or non-numeric MSGTYPE defaults to Error. Any integer that parses
                    // is cast to ErrorInfoKind without a range check.
                    ErrorInfoKind eType = ErrorInfoKind.Error;
                    int t;
                    if (row["MSGTYPE"] != System.DBNull.Value && row["MSGTYPE"] != null && Int32.TryParse(row["MSGTYPE"].ToString(), out t))
                    {
                        eType = (ErrorInfoKind)t;
                    }
              
                    ErorrInfoImpl ed = new ErorrInfoImpl(
                                        eType,
                                        row["COLNAME"].ToString(),
                                        row["TXT"].ToString(),
                                         eLine
                        );

                    // The list is created lazily on the first row, because the earlier Clear only
                    // runs when a list already exists.
                    if (_PropsTabViewer.DocData.ErrorInfo == null)
                    {
                        _PropsTabViewer.DocData.ErrorInfo = new DocErrorInfoList();
                    }

                    _PropsTabViewer.DocData.ErrorInfo.Add(ed);
                }
            }
        }

        /// <summary>
        /// Does nothing and returns false when the main table has no row. Otherwise it validates
        /// header fields of the first main row, adds messages to dt, and then calls the service
        /// check with duplicate A1 lists. Unless checkErrOnly is set, it can offer repeated
        /// re-checks. It records that the document has been checked. The result comes from the last
        /// service call.
        /// </summary>
        internal bool CheckError(ref DataTable dt, bool checkErrOnly, out int warningCnt)
        {
            bool res = false;
            warningCnt = 0;

            if (FDS.FJ1201501_MAIN.Rows.Count > 0)
            {
                // The document key comes from CARDCODE of the first main row and is used for the
                // duplicate lookups, the service check and saving the errors.
                Int64 uid = Convert.ToInt64(FDS.FJ1201501_MAIN.Rows[0]["CARDCODE"]);

                // Register types below 9 require number, start, end and storage fields. Other
                // types instead require the manager's tax number and name, which are system
                // fields, hence the hint to refresh them.
                if ((int)RstType < 0x9) 
                {
                    if (FDS.FJ1201501_MAIN[0].IsNUMDOCNull() || string.IsNullOrEmpty(FDS.FJ1201501_MAIN[0].NUMDOC))
                    {
                        DataRow newRow = dt.NewRow();
                        newRow["TXT"] = "Не заповнено поле \"№\" в Реєстрі";
                        newRow["TAB"] = 0;
                        newRow["LINE"] = 0;
                        newRow["COLNAME"] = string.Empty;
                        newRow["MSGTYPE"] = 1;
                        dt.Rows.Add(newRow);
                    }
                    if (FDS.FJ1201501_MAIN[0].IsN1Null())
                    {
                        DataRow newRow = dt.NewRow();
                        newRow["TXT"] = "Не заповнено поле \"Розпочато\" в Реєстрі";
                        newRow["TAB"] = 0;
                        newRow["LINE"] = 0;
                        newRow["COLNAME"] = string.Empty;
                        newRow["MSGTYPE"] = 1;
                        dt.Rows.Add(newRow);
                    }
                    if (FDS.FJ1201501_MAIN[0].IsN2Null())
                    {
                        DataRow newRow = dt.NewRow();
                        newRow["TXT"] = "Не заповнено поле \"Закінчено\" в Реєстрі";
                        newRow["TAB"] = 0;
                        newRow["LINE"] = 0;
                        newRow["COLNAME"] = string.Empty;
                        newRow["MSGTYPE"] = 1;
                        dt.Rows.Add(newRow);
                    }
                    if (FDS.FJ1201501_MAIN[0].IsN3Null() || string.IsNullOrEmpty(FDS.FJ1201501_MAIN[0].N3))
                    {
                        DataRow newRow = dt.NewRow();
                        newRow["TXT"] = "Не заповнено поле \"Зберігати\" в Реєстрі";
                        newRow["TAB"] = 0;
                        newRow["LINE"] = 0;
                        newRow["COLNAME"] = string.Empty;
                        newRow["MSGTYPE"] = 1;
                        dt.Rows.Add(newRow);
                    }

                }
                else
                {
                    if (FDS.FJ1201501_MAIN[0].IsFIRM_RUKINNNull() || string.IsNullOrEmpty(FDS.FJ1201501_MAIN[0].FIRM_RUKINN))
                    {
                        DataRow newRow = dt.NewRow();
                        newRow["TXT"] = "Не заповнено поле \"ІПН керівника\" в Реєстрі, оновіть системні поля";
                        newRow["TAB"] = 0;
                        newRow["LINE"] = 0;
                        newRow["COLNAME"] = string.Empty;
                        newRow["MSGTYPE"] = 1;
                        dt.Rows.Add(newRow);
                    }

                    // The manager's name is read from FIRM_RUK for types 24 and above and from RUK
                    // below that. Either way an empty value adds the same message.
                    bool yesRev = true;
                    if ((int)RstType >= 24)
                    {
                        if (FDS.FJ1201501_MAIN[0].IsFIRM_RUKNull() || string.IsNullOrEmpty(FDS.FJ1201501_MAIN[0].FIRM_RUK))
                        {
                            yesRev = false;
                        }
                    }
                    else
                    {
                        if (FDS.FJ1201501_MAIN[0].IsRUKNull() || string.IsNullOrEmpty(FDS.FJ1201501_MAIN[0].RUK))
                        {
                            yesRev = false;
                        }
                    }

                    if (!yesRev)
                    {
                        DataRow newRow = dt.NewRow();
                        newRow["TXT"] = "Не заповнено поле \"Ініціали та прізвище керівника\" в Реєстрі, оновіть системні поля";
                        newRow["TAB"] = 0;
                        newRow["LINE"] = 0;
                        newRow["COLNAME"] = string.Empty;
                        newRow["MSGTYPE"] = 1;
                        dt.Rows.Add(newRow);
                    }

                    // For a firm that is not a legal entity and a type below 24, FIZ must also be
                    // filled. It adds a message with the same text as the manager-name check, so
                    // both can appear together.
                    if (!Globals.IsCurrFirmJur && (int)RstType < 24)
                    {
                        if (FDS.FJ1201501_MAIN[0].IsFIZNull() || string.IsNullOrEmpty(FDS.FJ1201501_MAIN[0].FIZ))
                        {
                            DataRow newRow = dt.NewRow();
                            newRow["TXT"] = "Не заповнено поле \"Ініціали та прізвище керівника\" в Реєстрі, оновіть системні поля";
                            newRow["TAB"] = 0;
                            newRow["LINE"] = 0;
                            newRow["COLNAME"] = string.Empty;
                            newRow["MSGTYPE"] = 1;
                            dt.Rows.Add(newRow);
                        }
                    }
                }


                // The previous counts start at 0, so the re-check prompt is offered only when the
                // first pass reports at least one error or non-error count.
                int oldErrCnt = 0;
                int oldNoerrCnt = 0;
                int errCnt = 0;
                int noerrCnt = 0;
                int warCnt = 0;


                // Duplicate A1 values are fetched once, in both modes of the flag, and reused for
                // every pass of the loop below.
                List<string> dupA1s = NaklIntf.GetDuplicateA1s(uid, false);
                List<string> dupA1sNoerr = NaklIntf.GetDuplicateA1s(uid, true);

                (res, dt, errCnt, noerrCnt) = NaklIntf.CheckError(uid, checkErrOnly, dupA1s, dupA1sNoerr,
                                                                  ref dt, ref errCnt, ref noerrCnt, ref warCnt);

                // warCnt is passed by ref; each re-run resets it first, so warningCnt holds the
                // count from the latest pass only.
                warningCnt += warCnt;

                if (!checkErrOnly)
                {
                    // The loop repeats while the user keeps answering Yes and the counts differ
                    // from the previous pass. For example, counts of 3 then 3 stop the loop
                    // without asking again.
                    while ((oldErrCnt != errCnt || oldNoerrCnt != noerrCnt) &&
                         MsgBox.Show(NaklResource.CheckDoc, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        oldErrCnt = errCnt;
                        oldNoerrCnt = noerrCnt;
                        warCnt = 0;

                        (res, dt, errCnt, noerrCnt) = NaklIntf.CheckError(uid, false, dupA1s, dupA1sNoerr,
                                                                          ref dt, ref errCnt, ref noerrCnt, ref warCnt);

                        warningCnt = warCnt;
                    }
                }

                // запишемо results
                if (Globals.ModernView)
                {
                    // The error list is rebuilt from the whole table, including header messages,
                    // and saved through the reports interface under the document key. Unlike
                    // FillErrorTabs, LINE is converted directly, not parsed.
                    DocErrorInfoList eis = new DocErrorInfoList();
                    foreach (DataRow row in dt.Rows)
                    {
                        ErrorInfoKind eType = ErrorInfoKind.Error;
                        int t;
                        if (row["MSGTYPE"] != System.DBNull.Value && row["MSGTYPE"] != null && Int32.TryParse(row["MSGTYPE"].ToString(), out t))
                        {
                            eType = (ErrorInfoKind)t;
                        }

                        eis.Add(new ErorrInfoImpl(
                            eType,
                            row["COLNAME"].ToString(),
                            row["TXT"].ToString(),
                               System.Convert.ToInt32(row["LINE"])
                            )
                            );
                    }

                    RepsIntf.SaveDocErrorInfo(uid, eis);
                }

                // Cleared only when a main row exists, so an empty document stays marked as not
                // checked.
                _IsntChecked = false;
            }

            return res;
        }

        #endregion Проверка

        #region Вспомогательные методы

        /// <summary>
        /// Maps a status to its Ukrainian display name. Any status not listed returns an empty
        /// string.
        /// </summary>
        public string GetStatusName(DocStatus docStatus)
        {
            switch (docStatus)
            {
                case DocStatus.Draft:
                    return "Чернетка";
                case DocStatus.Checked:
                    return "Перевірено";
                case DocStatus.Folse:
                    return "Помилковий";
                case DocStatus.Imported:
                    return "Імпортований";
                case DocStatus.Copy:
                    return "Копія";
                case DocStatus.Sent:
                    return "Відісланий";
                default:
                    return "";
            }
        }

        #endregion

        #region CONSFROMABLINKS

        /// <summary>
        /// Is true when the linked-organisation list for the current firm has at least one entry.
        /// The value is fetched on the first read and cached in the nullable field for the life of
        /// the instance, so later changes to the links are not seen.
        /// </summary>
        internal bool CONSFROMABLINKS
        {
            get
            {
                if (_CONSFROMABLINKS == null)
                {
                    var orgDs =
                           ZvitInterface.ObjHelper.GetOrg.GetLinksOrgList(ZvitClientInterface.Client.Globals.CurrentFirm);

                    _CONSFROMABLINKS = (orgDs.OrgShortList.Count > 0);
                }

                return _CONSFROMABLINKS.Value;
            }
        }

        #endregion CONSFROMABLINKS
    }
}
