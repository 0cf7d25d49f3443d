/*
 * Exposes one column of a document table to data binding as a PropertyDescriptor built from the
 * column's PropertyInfo. Reads and writes go straight to the row object, which must implement
 * IDocumentRow. The read-only state, display name and CLR type come from the PropertyInfo, and
 * reset and serialization support are turned off.
 */
using System;
using System.ComponentModel;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report.Info;

namespace MELVILIA.Document.Data.Binding
{
    public class MELVILIARowPropertyDescriptor : PropertyDescriptor
    {
        private readonly PropertyInfo prPropertyInfo;

        /// <summary>
        /// The column name becomes the descriptor name, and DocumentTable.ApplySort passes that
        /// name on to Sort.
        /// </summary>
        public MELVILIARowPropertyDescriptor(PropertyInfo propertyInfo) :
            base(propertyInfo.Name, null)
        {
            prPropertyInfo = propertyInfo;
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        /// <summary>
        /// A null component yields null. Any other object is cast to IDocumentRow, so a component
        /// of another type throws InvalidCastException.
        /// </summary>
        public override object GetValue(object component)
        {
            if (component == null)
                return null;
            return ((IDocumentRow)component).GetValue(prPropertyInfo);
        }

        public override void ResetValue(object component)
        {
            // nothing to do
            return;
        }

        /// <summary>
        /// Writes by column name, while GetValue reads by PropertyInfo.
        /// </summary>
        public override void SetValue(object component, object value)
        {
            ((IDocumentRow)component).SetValue(prPropertyInfo.Name, value);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }

        public override Type ComponentType
        {
            get { return typeof(IDocumentRow); }
        }

        public override bool IsReadOnly
        {
            // Only the No editable value makes the column read-only; every other value leaves it
            // writable.
            get { return prPropertyInfo.IsEditable == EEditableValue.No; }
        }

        public override Type PropertyType
        {
            get 
            {
                // Date, time and date-time all bind as DateTime, decimal-as-text binds as string,
                // and nested tables bind as IDocumentTable. Any type not listed here binds as
                // object.
                switch (prPropertyInfo.Type)
                {
                    case TypeProperty.typeBool:
                        return typeof(bool);
                    case TypeProperty.typeDateTime:
                        return typeof(DateTime);
                    case TypeProperty.typeDate:
                        return typeof(DateTime);
                    case TypeProperty.typeFloat:
                        return typeof(double);
                    case TypeProperty.typeDecimalAsText:
                        return typeof(string);
                    case TypeProperty.typeLong:
                        return typeof(Int64);
                    case TypeProperty.typeText:
                        return typeof(string);
                    case TypeProperty.typeTime:
                        return typeof(DateTime);
                    case TypeProperty.typeGuid:
                        return typeof(Guid);
                    case TypeProperty.typeTable:
                        return typeof(IDocumentTable);
                    default:
                        return typeof(object);
                }
            }
        }

        public override string DisplayName
        {
            // The shown name is the column description, not its Name.
            get { return prPropertyInfo.Description; }
        }
    }
}
