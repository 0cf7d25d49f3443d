/*
 * Wraps an IDocumentRow so subclasses can expose its columns as typed properties, reading and
 * writing by the calling property's name. Writes go straight to the row and then raise
 * PropertyChanged for the subclass's public properties marked with EsvDocTableColumnAttribute,
 * unless LockChange is nonzero. IsEmpty and Clear skip the same fixed set of column names, so
 * those columns never make a row count as filled and are never cleared.
 */
#nullable enable
using System;
using System.ComponentModel;
using System.Linq;
using MELVILIA;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;

namespace EvreTix.Esv1Df.EForms
{
    abstract class EsvDocTableRow : INotifyPropertyChanged
    {
        /// <summary>
        /// Any nonzero value stops InvokeChanged from raising events, so bulk edits can run without
        /// a notification per write.
        /// </summary>
        [Browsable(false)] public int LockChange { get; set; } = 0;
        [Browsable(false)] public IDocumentRow Row { get; set; }

        [Browsable(false)] public int RowIndex { get => Row?.RowIndex ?? -1; }
        [Browsable(false)]
        public bool IsEmpty
        {
            // The name check uses ToUpper, so "RecNo" and "RECNO" are both skipped; a missing Row
            // counts as empty.
            get
            {
                if (Row != null)
                    foreach (var prop in Row.Properties)
                    {
                        var nameUp = prop.Name.ToUpper();
                        if (nameUp != "RECNO" && nameUp != "CARDCODE" && nameUp != "CODE" && nameUp != "FORM_TYPE"
                            && nameUp != "PK" && nameUp != "SK" && nameUp != "ID_OUT" && nameUp != "PAGE_NUM"
                            && nameUp != "ROWNUM" && Row.GetValue(prop) != null)
                            return false;
                    }
                return true;
            }
        }

        /// <summary>
        /// Only non-null values outside the skipped names are set to null, so unchanged cells are
        /// not written.
        /// </summary>
        public void Clear()
        {
            if (Row != null)
                foreach (var prop in Row.Properties)
                {
                    var nameUp = prop.Name.ToUpper();
                    if (nameUp != "RECNO" && nameUp != "CARDCODE" && nameUp != "CODE" && nameUp != "FORM_TYPE"
                        && nameUp != "PK" && nameUp != "SK" && nameUp != "ID_OUT" && nameUp != "PAGE_NUM"
                        && nameUp != "ROWNUM" && Row.GetValue(prop) != null)
                        Row.SetValue(prop, null);
                }
        }

        protected EsvDocTableRow() { }
        protected EsvDocTableRow(IDocumentRow row) { Row = row; }

        public void ReloadRow()
        {
            // Passing null excludes no name, so every tagged column is notified.
            this.InvokeChanged(null);
        }

        public void ReloadField(string name)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        protected T GetValue<T>([System.Runtime.CompilerServices.CallerMemberName] string name = "")
        {
            object val = Row.GetValue(name);
            if (val == null || val == System.DBNull.Value)
                return default(T);
            // For T = int? and a stored long 5, the value is converted to int and then cast to
            // int?.
            var underlyingType = Nullable.GetUnderlyingType(typeof(T));
            return (T)Convert.ChangeType(val, underlyingType ?? typeof(T));
        }

        protected void SetValue(object value, [System.Runtime.CompilerServices.CallerMemberName] string name = "")
        {
            Row.SetValue(name, value);
            // The column just written is passed as the name to skip, so only the other tagged
            // columns get events.
            this.InvokeChanged(name);
        }

        protected void InvokeChanged(string excludeName)
        {
            if (LockChange != 0 || PropertyChanged == null)
                return;

            // Properties come from the runtime type, so a subclass's tagged columns are found
            // here.
            var props = from p in GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                        where p.CustomAttributes?.Any<System.Reflection.CustomAttributeData>(a => a.AttributeType == typeof(EsvDocTableColumnAttribute)) == true
                        select p;

            if (props != null)
                foreach (var prop in props)
                {
                    // The comparison ignores case.
                    if (string.Compare(excludeName, prop.Name, true) != 0)
                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(prop.Name));
                }        
        }

        public event PropertyChangedEventHandler? PropertyChanged;
    }
}
