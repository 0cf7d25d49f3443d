// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
using System;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>An editor of one value: EditValueChanging may refuse a new value, EditValueChanged follows an accepted one.</summary>
    public class BaseEdit : BaseControl
    {
        private readonly RepositoryItem properties;
        private object editValue;

        public BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.PropertiesChanged += (sender, e) => OnPropertiesChanged();
        }

        public event ChangingEventHandler EditValueChanging;

        public event EventHandler EditValueChanged;

        public RepositoryItem Properties
        {
            get { return properties; }
        }

        public virtual object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value); }
        }

        protected virtual RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItem();
        }

        /// <summary>Takes a new value unless it equals the current one or a handler cancels it; tells whether it was taken.</summary>
        protected bool SetEditValue(object value)
        {
            if (Equals(editValue, value))
                return false;
            ChangingEventArgs args = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, args);
            if (args.Cancel)
                return false;
            editValue = args.NewValue;
            OnEditValueChanged();
            return true;
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnPropertiesChanged()
        {
        }
    }
}
