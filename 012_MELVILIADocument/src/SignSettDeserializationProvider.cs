/*
 * Restores two integer queues from serialization data and writes them back under the same two
 * keys, so an instance can round-trip through a formatter. The constructor reads the entries and
 * GetObjectData writes them.
 */
using MELVILIA.Config;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MELVILIA.Document
{
 [Serializable]
    public class SignSettDeserializationProvider : ISerializable, ISignQueueProp
    {
        protected Queue<int> _SignQueueList;
        protected Queue<int> _SignQueueListReciever;
        public SignSettDeserializationProvider(SerializationInfo info, StreamingContext context)
        {
           

            // Deserialize the SerializationInfo.
            SerializationInfoEnumerator infoEnum = info.GetEnumerator();

            // Entries are scanned in whatever order the info holds them, and a key that never
            // appears leaves its field null.
            while (infoEnum.MoveNext())
            {
                // Any other entry name is ignored rather than rejected.
                if (infoEnum.Current.Name == "sign-queue" || infoEnum.Current.Name== "sign-queue-receiver")
                {
                    object val = info.GetValue(infoEnum.Current.Name, typeof(Queue<int>));
                    if (val == null )
                    {
                        // A null queue leaves its field null and the scan goes on to the next key.
                        continue;
                    }
                    if (infoEnum.Current.Name == "sign-queue")
                    {
                        _SignQueueList = (Queue<int>)val;
                    }
                    else
                    {
                        _SignQueueListReciever = (Queue<int>)val;
                    }
                }
             
            }
        }
        public virtual void GetObjectData(SerializationInfo info,
             StreamingContext context)
        {
            // Serialize the properties.
            info.AddValue("sign-queue", _SignQueueList, typeof(Queue<int>));
            // Null fields are written too, and the constructor reads them back as null, so the
            // round trip keeps them null.
            info.AddValue("sign-queue-receiver", _SignQueueListReciever, typeof(Queue<int>));

        }

        /// <summary>
        /// Returns the stored queue itself, so a caller that dequeues from it changes this object's
        /// state.
        /// </summary>
        public virtual Queue<int> SignQueueList
        {
            get { return _SignQueueList; }          
        }
        public virtual Queue<int> SignQueueListReciever
        {
            get { return _SignQueueListReciever; }
        }
    }




}
