/*
 * Serializes a GALSARIX table as one binary block of row values instead of the DataTable's own
 * schema-and-rows format. GetObjectData packs every row's ItemArray into a jagged array stored
 * under the key "block". The serialization constructor reads that block back and adds the rows in
 * their original order.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ZvitData;
using static ZvitData.V2.DFDocsDS;

namespace ZvitDocFlowInterface.Rst
{
    [Serializable]
    public class LightweightGalsaRix : GALSARIXDataTable, ISerializable
    {
        public LightweightGalsaRix() { }
        
        /// <summary>
        /// The parameterless base constructor runs implicitly, so the columns come from the typed
        /// table. Each stored array must match that column order. BeginLoadData and EndLoadData
        /// bracket the bulk add.
        /// </summary>
        public LightweightGalsaRix(SerializationInfo info, StreamingContext context)
        {
            var bf = new BinaryFormatter();
            using (var ms = new MemoryStream((byte[])info.GetValue("block", typeof(byte[]))))
            {
                var values = (object[][])bf.Deserialize(ms);
                MinimumCapacity = values.Length;
                BeginLoadData();
                for (var i = 0; i < values.Length; i++)
                {
                    Rows.Add(values[i]);
                }
                EndLoadData();
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            var values = new object[Rows.Count][];
            for (var i = 0; i < Rows.Count; i++)
            {
                values[i] = Rows[i].ItemArray;
            }
            byte[] bytes = null;
            using (var ms = new MemoryStream())
            {
                var bf = new BinaryFormatter();
                bf.Serialize(ms, values);
                bytes = ms.ToArray();
            }
            info.AddValue("block", bytes);
        }
    }
}
