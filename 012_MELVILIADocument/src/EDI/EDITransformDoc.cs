/*
 * Describes how one document maps to EDI data: a name with lists of tables and fields, which Clone
 * copies deeply.
 */
using System;
using System.Collections.Generic;

namespace MELVILIA.Document.EDI
{
    [Serializable]
    public class EDITransformDoc
    {
        #region Properties
        public string Name { get; set; }
        public List<EDITransformTable> Tables { get; set; }
        public List<EDITransformField> Fields { get; set; }
        #endregion

        /// <summary>
        /// Name is shared as the same string; each list that is null stays null, otherwise it is
        /// rebuilt from clones of its items.
        /// </summary>
        public EDITransformDoc Clone()
        {
            EDITransformDoc edit = new EDITransformDoc();
            edit.Name = Name;
            if (this.Tables != null)
            {
                edit.Tables = new List<EDITransformTable>();
                foreach (EDITransformTable t in this.Tables)
                    edit.Tables.Add(t.Clone());
            }
            if (this.Fields != null)
            {
                edit.Fields = new List<EDITransformField>();
                foreach (EDITransformField f in this.Fields)
                    edit.Fields.Add(f.Clone());
            }
            return edit;
        }
    }
}
