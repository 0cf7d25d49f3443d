// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.EditorButtonsCollection): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>The buttons on one side of an editor.</summary>
    public class EditorButtonsCollection : KeyedSubObjectsCollection<EditorButtonBase>
    {
        private readonly EditorButtonControlBase owner;
        private readonly DockStyle side;

        internal EditorButtonsCollection(EditorButtonControlBase owner, DockStyle side)
        {
            this.owner = owner;
            this.side = side;
        }

        public override int Add(EditorButtonBase button)
        {
            int index = base.Add(button);
            owner.AttachButton(button, side);
            return index;
        }

        public EditorButton Add(string key)
        {
            EditorButton button = new EditorButton(key);
            Add(button);
            return button;
        }

        public EditorButton Add(string key, string text)
        {
            EditorButton button = new EditorButton(key);
            button.Text = text;
            Add(button);
            return button;
        }

        public object[] All
        {
            get
            {
                object[] all = new object[Count];
                CopyTo(all, 0);
                return all;
            }
        }

        protected override void OnListChanged()
        {
            owner.SyncButtons(this);
        }
    }
}
