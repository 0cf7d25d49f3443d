/*
 * Shows two stacked areas, one for the newest GetExciseRegLimitSum record and one for the newest
 * GetExciseRegLimitVolume record of the current firm. RefreshData fills them by querying
 * IDFDocsV2, then shows in each panel either a with-data child control or a no-data child control.
 * Child controls are created on first need, kept, and afterwards only refreshed and shown or
 * hidden. Their Resize events feed ResizeControls, which sizes the panels and this control to fit.
 * Their click events either open the stored document through UCGovQry or create a new document
 * from a form char code.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitClientInterface.Client;
using ZvitDocFlowInterface.Rst.V2;
using EvreTix.Doc;
using ZvitInterface;

namespace EvreTix.Excise.Spoiler
{
    public partial class UCExciseSpoiler : UserControl
    {
        /// <summary>
        /// These flags record which child each panel shows, and ResizeControls reads them, so they
        /// must be set before any child is added.
        /// </summary>
        private bool _isTopWithData;
        private bool _isBottomWithData;
        /// <summary>
        /// Codes and dates keep their earlier values when a query returns no rows, because the ref
        /// parameters are only assigned when a row exists; the open handlers read these codes
        /// later.
        /// </summary>
        private long _codeLastFj1405501;
        private decimal? _summaLastFj1405501;
        private DateTime? _dataLastFj1405501;
        private long _codeLastFj1405301;
        private DateTime? _dataLastFj1405301;
        /// <summary>
        /// Replaced only when the bottom query finds a record, so after an empty result it still
        /// holds the earlier table.
        /// </summary>
        private DataTable _dataTableVolumeDetail;

        /// <summary>
        /// Built on demand and never removed, so each panel can hold both of its children, with at
        /// most one of them visible after RefreshData.
        /// </summary>
        private UCTopWithData _ucTopWithData;
        private UCTopNoData _ucTopNoData;
        private UCBottomWithData _ucBottomWithData;
        private UCBottomNoData _ucBottomNoData;

        #region Контструктор
        public UCExciseSpoiler()
        {
            InitializeComponent();
        }
        #endregion Контструктор

        #region Public method
        /// <summary>
        /// Both queries run first, so the data the child controls receive is already current when
        /// they are created or refreshed.
        /// </summary>
        public void RefreshData()
        {
            //код документа верхней панели
            //сумма документа верхней панели
            //дата документа верхней панели
            _isTopWithData = GetExciseRegLimitSum(ref _codeLastFj1405501, ref _summaLastFj1405501, ref _dataLastFj1405501);

            //код документа нижней панели
            //дата документа нижней панели
            _isBottomWithData = GetExciseRegLimitVolume(ref _codeLastFj1405301, ref _dataLastFj1405301);
            // The detail query needs the card code from the volume query, so it runs only after
            // that query has found a row.
            if (_isBottomWithData)
            {
                _dataTableVolumeDetail = GetExciseRegLimitVolumeDetail(_codeLastFj1405301);
            }

            if (_isTopWithData)
            {
                // On the first call the child is created, its events are wired once and it is
                // docked into the panel's ClientArea; later calls only push new values, which
                // avoids adding handlers twice.
                if (_ucTopWithData == null)
                {
                    _ucTopWithData = new UCTopWithData(_dataLastFj1405501, _summaLastFj1405501);
                    _ucTopWithData.Resize += ResizeControls;
                    _ucTopWithData.OpenLastFJ1402601 += OpenLastFj1405501;
                    panelTop.ClientArea.Controls.Add(_ucTopWithData);
                    _ucTopWithData.Dock = DockStyle.Fill;
                }
                else
                {
                    _ucTopWithData.RefreshData(_dataLastFj1405501, _summaLastFj1405501);
                }
            }

            if (!_isTopWithData)
            {
                if (_ucTopNoData == null)
                {
                    _ucTopNoData = new UCTopNoData();
                    _ucTopNoData.Resize += ResizeControls;
                    _ucTopNoData.CreateFJ1302601 += CreateFJ1305501;
                    panelTop.ClientArea.Controls.Add(_ucTopNoData);
                    _ucTopNoData.Dock = DockStyle.Fill;
                }
                else
                {
                    _ucTopNoData.RefreshData();
                }
            }

            // A child created for an earlier state may still sit in the panel, so both children of
            // each panel get their Visible value set here.
            if (_ucTopWithData != null)
            {
                _ucTopWithData.Visible = _isTopWithData;
            }

            if (_ucTopNoData != null)
            {
                _ucTopNoData.Visible = !_isTopWithData;
            }


            if (_isBottomWithData)
            {
                if (_ucBottomWithData == null)
                {
                    _ucBottomWithData = new UCBottomWithData(_dataLastFj1405301, _dataTableVolumeDetail);
                    _ucBottomWithData.Resize += ResizeControls;
                    _ucBottomWithData.OpenLastFj1402701 += OpenLastFj1405301;
                    panelBottom.ClientArea.Controls.Add(_ucBottomWithData);
                    _ucBottomWithData.Dock = DockStyle.Fill;
                }
                else
                {
                    _ucBottomWithData.RefreshData(_dataLastFj1405301, _dataTableVolumeDetail);
                }
            }

            if (!_isBottomWithData)
            {
                if (_ucBottomNoData == null)
                {
                    _ucBottomNoData = new UCBottomNoData();
                    _ucBottomNoData.Resize += ResizeControls;
                    _ucBottomNoData.CreateFj1302701 += CreateFj1305301;
                    panelBottom.ClientArea.Controls.Add(_ucBottomNoData);
                    _ucBottomNoData.Dock = DockStyle.Fill;
                }
                else
                {
                    _ucBottomNoData.RefreshData();
                }
            }

            if (_ucBottomWithData != null)
            {
                _ucBottomWithData.Visible = _isBottomWithData;
            }

            if (_ucBottomNoData != null)
            {
                _ucBottomNoData.Visible = !_isBottomWithData;
            }
        }
        #endregion Public method

        #region Private event
        /// <summary>
        /// Each panel takes the height of the child that its flag says is showing; a hidden child's
        /// height is ignored.
        /// </summary>
        private void ResizeControls(object sender, EventArgs e)
        {
            if (_isTopWithData && _ucTopWithData != null && panelTop.Height != _ucTopWithData.Height)
            {
                panelTop.Height = _ucTopWithData.Height;
            }

            if (!_isTopWithData && _ucTopNoData != null && panelTop.Height != _ucTopNoData.Height)
            {
                panelTop.Height = _ucTopNoData.Height;
            }

            if (_isBottomWithData && _ucBottomWithData != null && panelBottom.Height != _ucBottomWithData.Height)
            {
                panelBottom.Height = _ucBottomWithData.Height;
            }

            if (!_isBottomWithData && _ucBottomNoData != null && panelBottom.Height != _ucBottomNoData.Height)
            {
                panelBottom.Height = _ucBottomNoData.Height;
            }

            // The control's own height becomes the sum of the panels, e.g. 110 + 121 = 231 with
            // the designer sizes.
            Height = panelTop.Height + panelBottom.Height;
        }

        /// <summary>
        /// Uses the code stored by the last RefreshData that found a row, not a fresh query.
        /// </summary>
        private void OpenLastFj1405501(object sender, EventArgs e)
        {
            UCGovQry.OpenGovQryDocument(
                _codeLastFj1405501,
                GovQryType.Gow
            );
        }

        private void OpenLastFj1405301(object sender, EventArgs e)
        {
            UCGovQry.OpenGovQryDocument(
                _codeLastFj1405301,
                GovQryType.Gow
            );
        }

        private void CreateFJ1305501(object sender, EventArgs e)
        {
            // The prefix is "J" when Globals.IsCurrFirmJur is true and "F" otherwise, so the char
            // code becomes "J1305501" or "F1305501".
            string charCode = (Globals.IsCurrFirmJur ? "J" : "F") + "1305501";
            CreateGowDoc(charCode);
        }

        private void CreateFj1305301(object sender, EventArgs e)
        {
            string charCode = (Globals.IsCurrFirmJur ? "J" : "F") + "1305301";
            CreateGowDoc(charCode);
        }
        #endregion Private event

        #region Private method
        /// <summary>
        /// Looks up the form by char code and takes the CODE of the first match; when no form
        /// matches, nothing is created. The document date is the first day of the current month.
        /// </summary>
        private static void CreateGowDoc(string charCode)
        {
            var forms = ObjHelper.GetReps.GetFormByCHARCODE(charCode);
            if (forms.Rows.Count > 0)
            {
                long code = (long)forms[0].CODE;
                UCGovQry.CreateInfoDocStatic(
                    new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1),
                    null,
                    DateTime.MaxValue,
                    0,
                    GovQryType.Gow,
                    code
                );
            }
        }

        /// <summary>
        /// Returns true only when the query returns at least one row, and reads only the first of
        /// them; a DBNull in A1 or N4 becomes null.
        /// </summary>
        private bool GetExciseRegLimitSum(ref long code, ref decimal? summa, ref DateTime? data)
        {
            var returnValue = false;
            var dt = MELVILIAEnvironment.GetObject<IDFDocsV2>().GetExciseRegLimitSum(Globals.CurrentFirmResolved);
            if (dt.Rows.Count > 0)
            {
                returnValue = true;
                code = Convert.ToInt64(dt.Rows[0]["CARDCODE"]);
                summa = dt.Rows[0]["A1"] == DBNull.Value ? null : (decimal?)Convert.ToDecimal(dt.Rows[0]["A1"]);
                // The value is turned into text in the current culture and its first ten
                // characters are parsed back, which drops the time of day where the culture writes
                // a ten-character date first.
                data = dt.Rows[0]["N4"] == DBNull.Value ? null : (DateTime?)Convert.ToDateTime(Convert.ToDateTime(dt.Rows[0]["N4"]).ToString().Substring(0, 10));
            }
            return returnValue;
        }

        /// <summary>
        /// Works like GetExciseRegLimitSum, but reads only the code and date.
        /// </summary>
        private bool GetExciseRegLimitVolume(ref long code, ref DateTime? data)
        {
            var returnValue = false;
            var dt = MELVILIAEnvironment.GetObject<IDFDocsV2>().GetExciseRegLimitVolume(Globals.CurrentFirmResolved);
            if (dt.Rows.Count > 0)
            {
                returnValue = true;
                code = Convert.ToInt64(dt.Rows[0]["CARDCODE"]);
                data = dt.Rows[0]["N4"] == DBNull.Value ? null : (DateTime?)Convert.ToDateTime(Convert.ToDateTime(dt.Rows[0]["N4"]).ToString().Substring(0, 10));
            }
            return returnValue;
        }

        /// <summary>
        /// The cardcode must come from a successful GetExciseRegLimitVolume, which is why
        /// RefreshData checks the bottom flag first.
        /// </summary>
        private DataTable GetExciseRegLimitVolumeDetail(long cardcode)
        {
            return MELVILIAEnvironment.GetObject<IDFDocsV2>().GetExciseRegLimitVolumeDetail(cardcode);
        }
        #endregion Private method
    }
}
