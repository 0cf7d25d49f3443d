/*
 * Lets the user pick a table in a combo and edit a name-to-type dictionary of properties shown in
 * a list. Callers fill it through AddTable, SetSummariesContent and SetProperties, and read the
 * choices back through GetTable and GetProperties. The form raises Action with Save when the table
 * selection changes and on closing, and with Ref then Save when shown. AddP and RemP keep
 * _TableProps and the list items in step, and _UpdatingLock silences value-change handling while
 * AddTable fills the combo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitShared.TextControl;
using ZvitClientInterface;

namespace EvreTix.RTFDoc.RTFDsgn
{
    public partial class FormSectionOperations : ZvitClientInterface.FormZBase, ZvitShared.TextControl.ISectionView
    {

        /// <summary>
        /// Keyed by table id; SetProperties reads FooterItems from here when it is given null.
        /// </summary>
        private Dictionary<int, DocumentSummariesContent> _TablesSummariesContent = new Dictionary<int, DocumentSummariesContent>();
        /// <summary>
        /// Stays null until SetProperties runs, and AddP, RemP and both handlers index it, so
        /// SetProperties must come first.
        /// </summary>
        private Dictionary<string, MELVILIA.Document.MetaInfo.TypeProperty> _TableProps;
        /// <summary>
        /// AddTable raises and lowers this inside try/finally, so the lock is released even on an
        /// early return or exception.
        /// </summary>
        private int _UpdatingLock = 0;

        public FormSectionOperations()
        {
            InitializeComponent();
            if (Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Normal)
            {
                Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { ubCancel });
            }

            // Gives ucbType a value so that ubAdd_Click's Convert.ToInt32 has something to
            // convert.
            ucbType.SelectedIndex = 0; // Тип поля за замовчуванням
            CenterToParent();
        }
        private void ubAdd_Click(object sender, EventArgs e)
        {
            // The third type item stores "2" as a string, and Convert.ToInt32 parses it to 2 like
            // the integer items.
            AddP(uteName.Text, (MELVILIA.Document.MetaInfo.TypeProperty)Convert.ToInt32(ucbType.Value));
        }

        private void ubRem_Click(object sender, EventArgs e)
        {
            RemP(uteName.Text);
        }

        void AddP(string name, MELVILIA.Document.MetaInfo.TypeProperty tp)
        {
            // A name that is already present is ignored without notice.
            if (!_TableProps.ContainsKey(name))
            {
                _TableProps.Add(name, tp);
                // Detached so that Activate does not raise ulvProps_ItemActivated; the editors are
                // set directly below instead.
                ulvProps.ItemActivated -= new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(ulvProps_ItemActivated);

                ulvProps.Items.Add(name, name).Activate();
                uteName.Text = name;
                ucbType.Value = (int)tp;
                ulvProps.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(ulvProps_ItemActivated);
            }
        }
        void RemP(string name)
        {
            // The list item is found by key, which AddP and SetProperties both set to the property
            // name.
            if (_TableProps.ContainsKey(name))
            {
                _TableProps.Remove(name);
                ulvProps.Items.Remove(ulvProps.Items[name]);
            }
        }

        private void lst_ValueChanged(object sender, EventArgs e)
        {
            if (_UpdatingLock > 0)
                return;
            // A table change asks the handler to save the current section.
            if (sender == ucbTable)
            {
                if (Action != null)
                {
                    Action(SectionOperKind.Save);
                }
            }
            else if (sender == ucbType)
            {
                // Setting ucbType.Value from ulvProps_ItemActivated also lands here and writes the
                // same type back.
                if (ulvProps.ActiveItem != null)
                    _TableProps[ulvProps.ActiveItem.Text] = (MELVILIA.Document.MetaInfo.TypeProperty)Convert.ToInt32(ucbType.Value);
            }
        }

        public event SectionOperHandler Action;

        public void AddTable(string name, int id)
        {
            try
            {
                _UpdatingLock++;
                foreach (var item in ucbTable.Items)
                {
                    // A duplicate id returns early, and the finally still releases the lock.
                    if (Convert.ToInt32(item.DataValue) == id)
                    { return; }
                }
                ucbTable.Items.Add(id, name);
                // Reselects the first table each time, and the held lock stops this from raising
                // Save.
                ucbTable.SelectedIndex = 0;
            }
            finally
            { _UpdatingLock--; }
        }

        public int GetTable()
        {
            if (ucbTable.SelectedIndex < 0)
                return -1;
            else
                return Convert.ToInt32(ucbTable.Value);
        }
        public Dictionary<string, MELVILIA.Document.MetaInfo.TypeProperty> GetProperties()
        {
            // Returns the live dictionary, so later edits in the form show through it.
            return _TableProps;
        }
        public void SetProperties(Dictionary<string, MELVILIA.Document.MetaInfo.TypeProperty> props)
        {
            ulvProps.Items.Clear();
            // With null, defaults are built from the selected table's footer items, each typed
            // String; footer items {"Sum","Count"} give two String entries.
            if (props == null)
            {
                props = new Dictionary<string, MELVILIA.Document.MetaInfo.TypeProperty>();
                // A null Value converts to 0 here.
                int tableID = Convert.ToInt32(ucbTable.Value);
                if (_TablesSummariesContent.ContainsKey(tableID))
                {
                    foreach (var smt in _TablesSummariesContent[tableID].FooterItems)
                        props.Add(smt, MELVILIA.Document.MetaInfo.TypeProperty.String);
                }
            }

            _TableProps = props;
            foreach (var prop in _TableProps)
            { ulvProps.Items.Add(prop.Key, prop.Key); }
            if (ulvProps.Items.Count > 0)
            {
                // Activation raises ItemActivated, which loads the first property's name and type
                // into the editors.
                ulvProps.Items[0].Activate();
                ulvProps.SelectedItems.Add(ulvProps.Items[0]);
            }
        }

        public void SetSummariesContent(Dictionary<int, DocumentSummariesContent> summTabContent)
        {
            _TablesSummariesContent = summTabContent;
        }


        private void ulvProps_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e)
        {
            if (e.Item == null)
                return;
            uteName.Text = e.Item.Text;
            ucbType.Value = (int)_TableProps[e.Item.Key];
        }

        private void FromSectionOperations_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Action != null)
            {
                Action(SectionOperKind.Save);
            }
        }

        private void FormSectionOperations_Shown(object sender, EventArgs e)
        {
            if (Action != null)
            {
                // Ref is raised before Save.
                Action(SectionOperKind.Ref);
                Action(SectionOperKind.Save);
            }
        }
    }
}
