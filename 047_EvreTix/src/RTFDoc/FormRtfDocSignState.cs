/*
 * Lets the user edit two signing queues, one for the sender side and one for the receiver side, in
 * a dialog that is closed with OK or Cancel. Each side gets a pair of grids: the left grid lists
 * the queued signers and the right grid lists the signer types that can still be added. Buttons
 * move rows between the two grids of whichever side the combo box shows. On OK, the closing
 * handler checks the sender queue's ДРФО codes and can keep the dialog open. The static Edit
 * method runs the dialog and hands back both queues and the map flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using ZvitInterface;

using ZvitClientInterface;

using EvreTix.Adm;

using Common.UI;
using System.Text.RegularExpressions;

namespace EvreTix.RTFDoc
{
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Стили именования", Justification = "<Ожидание>")]
    [System.ComponentModel.ToolboxItem(false), System.ComponentModel.DesignTimeVisible(false)]
    public partial class FormRtfDocSignState : FormZBase
    {
        /// <summary>
        /// Set by SwitchView to the array that was passed in for the side now shown. It holds the
        /// input as given, not the user's edits, which live only in the grids.
        /// </summary>
        SignInfo[] _currentSignQueue;

        /// <summary>
        /// Left (queued) and right (available) grids of the side now shown. Every button handler
        /// works on these two. They stay null until the constructor's SelectedIndex assignment runs
        /// SwitchView.
        /// </summary>
        UCRtfDocGridSign _currentUcIn;
        UCRtfDocGridSign _currentUcOut;
        
        /// <summary>
        /// Groups what belongs to one side: its two grids and the input array they were built from.
        /// </summary>
        class RtfSignersBundle
        {
            public UCRtfDocGridSign InView { get; set; }
            public UCRtfDocGridSign OutView { get; set; }
            public SignInfo[] signers { get; set; }
        }

        /// <summary>
        /// Holds exactly one entry per side after the constructor. Dictionary.Add throws on a
        /// second FillSignerBundle call for the same side.
        /// </summary>
        Dictionary<RTFDocumentSignersSide, RtfSignersBundle> _signerBundles = new Dictionary<RTFDocumentSignersSide, RtfSignersBundle>();

        /// <summary>
        /// Either array may be null; FillSignerBundle treats null as an empty queue.
        /// </summary>
        public FormRtfDocSignState(SignInfo[] inSignState, SignInfo[] inSignStateReciever)
        {
            this.InitializeComponent();


            if (Client.Globals.InteropMode != PrgInteropMode.Web)
            {
                CustomControls.SetButtonsStyle(ubtnCancel);
            }
            
            this.FormClosing += new FormClosingEventHandler(FormRtfDocSignState_FormClosing);

            // Both bundles must exist before SelectedIndex is set below. SwitchView only walks the
            // dictionary, so with no bundles the current-grid fields would stay null.
            FillSignerBundle(RTFDocumentSignersSide.Sender, inSignState);
            FillSignerBundle(RTFDocumentSignersSide.Reciever, inSignStateReciever);

            // Changing the index from -1 to 0 raises SelectedIndexChanged. That runs SwitchView
            // for side 0, which shows its grids and hides the other side's.
            cbSignType.SelectedIndex = 0;
        }

        /// <summary>
        /// Only an OK close is checked; Cancel (the Cancel button's DialogResult) and other closes
        /// pass through. Setting e.Cancel keeps the dialog open so the user can correct the queue.
        /// </summary>
        private void FormRtfDocSignState_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
            {
                return;
            }
            
            foreach (var bundle in _signerBundles)
            {
                // Only the sender queue is validated. Receiver entries are never checked here.
                if (bundle.Key == RTFDocumentSignersSide.Reciever)
                {
                    continue;
                }
                
                SignInfo[] signinfo = bundle.Value.InView.GetQueueSign();
            
                // Groups each queued signer type with the first ДРФО value of every entry of that
                // type. The duplicate check below uses these groups.
                Dictionary<DocSignState, List<string>> signatures = new Dictionary<DocSignState, List<string>>();

                foreach (SignInfo si in signinfo)
                {
                    // These two types are left out of both the format check and the duplicate
                    // check.
                    if (si.SignState == DocSignState.ssLorvotoAccount || si.SignState == DocSignState.ssEgovTrustedAccount)
                        continue;

                    if (!signatures.TryGetValue(si.SignState, out List<string> items))
                    {
                        items = new List<string>();
                        signatures.Add(si.SignState, items);
                    }

                    // An entry with no Signers adds an empty string, which the duplicate check
                    // below treats as a missing code.
                    string itemvalue = string.Empty;
                    
                    if (si.Signers != null && si.Signers.Length > 0)
                    {
                        itemvalue = si.Signers[0];
                        // The first signer must match one of four patterns; the comments inside
                        // list the formats. The first failing entry shows the error and stops all
                        // checking for this close.
                        if (
                            !Regex.IsMatch(itemvalue, @"^[0-9]{10}$")
                            && !Regex.IsMatch(itemvalue, @"^[а-яА-ЯІіЇїЄє]{3}[0-9]{6}$")
                            && !Regex.IsMatch(itemvalue, @"^[а-яА-яІіЇїЄє]{2}[0-9]{6}$")
                            && !Regex.IsMatch(itemvalue, @"^F[а-яА-ЯІіЇїЄєa-zA-Z0-9]{9}$"))
                        {
                            // -- N N X X X X X X
                            // -- паспорт: одна серия, шесть номер

                            // -- X X X X X X X X X X
                            // -- десяти-разрядний номер

                            // -- N N N X X X X X X
                            // -- три буквы шесть цифр по серии и номеру страхового свидетельства

                            // -- F N N N N N N N N N
                            // -- F - латинская (константа)  N - любой набор букв/цифр

                            
                            MsgBox.Show(this,
                                $"Неправильний формат ДРФО.\nДопустимий формат :\n" 
                                + $"- NNXXXXXX - серія та номер паспорта;\n" 
                                + $"-  ХХХХХХХХХХ - десяти-розрядний номер;\n" 
                                + $"- NNNХХХХХХ - три літери, шість цифр згідно серії та номеру свідоцтва про загальнообов'язкове державне соціальне страхування;\n" 
                                + $"- FNNNNNNNNN - де F- латинська літера(константа), а NNNNNNNNN - довільний набір латинських та українських літер, а також цифр.", 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Error);
                                  
                            e.Cancel = true;
                            return;
                        }
                    }
                    
                    // Reached only when the value matched a pattern or was empty.
                    items.Add(itemvalue);
                }

                foreach (var pair in signatures)
                {
                    // A type queued only once is never checked, even if its code is empty. A
                    // missing code only matters when the same type appears two or more times.
                    if (pair.Value.Count > 1)
                    {
                        // After Sort, any empty string comes first and equal codes end up next to
                        // each other. That is why one look at index 0 and one pass over neighbours
                        // are enough. For example, codes "2222222222", "", "2222222222" sort to
                        // "", "2222222222", "2222222222", so both tests fire.
                        pair.Value.Sort();
                        bool alert = false;
                        if (string.IsNullOrEmpty(pair.Value[0]))
                        {
                            alert = true;
                        }
                        for (int i = 1; i < pair.Value.Count; i++)
                        {
                            // The comparison ignores case, so codes that differ only in letter
                            // case count as the same code.
                            if (string.Compare(pair.Value[i], pair.Value[i - 1], true) == 0)
                            {
                                alert = true;
                                break;
                            }
                        }
                        // The loop does not stop after an alert. Each failing type shows its own
                        // message before the close is cancelled.
                        if (alert)
                        {
                            var signstates = EnumLocalization.ToDictonary(typeof(DocSignState));
                            MsgBox.Show(this,
                                $"Для типу підпису «{signstates[pair.Key]}» для кожного підписанта має бути вказано код ДРФО",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the queue back from the side's left grid, so it reflects the user's moves and
        /// reordering. The dictionary indexer throws for a side that was never filled.
        /// </summary>
        public SignInfo[] GetSignersForType(RTFDocumentSignersSide type)
        {
            return _signerBundles[type].InView.GetQueueSign();
        }

        /// <summary>
        /// Builds both grids for one side. Both are added to the shared panels, and SwitchView
        /// later decides which side's pair is visible.
        /// </summary>
        void FillSignerBundle(RTFDocumentSignersSide type, SignInfo[] signers)
        {
            var bundle = new RtfSignersBundle();

            if (signers == null)
            {
                // Swapping null for an empty array lets both table builders iterate without null
                // checks.
                signers = new SignInfo[0] {};
            }

            bundle.signers = signers;
            var signState = EnumLocalization.ToDictonary(typeof(DocSignState));

            // With false, the table lists the queued signers, which form the left grid.
            DataTable dt = this.CreateAndFillDataTable(signState, false, signers);
            bundle.InView = new UCRtfDocGridSign(dt, false, type) { Dock = DockStyle.Fill };
            upnOn.ClientArea.Controls.Add(bundle.InView);

            // With true, the table lists the types that are still available, which form the right
            // grid.
            DataTable dt1 = this.CreateAndFillDataTable(signState, true, signers);
            bundle.OutView = new UCRtfDocGridSign(dt1, true, type) { Dock = DockStyle.Fill };
            upnOff.ClientArea.Controls.Add(bundle.OutView);
            _signerBundles.Add(type, bundle);
        }
        
        void SwitchView(RTFDocumentSignersSide type)
        {
            // Hides every other side's pair so only one pair shows in each panel.
            foreach (var bundle in _signerBundles)
            {
                bundle.Value.InView.Visible = bundle.Value.OutView.Visible = bundle.Key == type;
                if (bundle.Key == type)
                {
                    _currentUcIn = bundle.Value.InView;
                    _currentUcOut = bundle.Value.OutView;
                    _currentSignQueue = bundle.Value.signers;
                }
            }
        }

        #region Methods

        /// <summary>
        /// Columns are added in a fixed order. The move callbacks read drw.Row[0] as SIGNCODE, so
        /// SIGNCODE must stay first.
        /// </summary>
        DataTable CreateAndFillDataTable(Dictionary<Enum, string> signState,
                                                bool inverts,
                                                SignInfo[] signers)
        {
            DataTable dt = new DataTable();
            
            dt.Columns.Add("SIGNCODE", typeof(int));
            dt.Columns.Add("ROWNUM", typeof(int)).Caption = "№ п/п";
            dt.Columns.Add("NAME", typeof(string)).Caption = "Назва";
            dt.Columns.Add("DRFO", typeof(string)).Caption = "ДРФО";

            // A type is left out if it is already queued or is in the fixed list.
            // ssLorvotoAccount and ssEgovTrustedAccount always stay available, even when already
            // queued. Rows in this list get ROWNUM 0.
            if (inverts)
            {
                // Сначала заполняем вывод типов подписанта. Справа заполняется
                // Выбор типов для подписания
                foreach (var v in signState)
                {
                    // присутствующие в очереди подписей вынести вообще
                    // оставляем только те типы подписанта, что могут подписать документ, 
                    if ((IsQueueContainsState(signers, (DocSignState)v.Key)
                        || (DocSignState)v.Key == DocSignState.INVALID
                        || (DocSignState)v.Key == DocSignState.ssLDPJurPerson
                        || (DocSignState)v.Key == DocSignState.ssMockID
                        || (DocSignState)v.Key == DocSignState.ssMockKey
                        || (DocSignState)v.Key == DocSignState.ssCreator
                        || (DocSignState)v.Key == DocSignState.ssReceiver
                        || (DocSignState)v.Key == DocSignState.ssEgovOrgCenter
                        || (DocSignState)v.Key == DocSignState.ssEgovEmployee
                        || (DocSignState)v.Key == DocSignState.ssEgovCitizen)
                        && !((DocSignState)v.Key == DocSignState.ssLorvotoAccount
                        || (DocSignState)v.Key == DocSignState.ssEgovTrustedAccount))
                    {
                        continue;
                    }
                    {
                        DataRow row = dt.NewRow();
                        row["SIGNCODE"] = (int)(DocSignState)v.Key;
                        row["ROWNUM"] = 0;
                        row["NAME"] = v.Value;

                        dt.Rows.Add(row);
                    }
                }
            }
            else
            {
                // ROWNUM counts only the rows actually added. For the queue ssCreator, ssMockID,
                // X, the rows get 1 and 2 because the mock entry is skipped.
                int i = 1;
                // Теперь выводим задействованные в подписании подписанты
                // отображается только левый грид
                // Cписок подписантов
                foreach (SignInfo si in signers)
                {
                    // Mock entries are never shown. Because GetQueueSign reads the grid, they are
                    // not in the returned queue either.
                    if (si.SignState == DocSignState.ssMockID || si.SignState == DocSignState.ssMockKey)
                        continue;

                    DataRow row = dt.NewRow();
                    row["SIGNCODE"] = (int)si.SignState;
                    row["ROWNUM"] = i;
                    // The lookup is keyed by the boxed enum value and throws if a queued type is
                    // missing from the localized dictionary.
                    row["NAME"] = signState[si.SignState];
                    // DRFO stays DBNull when an entry has no signers.
                    if (si.Signers != null && si.Signers.Length > 0)
                    {
                        row["DRFO"] = si.Signers[0];
                    }

                    dt.Rows.Add(row);
                    i++;
                }
            }

            return dt;
        }

        /// <summary>
        /// Linear scan. A null array counts as containing nothing.
        /// </summary>
        bool IsQueueContainsState(SignInfo[] sq, DocSignState stt)
        {
            if (sq == null)
            {
                return false;
            }
            foreach (var s in sq)
            {
                if (s.SignState == stt)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Static methods

        /// <summary>
        /// Shows the dialog modally and disposes it when done.
        /// </summary>
        public static bool Edit(SignInfo[] inSignQueue, 
                                SignInfo[] inSignQueueReciever, 
                                out SignInfo[] outSignState,
                                out SignInfo[] outSignStateReciever,
                                ref bool mapFlag)
        {
            // The out arrays start empty, so a caller that gets false still receives non-null
            // arrays.
            outSignState = new SignInfo[0] {};
            outSignStateReciever = new SignInfo[0] { };
           

            // The initializer sets Mapflag after the constructor has run, so the checkbox already
            // exists.
            using (var f = new FormRtfDocSignState(inSignQueue, inSignQueueReciever) { Mapflag = mapFlag })
            {
                // On OK both queues are read from the grids before the using block disposes the
                // form.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    outSignState = f.GetSignersForType(RTFDocumentSignersSide.Sender);
                    outSignStateReciever = f.GetSignersForType(RTFDocumentSignersSide.Reciever);
                    mapFlag = f.Mapflag;
                    return true;
                }
            }

            // On cancel mapFlag keeps the value the caller passed in.
            return false;
        }

        /// <summary>
        /// Passes straight through to the checkbox, so it holds no state of its own.
        /// </summary>
        public bool Mapflag 
        {
            get { return uchMapFlag.Checked; }
            set { uchMapFlag.Checked = value; }
        }
        #endregion

        #region Eventes

        /// <summary>
        /// Row[0] is SIGNCODE, the first column. Rows for the creator, ssLorvotoAccount and
        /// ssEgovTrustedAccount get false from this callback, so those rows are not moved.
        /// </summary>
        private void ubtnDelete_Click(object sender, EventArgs e)
        {
            // Moves rows from the current side's left grid to its right grid. The filter is the
            // third argument and the last one is null.
            MoveRowBet2GridUC.RowFromLeftToRight(_currentUcIn, 
                                                 _currentUcOut,
                                                 delegate(IMoveRowBet2GridUC left,
                                                          IMoveRowBet2GridUC right,
                                                          bool dir,
                                                          Infragistics.Win.UltraWinGrid.UltraGridRow row)
                                                 {
                                                     DataRowView drw = row.ListObject as DataRowView;
                                                     if (drw != null)
                                                     {
                                                         if (Convert.ToInt32(drw.Row[0]) == (int)DocSignState.ssCreator || 
                                                            Convert.ToInt32(drw.Row[0]) == (int)DocSignState.ssLorvotoAccount || 
                                                            Convert.ToInt32(drw.Row[0]) == (int)DocSignState.ssEgovTrustedAccount)
                                                         {
                                                             return false;
                                                         }
                                                     }
                                                     return true;
                                                 }, 
                                                 null);
        }
        /// <summary>
        /// Here the filter is the fourth argument, after a null. It refuses the same three SIGNCODE
        /// values as the delete handlers.
        /// </summary>
        private void ubtnAdd_Click(object sender, EventArgs e)
        {
            MoveRowBet2GridUC.RowFromRightToLeft(_currentUcIn, 
                                                 _currentUcOut, 
                                                 null,
                                                 delegate(IMoveRowBet2GridUC left,
                                                          IMoveRowBet2GridUC right,
                                                          bool dir,
                                                          Infragistics.Win.UltraWinGrid.UltraGridRow row)
                                                 {
                                                     DataRowView drw = row.ListObject as DataRowView;
                                                     if (drw != null)
                                                     {
                                                         if (Convert.ToInt32(drw.Row[0]) == (int)DocSignState.ssCreator ||
                                                            Convert.ToInt32(drw.Row[0]) == (int)DocSignState.ssLorvotoAccount ||
                                                            Convert.ToInt32(drw.Row[0]) == (int)DocSignState.ssEgovTrustedAccount)
                                                         {
                                                             return false;
                                                         }
                                                     }
                                                     return true;
                                                 });
        }
        /// <summary>
        /// The move is wrapped in SetPermanentRows and RestorePermanentRows on the right grid. Keep
        /// the two calls paired around it. No filter is passed.
        /// </summary>
        private void ubtnAddAll_Click(object sender, EventArgs e)
        {
            _currentUcOut.SetPermanentRows();
            
            MoveRowBet2GridUC.AllFromRightToLeft(_currentUcIn, 
                                                 _currentUcOut, 
                                                 null,
                                                 null);
            _currentUcOut.RestorePermanentRows();
        }
        /// <summary>
        /// Uses the same filter as single delete, so creator, ssLorvotoAccount and
        /// ssEgovTrustedAccount rows are refused here as well.
        /// </summary>
        private void ubtnDeleteAll_Click(object sender, EventArgs e)
        {
            MoveRowBet2GridUC.AllFromLeftToRight(_currentUcIn, 
                                                 _currentUcOut, 
                                                 delegate(IMoveRowBet2GridUC left, 
                                                          IMoveRowBet2GridUC right, 
                                                          bool dir, 
                                                          Infragistics.Win.UltraWinGrid.UltraGridRow row)
                                                 {
                                                     DataRowView drw = row.ListObject as DataRowView;
                                                     if (drw != null)
                                                     {
                                                         if (Convert.ToInt32(drw.Row[0]) == (int)DocSignState.ssCreator ||
                                                            Convert.ToInt32(drw.Row[0]) == (int)DocSignState.ssLorvotoAccount ||
                                                            Convert.ToInt32(drw.Row[0]) == (int)DocSignState.ssEgovTrustedAccount)
                                                         {
                                                             return false;
                                                         }
                                                     }
                                                     return true;
                                                 },
                                                 null);
        }

        /// <summary>
        /// Setting DialogResult on a modal form starts the close, which runs the validation in
        /// FormClosing. The designer also makes this the AcceptButton, so Enter does the same.
        /// </summary>
        private void ubtnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
        
        /// <summary>
        /// Reorders only the queued (left) grid of the side now shown.
        /// </summary>
        private void ubtnUp_Click(object sender, EventArgs e)
        {
            _currentUcIn.RowUp();
        }

        private void ubtnDown_Click(object sender, EventArgs e)
        {
            _currentUcIn.RowDown();
        }
        
        /// <summary>
        /// The item index is cast directly to the side enum, so the combo box items must stay in
        /// the order of that enum's numeric values.
        /// </summary>
        private void cbSignType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SwitchView((RTFDocumentSignersSide)cbSignType.SelectedIndex);
        }
        #endregion
    }
}
