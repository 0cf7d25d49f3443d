// A stand-in for the DevExpress library (DevExpress.XtraEditors.Repository): only what the suite calls.
using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor; a change is handed to the editor that owns them.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        private bool readOnly;

        public event EventHandler PropertiesChanged;

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();

        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();

        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();

        public bool AllowMouseWheel { get; set; } = true;

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnPropertiesChanged(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            OnPropertiesChanged();
        }

        protected void OnPropertiesChanged()
        {
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
