/*
 * Describes one EDI field: its dotted XML path, table number, target property, data type and
 * maximum length, with a copy method and a helper that builds the path.
 */
using System;

namespace MELVILIA.Document.EDI
{
    [Serializable]
    public class EDITransformField
    {
        #region Properties
        public string XmlPath { get; set; }
        public int TableNum { get; set; }
        public string PropertyName { get; set; }
        public string Description { get; set; }
        public EDIFieldDataType DataType { get; set; }
        public int MaxLength { get; set; }
        #endregion

        public EDITransformField Clone()
        {
            return new EDITransformField()
            {
                XmlPath = this.XmlPath,
                TableNum = this.TableNum,
                PropertyName = this.PropertyName,
                Description = this.Description,
                DataType = this.DataType,
                MaxLength = this.MaxLength
            };
        }

        /// <summary>
        /// Joins the parts with dots, so ("A","B","C") gives "A.B.C"; a null or empty array gives
        /// null, a null first part is dropped, and a later null leaves an empty segment, as in
        /// "A..C".
        /// </summary>
        public static string MakeXmlPath(params string[] pathParts)
        {
            string path = null;
            if (pathParts != null)
            {
                foreach (string pp in pathParts)
                {
                    if (path != null)
                        path = path + "." + pp;
                    else
                        path = pp;
                }
            }
            return path;
        }
    }
}
