/*
 * A user control pairs a drop-down of named filter entries with a text field that carries a
 * "search" editor button, and re-raises the inner editors' events as its own parameterless events.
 * Each designer-wired handler calls an Invoke method, which checks the matching Is...Null method
 * and fires the event only when a subscriber is attached. Setting FilterItems stores the
 * dictionary and appends its entries to the drop-down, skipping display texts already listed. The
 * text and selection properties read and write the inner editors directly, so the control keeps no
 * copy of those values.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvreTix.Adm.UserAcc
{
    public partial class UCFilterForTree : System.Windows.Forms.UserControl
    {
        private Dictionary<string, long> _filterItems = new Dictionary<string, long>();

        /// <summary>
        /// Список элементов фильтра
        /// </summary>
        [Category("Поиск"), DisplayName("Список элементов фильтра")]
        public Dictionary<string, long> FilterItems
        {
            // A null backing field yields a fresh empty dictionary, so callers never receive null,
            // but entries added to that returned dictionary are not stored.
            get => _filterItems == null ? new Dictionary<string, long>() : _filterItems;
            set
            {
                // Assignment does not clear the drop-down: earlier entries stay and only keys not
                // yet shown are appended. Example: setting {"A":1} and then {"A":2,"B":3} leaves A
                // with value 1 followed by B with value 3.
                _filterItems = value;
                InitFilterItems();
            }
        }

        /// <summary>
        /// Поле фильтра пустое
        /// </summary>
        [Category("Поиск"), DisplayName("Поле фильтра пустое")]
        public bool IsFilterFieldEmpty => eFilterLexem.Text.Length == 0;

        /// <summary>
        /// Значение поля фильтра
        /// </summary>
        [Category("Поиск"), DisplayName("Значение поля фильтра")]
        public string FilterFieldText
        {
            // Null text from the editor is reported as an empty string.
            get => eFilterLexem.Text == null ? string.Empty : eFilterLexem.Text;
            // A null value is written as an empty string, so after this setter the editor text is
            // never null.
            set => eFilterLexem.Text = value == null ? string.Empty : value;
        }

        /// <summary>
        /// Selected Index
        /// </summary>
        [Category("Поиск"), DisplayName("Selected Index")]
        public int FilterGetDownSelectedIndex
        {
            get => eFilterDd.SelectedIndex;
            set => eFilterDd.SelectedIndex = value;
        }

        /// <summary>
        /// Selected Item
        /// </summary>
        [Category("Поиск"), DisplayName("Selected Item")]
        public ValueListItem FilterGetDownSelectedItem
        {
            get => eFilterDd.SelectedItem;
            set => eFilterDd.SelectedItem = value;
        }

        /// <summary>
        /// Значение поля фильтра ихменено
        /// </summary>
        [Category("Поиск"), DisplayName("Значение поля фильтра изменено")]
        public event OnFilterFieldValueChanged OnFilterFieldValueChanged;
        /// <summary>
        /// Поле фильтра покинуто
        /// </summary>
        [Category("Поиск"), DisplayName("Поле фильтра покинуто")]
        public event OnFilterFieldLeave OnFilterFieldLeave;
        /// <summary>
        /// В поле фильтра нажата кнопка Ввод
        /// </summary>
        [Category("Поиск"), DisplayName("В поле фильтра нажата кнопка Ввод")]
        public event OnFilterFieldEnter OnFilterFieldEnter;
        /// <summary>
        /// В поле фильтра выполнен клик мышью
        /// </summary>
        [Category("Поиск"), DisplayName("В поле фильтра выполнен клик мышью")]
        public event OnFilterFieldClick OnFilterFieldClick;
        /// <summary>
        /// Выбрано значение из списка вниз
        /// </summary>
        [Category("Поиск"), DisplayName("Выбрано значение из выпадающего списка фильтра")]
        public event OnFilterFieldGetDown OnFilterFieldGetDown;
        /// <summary>
        /// Нажата кнопка Поиск
        /// </summary>
        [Category("Поиск"), DisplayName("Нажата кнопка Поиск")]
        public event OnBtnSearchClick OnBtnSearchClick;

        /// <summary>
        /// OnFilterFieldValueChanged is null ?
        /// </summary>
        /// <returns>true or false</returns>
        public bool IsOnFilterFieldValueChangedNull()
        {
            // The Is...Null methods report whether any handler is attached to the event, and the
            // private Invoke methods use them as guards before calling it.
            return OnFilterFieldValueChanged == null ? true : false;
        }

        /// <summary>
        /// OnFilterFieldLeave is null ?
        /// </summary>
        /// <returns>true or false</returns>
        public bool IsOnFilterFieldLeaveNull()
        {
            return OnFilterFieldLeave == null ? true : false;
        }

        /// <summary>
        /// OnFilterFieldEnter is null ?
        /// </summary>
        /// <returns>true or false</returns>
        public bool IsOnFilterFieldEnterNull()
        {
            return OnFilterFieldEnter == null ? true : false;
        }

        /// <summary>
        /// OnFilterFieldClick is null ?
        /// </summary>
        /// <returns>true or false</returns>
        public bool IsOnFilterFieldClickNull()
        {
            return OnFilterFieldClick == null ? true : false;
        }

        /// <summary>
        /// OnFilterFieldGetDown is null ?
        /// </summary>
        /// <returns>true or false</returns>
        public bool IsOnFilterFieldGetDownNull()
        {
            return OnFilterFieldGetDown == null ? true : false;
        }

        /// <summary>
        /// OnBtnSearchClick is null ?
        /// </summary>
        /// <returns>true or false</returns>
        public bool IsOnBtnSearchClickNull()
        {
            return OnBtnSearchClick == null ? true : false;
        }

        private void InitFilterItems()
        {
            // A null dictionary leaves the drop-down unchanged.
            if (_filterItems == null)
                return;

            foreach (var item in _filterItems)
            {
                // Each entry becomes a list item whose data value is the long and whose display
                // text is the string key.
                if(!CheckIfExistInFilterItems(item.Key))
                    eFilterDd.Items.Add(item.Value, item.Key);
            }
        }

        private bool CheckIfExistInFilterItems(string key)
        {
            // The comparison is an exact, case-sensitive string match on display text, and the
            // loop keeps scanning after a hit; any match makes the result true.
            var result = false;

            foreach (ValueListItem item in eFilterDd.Items)
            {
                if (item.DisplayText == key)
                    result = true;
            }

            return result;
        }

        private void InvokeFilterFieldValueChanged()
        {
            // The delegates take no arguments, so subscribers read state back through
            // FilterFieldText or the selection properties.
            if (!IsOnFilterFieldValueChangedNull())
            {
                OnFilterFieldValueChanged();
            }
        }

        private void InvokeFilterFieldLeave()
        {
            if (!IsOnFilterFieldLeaveNull())
            {
                OnFilterFieldLeave();
            }
        }

        private void InvokeFilterFieldEnter()
        {
            if (!IsOnFilterFieldEnterNull())
            {
                OnFilterFieldEnter();
            }
        }

        private void InvokeFilterFieldClick()
        {
            if (!IsOnFilterFieldClickNull())
            {
                OnFilterFieldClick();
            }
        }

        private void InvokeOnFilterFieldGetDown()
        {
            if (!IsOnFilterFieldGetDownNull())
            {
                OnFilterFieldGetDown();
            }
        }

        private void InvokeOnBtnSearchClick()
        {
            if (!IsOnBtnSearchClickNull())
            {
                OnBtnSearchClick();
            }
        }

        private void EFilterLexemEditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Only the button keyed "search", added in InitializeComponent, raises
            // OnBtnSearchClick; any other key is ignored.
            var key = e.Button.Key;

            if (key == "search")
            {
                InvokeOnBtnSearchClick();
            }
        }

        private void EFilterDdValueChanged(object sender, EventArgs e)
        {
            // The new selection is not passed on; subscribers read FilterGetDownSelectedIndex or
            // FilterGetDownSelectedItem.
            InvokeOnFilterFieldGetDown();
        }

        private void EFilterLexemValueChanged(object sender, EventArgs e)
        {
            // Every change to the text editor's value is forwarded without the new text.
            InvokeFilterFieldValueChanged();
        }

        private void EFilterLexemEnter(object sender, EventArgs e)
        {
            // This handler is wired to the editor's Enter event, which the control raises when the
            // field receives focus, not when a key is pressed.
            InvokeFilterFieldEnter();            
        }

        private void EFilterLexemLeave(object sender, EventArgs e)
        {
            // Raised when focus leaves the text field.
            InvokeFilterFieldLeave();
        }

        private void EFilterLexemClick(object sender, EventArgs e)
        {
            InvokeFilterFieldClick();
        }

        public UCFilterForTree()
        {
            // InitializeComponent creates eFilterDd and eFilterLexem, which every property and
            // handler dereferences, so it has to run before any of them are used.
            InitializeComponent();            
        }

    }
}
