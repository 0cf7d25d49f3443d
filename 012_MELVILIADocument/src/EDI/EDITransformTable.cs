/*
 * Describes one EDI table by number, target property name and description; Clone returns a new
 * instance with the same three values.
 */
using System;

namespace MELVILIA.Document.EDI
{
    [Serializable]
    public class EDITransformTable
    {
        #region Properties
        public int TableNum { get; set; }
        public string PropertyName { get; set; }
        public string Description { get; set; }
        #endregion

        public EDITransformTable Clone()
        {
            return new EDITransformTable()
            {
                TableNum = this.TableNum,
                PropertyName = this.PropertyName,
                Description = this.Description
            };
        }
    }
}
