/*
 * Converts graphs of objects whose types carry the LightweightSerializable marker into a byte
 * array plus a side table of Image objects, and rebuilds them from that pair. Serialize walks the
 * fields found by reflection recursively through SerializeR, and Deserialize mirrors each write
 * with a matching read in DeserializeR, so both sides must keep exactly the same field order and
 * format. Each object gets a sequential index on its first visit, and later visits write only that
 * index, so shared references and cycles come back as the same instances. The stream, writer or
 * reader, reference dictionaries and current SerializedObject are instance state that each public
 * call resets, so one instance handles one call at a time.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;

namespace MELVILIA.DocEngine
{
    /// <summary>
    /// Marker attribute with no members; a class must carry it for SerializeR and DeserializeR to
    /// accept an instance. Any field whose type has TypeCode.Object and is not an array, list,
    /// dictionary, Image or Color must be declared with a type that carries it.
    /// </summary>
    class LightweightSerializable : Attribute { };

    class Serializer
    {

        /// <summary>
        /// Maps each object already written during the current Serialize call to its index,
        /// compared by reference through UniqueObjectWrapper.
        /// </summary>
        Dictionary<UniqueObjectWrapper, int> _SerializingObjects = new Dictionary<UniqueObjectWrapper, int>();
        /// <summary>
        /// Maps each index read during the current Deserialize call to the instance created for it,
        /// so a repeated index returns that same instance.
        /// </summary>
        Dictionary<int, Object> _DeserializingObjects = new Dictionary<int, Object>();

        /// <summary>
        /// Class that keeps track of objects to prevent duplication of references
        /// </summary>
        class UniqueObjectWrapper
        {
            Object _Object;

            public UniqueObjectWrapper(Object obj)
            {
                _Object = obj;
            }

            /// <summary>
            /// Uses the wrapped object's own GetHashCode, which may be overridden; the same
            /// reference always gives the same hash, so lookups stay consistent with Equals below.
            /// </summary>
            public override Int32 GetHashCode()
            {
                return _Object.GetHashCode();
            }

            /// <summary>
            /// The == here compares two Object operands, which is a reference comparison, so two
            /// distinct objects that override Equals to be equal still get separate indexes.
            /// </summary>
            public override bool Equals(Object obj)
            {
                return _Object == ((UniqueObjectWrapper)obj)._Object;
            }
        }

        /// <summary>
        /// Pairs a field with the kind chosen once by GetFieldsOfType, so SerializeR and
        /// DeserializeR branch on the same kind for that field.
        /// </summary>
        class FieldDescription
        {
            public FieldInfo FInfo;
            public ComplexFieldType FieldType;
        }

        /// <summary>
        /// Type of the field
        /// </summary>
        enum ComplexFieldType
        {
            /// <summary>
            /// Plain covers the scalar type codes and strings, which are written without a null
            /// flag; every other kind is preceded by a Boolean null flag.
            /// </summary>
            Plain, ByteArray, Array,
            List, Dictionary, Color, Image, LightweightSerializable
        }

        static readonly Type LightweightSerializableType = typeof(LightweightSerializable);
        /// <summary>
        /// Fields marked with NonSerializedAttribute are left out in both directions, so after
        /// deserialization they keep the value set by the parameterless constructor.
        /// </summary>
        static readonly Type NonSerializableType = typeof(NonSerializedAttribute);

        /// <summary>
        /// Object containing the serialized version of the object and an images table (required because Image objects will be replaced with the index 
        /// regarding the table position of the image)
        /// </summary>
        public class SerializedObject
        {
            /// <summary>
            /// Bytes produced by the BinaryWriter; Image fields appear in them only as Int32
            /// positions in ImageTable.
            /// </summary>
            public Byte[] Data;
            /// <summary>
            /// Images in the order their fields were written. The same Image referenced by two
            /// fields takes two slots, and Deserialize needs this same list in this same order.
            /// </summary>
            public List<Image> ImageTable = new List<Image>();

        }

        /// <summary>
        /// Static, so shared by all Serializer instances and threads; GetFieldsOfType reads it once
        /// without a lock and again inside lock(_TypeFields).
        /// </summary>
        static Dictionary<Type, FieldDescription[]> _TypeFields = new Dictionary<Type, FieldDescription[]>();

        /// <summary>
        /// Returns the array of fields that should be serialized
        /// </summary>
        /// <param name="tp">Type</param>
        /// <returns></returns>
        FieldDescription[] GetFieldsOfType(Type tp)
        {
            FieldDescription[] doa;

            if (_TypeFields.TryGetValue(tp, out doa))
                return doa;

            // Exclusive write lock for types which are currently not on the dictionary
            lock (_TypeFields)
            {
                // Verify that another thread didn't write the entry before we got the lock
                if (_TypeFields.TryGetValue(tp, out doa))
                    return doa;

                List<FieldDescription> fields = new List<FieldDescription>();
                // Public instance fields include inherited public ones; non-public fields are then
                // added level by level up the base chain, because GetFields with NonPublic does
                // not return private fields declared in base classes.
                List<FieldInfo> tmpfields = new List<FieldInfo>(tp.GetFields(BindingFlags.Public | BindingFlags.Instance));

                Type currentType = tp;

                // Walks up to, but not including, Object.
                while (currentType != typeof(Object))
                {
                    tmpfields.AddRange(currentType.GetFields(BindingFlags.NonPublic | BindingFlags.Instance));
                    currentType = currentType.BaseType;
                }

                // Select fields that should be serialized
                foreach (FieldInfo fi in tmpfields)
                {
                    // Only fields without [NonSerialized] are given a kind and take part in the
                    // format.
                    if (fi.GetCustomAttributes(NonSerializableType, false).Length == 0)
                    {
                        ComplexFieldType kind;

                        // The checks run in a fixed order that settles overlapping cases: Byte[]
                        // is caught before the general array test, and arrays before IList, which
                        // arrays implement. So int[] becomes Array and List<int> becomes List,
                        // while string and DateTime have their own type codes and reach Plain.
                        if (fi.FieldType == typeof(Byte[]))
                            kind = ComplexFieldType.ByteArray;
                        else if (fi.FieldType.IsArray)
                            kind = ComplexFieldType.Array;
                        else if (typeof(IList).IsAssignableFrom(fi.FieldType))
                            kind = ComplexFieldType.List;
                        else if (typeof(IDictionary).IsAssignableFrom(fi.FieldType))
                            kind = ComplexFieldType.Dictionary;
                        else if (typeof(Image).IsAssignableFrom(fi.FieldType))
                            kind = ComplexFieldType.Image;
                        else if (fi.FieldType == typeof(Color))
                            kind = ComplexFieldType.Color;
                        else if (Type.GetTypeCode(fi.FieldType) == TypeCode.Object)
                        {
                            // Any object-typed field left at this point must be declared with a
                            // LightweightSerializable type; otherwise the whole type is rejected
                            // here, before any field of it is written or read.
                            if (fi.FieldType.GetCustomAttributes(LightweightSerializableType, false).Length == 0)
                                throw new Exception("Field ofthe type " + fi.FieldType + " couldn't be processed");
                            kind = ComplexFieldType.LightweightSerializable;
                        }
                        else
                            kind = ComplexFieldType.Plain;

                        fields.Add(new FieldDescription() { FInfo = fi, FieldType = kind });
                    }
                }

                // Copy the dictionary and add the new type
                Dictionary<Type, FieldDescription[]> newTypeFields = new Dictionary<Type, FieldDescription[]>(_TypeFields);

                doa = fields.ToArray();
                newTypeFields.Add(tp, doa);
            }

            return doa;
        }

        /// <summary>
        /// Next index that will be assigned to the next reference tot eh object
        /// </summary>
        int _NextUniqueObjectIndex;
        /// <summary>
        /// Memory stream
        /// </summary>
        MemoryStream _MS;
        /// <summary>
        /// Binary writer
        /// </summary>
        BinaryWriter _WR;
        /// <summary>
        /// Binary reader
        /// </summary>
        BinaryReader _RDR;

        /// <summary>
        /// Object containing the serialized version and the images array
        /// </summary>
        SerializedObject _SO;

        /// <summary>
        /// Serialize 'obj'
        /// </summary>
        /// <param name="obj">Object to be serialized</param>
        /// <returns>Serialized object</returns>
        public SerializedObject Serialize(Object obj)
        {
            // Reset per call: indexes restart at 0, so the root object is always index 0 and a
            // stream never refers to objects from an earlier call.
            _SO = new SerializedObject();
            _SerializingObjects.Clear();
            _NextUniqueObjectIndex = 0;

            // _MS and _WR are instance fields so the recursive SerializeR can reach them.
            // Disposing the writer also closes the MemoryStream, but ToArray still works on a
            // closed MemoryStream.
            using (var ms = _MS = new MemoryStream())
            {
                using (_WR = new BinaryWriter(_MS))
                    SerializeR(obj);
                _WR = null;
                _SO.Data = _MS.ToArray();
            }

            // The result goes into a new SerializedObject and _SO is cleared, so the Serializer
            // keeps no reference to the returned data or images.
            SerializedObject so = new SerializedObject();
            so.Data = _SO.Data;
            so.ImageTable = _SO.ImageTable;

            _SO = null;

            return so;
        }



        /// <summary>
        /// Serialize 'obj'
        /// </summary>
        /// <param name="obj">Object to be serialized</param>
        void SerializeR(Object obj)
        {
            // obj must be non-null. A record carries no null flag of its own; callers that allow
            // null write the flag before calling here.
            Type objType = obj.GetType();

            // The check is on the runtime type, so a field declared with a marked type still fails
            // if it holds an instance of an unmarked subclass.
            if (objType.GetCustomAttributes(LightweightSerializableType, false).Length == 0)
                throw new Exception("Object doesn't implement the LightweightSerializable interface");

            Int32 oindex;
            var uwrap = new UniqueObjectWrapper(obj);

            // Check if the object has been serialized before, and serialize a redirection in such a case
            if (_SerializingObjects.TryGetValue(uwrap, out oindex))
            {
                _WR.Write(oindex);
                return;
            }

            // On the first visit the record is the index, the full type name, then the fields. The
            // index is registered before the fields are written, so a field pointing back to obj
            // becomes a back-reference instead of endless recursion. Example: a parent at index 0
            // whose child at index 1 has a Parent field holding the parent writes 0, name, …, 1,
            // name, …, and then false, 0 for that field.
            oindex = _NextUniqueObjectIndex;
            _WR.Write(oindex);
            _WR.Write(objType.FullName);
            _SerializingObjects.Add(uwrap, oindex);
            ++_NextUniqueObjectIndex;

            // Serialize object
            foreach (FieldDescription fd in GetFieldsOfType(objType))
            {
                // Plain fields go straight to WritePrimitiveTypeValue with no null flag; a null
                // string is encoded there by a -1 marker.
                if (fd.FieldType == ComplexFieldType.Plain)
                {
                    TypeCode tc = Type.GetTypeCode(fd.FInfo.FieldType);

                    WritePrimitiveTypeValue(fd.FInfo.GetValue(obj), tc, fd.FInfo.FieldType);
                }
                else
                {
                    var val = fd.FInfo.GetValue(obj);

                    // True means null and nothing more follows for this field; false is followed
                    // by the data for the field's kind.
                    if (val == null)
                    {
                        _WR.Write(true);
                    }
                    else
                    {
                        FieldInfo fi = fd.FInfo;
                        _WR.Write(false);

                        switch (fd.FieldType)
                        {
                            case ComplexFieldType.ByteArray:
                                {
                                    // The length comes first so the reader knows how many bytes to
                                    // take; BinaryWriter.Write(byte[]) writes the raw bytes with
                                    // no prefix of its own.
                                    _WR.Write(((Byte[])val).Length);
                                    _WR.Write((Byte[])val);
                                    break;
                                }
                            case ComplexFieldType.Array:
                                {
                                    Array arr = (Array)val;

                                    // The count is followed, for each element, by a null flag and
                                    // then either a nested object record or a primitive value.
                                    _WR.Write(arr.Length);
                                    // The element kind comes from the declared array type, not
                                    // from each element's runtime type.
                                    TypeCode tc = Type.GetTypeCode(fi.FieldType.GetElementType());

                                    if (tc == TypeCode.Object)
                                    {
                                        foreach (Object item in arr)
                                            if (item == null)
                                                _WR.Write(true);
                                            else
                                            {
                                                _WR.Write(false);
                                                SerializeR(item);
                                            }
                                    }
                                    else
                                        foreach (Object item in arr)
                                        {
                                            if (item == null)
                                                _WR.Write(true);
                                            else
                                            {
                                                _WR.Write(false);
                                                WritePrimitiveTypeValue(item, tc, fi.FieldType);
                                            }
                                        }

                                    break;
                                }
                            case ComplexFieldType.List:
                                {
                                    IList arr = (IList)val;

                                    _WR.Write(arr.Count);
                                    // The element type is the first generic argument of the
                                    // declared field type; for a List<int> field that is Int32,
                                    // which sends the items through WritePrimitiveTypeValue.
                                    TypeCode tc = Type.GetTypeCode(
                                        fi.FieldType.GetGenericArguments()[0]);

                                    if (tc == TypeCode.Object)
                                    {
                                        foreach (Object item in arr)
                                            if (item == null)
                                                _WR.Write(true);
                                            else
                                            {
                                                _WR.Write(false);
                                                SerializeR(item);
                                            }
                                    }
                                    else
                                        foreach (Object item in arr)
                                        {
                                            if (item == null)
                                                _WR.Write(true);
                                            else
                                            {
                                                _WR.Write(false);
                                                WritePrimitiveTypeValue(item, tc, fi.FieldType);
                                            }
                                        }

                                    break;
                                }
                            case ComplexFieldType.Dictionary:
                                {
                                    IDictionary arr = val as IDictionary;

                                    // The count is followed, for each entry, by the key with no
                                    // null flag, then a null flag and the value if it is present.
                                    _WR.Write(arr.Count);
                                    Type[] tlist = fi.FieldType.GetGenericArguments();
                                    TypeCode kt = Type.GetTypeCode(tlist[0]);
                                    TypeCode vt = Type.GetTypeCode(tlist[1]);

                                    foreach (Object key in arr.Keys)
                                    {
                                        Object value = arr[key];

                                        // Object-typed keys are written as full object records or
                                        // back-references, so a key object shared with another
                                        // field is read back as the same instance.
                                        if (kt == TypeCode.Object)
                                            SerializeR(key);
                                        else
                                            WritePrimitiveTypeValue(key, kt, tlist[0]);

                                        if (value == null)
                                        {
                                            _WR.Write(true);
                                            continue;
                                        }
                                        _WR.Write(false);

                                        if (vt == TypeCode.Object)
                                            SerializeR(value);
                                        else
                                            WritePrimitiveTypeValue(value, vt, tlist[1]);
                                    }

                                    break;
                                }
                            // Since images are not serializable using BinaryFormatter, they are just ID'ed and added to the images array in the root object
                            case ComplexFieldType.Image:
                                {
                                    // The stream holds only the table position; for example, the
                                    // third Image written in a call stores 2.
                                    _SO.ImageTable.Add((Image)val);
                                    _WR.Write(_SO.ImageTable.Count - 1);
                                    break;
                                }
                            // Color also isn't serializable because it is an structure
                            case ComplexFieldType.Color:
                                {
                                    // Color is a struct, so val is never null here and the flag
                                    // written above is always false. Four bytes follow in R, G, B,
                                    // A order, which DeserializeR reads back in that order.
                                    Color clr = (Color)val;
                                    _WR.Write(clr.R);
                                    _WR.Write(clr.G);
                                    _WR.Write(clr.B);
                                    _WR.Write(clr.A);
                                    break;
                                }
                            case ComplexFieldType.LightweightSerializable:
                                // The null flag is already written; SerializeR then writes the
                                // index and, on a first visit, the rest of the record.
                                SerializeR(val);

                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deserialize a serialized object
        /// </summary>
        /// <param name="so">Object to be deserialized</param>
        /// <returns>Deserialized object</returns>
        public Object Deserialize(SerializedObject so)
        {
            // so is kept so that Image fields can be resolved from its ImageTable. The reference
            // table is cleared so that indexes start fresh, matching Serialize.
            _SO = so;
            _DeserializingObjects.Clear();

            // Only the root record is read; any bytes left after it are ignored.
            using (var ms = _MS = new MemoryStream(_SO.Data))
            {
                using (_RDR = new BinaryReader(_MS))
                    return DeserializeR();
            }
        }



        /// <summary>
        /// Deserialize an object using a recursive method
        /// </summary>
        /// <returns>Deserialized object</returns>
        Object DeserializeR()
        {
            // Every record starts with its index; an index seen before is a back-reference, and
            // nothing else follows it.
            Int32 oindex = _RDR.ReadInt32();
            Object rval;

            if (_DeserializingObjects.TryGetValue(oindex, out rval))
                return rval;

            // FullName has no assembly part, so Type.GetType only finds types in the calling
            // assembly or mscorlib. An unknown name gives null and is rejected with the same
            // exception as an unmarked type.
            Type objType = Type.GetType(_RDR.ReadString());

            if (objType == null || objType.GetCustomAttributes(LightweightSerializableType, false).Length == 0)
                throw new Exception("Object doesn't implement the LightweightSerializable interface");

            // This needs a parameterless constructor. The instance is registered before its fields
            // are read, so nested back-references to this index, as in a cycle, get this same
            // instance.
            rval = Activator.CreateInstance(objType);
            _DeserializingObjects.Add(oindex, rval);

            foreach (FieldDescription fd in GetFieldsOfType(objType))
            {
                // Fields are read in the same GetFieldsOfType order used when writing, so both
                // sides must see the same field set for the type.
                if (fd.FieldType == ComplexFieldType.Plain)
                {
                    TypeCode tc = Type.GetTypeCode(fd.FInfo.FieldType);

                    fd.FInfo.SetValue(rval, ReadPrimitiveType(tc));
                }
                else
                {
                    bool isnull = _RDR.ReadBoolean();
                    // A null field is skipped rather than set to null, so it keeps whatever the
                    // parameterless constructor assigned.
                    if (isnull) continue;

                    FieldInfo fi = fd.FInfo;

                    switch (fd.FieldType)
                    {
                        case ComplexFieldType.ByteArray:
                            {
                                // ReadLength checks the length against the bytes left before
                                // ReadBytes allocates.
                                Int32 length = ReadLength();

                                fi.SetValue(rval, _RDR.ReadBytes(length));

                                break;
                            }
                        case ComplexFieldType.Array:
                            {
                                Type et = fi.FieldType.GetElementType();
                                TypeCode tc = Type.GetTypeCode(et);
                                // The array length goes through ReadLength; elements flagged as
                                // null stay at the array's default value.
                                Array arr = Array.CreateInstance(et, ReadLength());

                                if (tc == TypeCode.Object)
                                    for (Int32 i = 0; i < arr.Length; ++i)
                                    {
                                        bool nl = _RDR.ReadBoolean();
                                        if (nl) continue;

                                        Object obj = DeserializeR();

                                        arr.SetValue(obj, i);
                                    }
                                else
                                    for (Int32 i = 0; i < arr.Length; ++i)
                                    {
                                        // Each element still has its null flag, even for value
                                        // types, where the writer always writes false.
                                        bool nl = _RDR.ReadBoolean();
                                        if (nl) continue;

                                        arr.SetValue(ReadPrimitiveType(tc), i);
                                    }

                                fi.SetValue(rval, arr);

                                break;
                            }
                        case ComplexFieldType.List:
                            {
                                TypeCode tc = Type.GetTypeCode(
                                    fi.FieldType.GetGenericArguments()[0]);
                                Int32 count = ReadLength();
                                // The list is created from the declared field type, so that type
                                // must be concrete and constructible. Null items are kept as null,
                                // so the read list has the written count.
                                IList arr = Activator.CreateInstance(fi.FieldType) as IList;

                                if (tc == TypeCode.Object)
                                    for (Int32 i = 0; i < count; ++i)
                                    {
                                        bool nl = _RDR.ReadBoolean();
                                        if (nl) { arr.Add(null); continue; }

                                        Object obj = DeserializeR();

                                        arr.Add(obj);
                                    }
                                else
                                    for (Int32 i = 0; i < count; ++i)
                                    {
                                        bool nl = _RDR.ReadBoolean();
                                        if (nl) { arr.Add(null); continue; }

                                        arr.Add(ReadPrimitiveType(tc));
                                    }

                                fi.SetValue(rval, arr);

                                break;
                            }
                        case ComplexFieldType.Dictionary:
                            {
                                Int32 count = ReadLength();
                                // Created from the declared field type, like lists. Assigning
                                // through the indexer means a duplicate key overwrites the earlier
                                // entry instead of throwing.
                                IDictionary arr = Activator.CreateInstance(fi.FieldType) as IDictionary;
                                Type[] tlist = fi.FieldType.GetGenericArguments();
                                TypeCode kt = Type.GetTypeCode(tlist[0]);
                                TypeCode vt = Type.GetTypeCode(tlist[1]);

                                for (Int32 i = 0; i < count; ++i)
                                {
                                    Object key;
                                    Object val = null;

                                    if (kt == TypeCode.Object)
                                        key = DeserializeR();
                                    else
                                        key = ReadPrimitiveType(kt);

                                    // Keys have no null flag; only values do, and a null value is
                                    // stored as an entry with null rather than skipped.
                                    bool nl = _RDR.ReadBoolean();
                                    if (!nl)
                                    {
                                        if (vt == TypeCode.Object)
                                            val = DeserializeR();
                                        else
                                            val = ReadPrimitiveType(vt);
                                    }

                                    arr[key] = val;
                                }

                                fi.SetValue(rval, arr);

                                break;
                            }
                        case ComplexFieldType.Color:
                            {
                                Int32 r = _RDR.ReadByte();
                                Int32 g = _RDR.ReadByte();
                                Int32 b = _RDR.ReadByte();
                                Int32 a = _RDR.ReadByte();

                                // FromArgb takes alpha first, so the bytes read in R, G, B, A
                                // order are reordered here.
                                fi.SetValue(rval, Color.FromArgb(a, r, g, b));

                                break;
                            }
                        case ComplexFieldType.Image:
                            {
                                // The Int32 is a position in the ImageTable of the
                                // SerializedObject passed to Deserialize; the Image instance is
                                // shared, not copied.
                                fi.SetValue(rval, _SO.ImageTable[_RDR.ReadInt32()]);

                                break;
                            }
                        case ComplexFieldType.LightweightSerializable:
                            {
                                Object obj = DeserializeR();
                                fi.SetValue(rval, obj);

                                break;
                            }
                    }
                }
            }

            return rval;
        }


        /// <summary>
        /// Read an element count or byte length; every element takes at least one byte of the remaining stream
        /// </summary>
        /// <returns>Length</returns>
        private Int32 ReadLength()
        {
            // The length is checked against the bytes left after the length itself; for example,
            // with 10 bytes left, 10 is accepted and 11 throws, which keeps a corrupt count from
            // causing a huge allocation.
            Int32 length = _RDR.ReadInt32();
            if (length < 0 || length > _MS.Length - _MS.Position)
                throw new InvalidDataException("Invalid length in serialized data");
            return length;
        }

        /// <summary>
        /// Read a primitive type from the stream reader
        /// </summary>
        /// <param name="tc">Type code</param>
        /// <returns></returns>
        private Object ReadPrimitiveType(TypeCode tc)
        {
            switch (tc)
            {
                case TypeCode.Boolean:
                    return _RDR.ReadBoolean();
                case TypeCode.Char:
                    return _RDR.ReadChar();
                case TypeCode.Byte:
                    return _RDR.ReadByte();
                case TypeCode.Int16:
                    return _RDR.ReadInt16();
                case TypeCode.Int32:
                    return _RDR.ReadInt32();
                case TypeCode.Int64:
                    return _RDR.ReadInt64();
                case TypeCode.Single:
                    return _RDR.ReadSingle();
                case TypeCode.Double:
                    return _RDR.ReadDouble();
                case TypeCode.DateTime:
                    return DateTime.FromBinary(_RDR.ReadInt64());
                case TypeCode.String:
                    {
                        // Only the sign of the marker is used; the string itself is read using
                        // BinaryReader's own length prefix.
                        if (_RDR.ReadInt32() > -1)
                        {
                            return (String)_RDR.ReadString();
                        }

                        return null;
                    }
                default:
                    // Decimal, the unsigned types, SByte and any other code not listed throw; the
                    // writer rejects the same set.
                    throw new Exception("Unprocessable field type: " + tc);
            }
        }

        /// <summary>
        /// Write a primitive type value to the stream writer
        /// </summary>
        /// <param name="val">Value</param>
        /// <param name="tc">Type code</param>
        private void WritePrimitiveTypeValue(Object val, TypeCode tc, Type fieldType)
        {
            // Each cast unboxes, so the boxed value must be exactly the type named by tc.
            switch (tc)
            {
                case TypeCode.Boolean:
                    _WR.Write((bool)val);
                    break;
                case TypeCode.Char:
                    _WR.Write((char)val);
                    break;
                case TypeCode.Byte:
                    _WR.Write((byte)val);
                    break;
                case TypeCode.Int16:
                    _WR.Write((short)val);
                    break;
                case TypeCode.Int32:
                    _WR.Write((int)val);
                    break;
                case TypeCode.Int64:
                    _WR.Write((long)val);
                    break;
                case TypeCode.Single:
                    _WR.Write((float)val);
                    break;
                case TypeCode.Double:
                    _WR.Write((double)val);
                    break;
                case TypeCode.DateTime:
                    // ToBinary keeps the DateTime's Kind, and FromBinary in ReadPrimitiveType
                    // restores it.
                    _WR.Write(((DateTime)val).ToBinary());
                    break;
                case TypeCode.String:
                    {
                        String str = (String)val;
                        // -1 marks null; otherwise the char count is written as the marker,
                        // followed by BinaryWriter's length-prefixed string, so a non-null string
                        // takes four more bytes than the BinaryWriter form alone.
                        if (str == null)
                        {
                            _WR.Write(-1);
                        }
                        else
                        {
                            _WR.Write(str.Length);
                            _WR.Write((string)val);
                        }

                        break;
                    }
                default:
                    // For array, list and dictionary elements, fieldType is the collection's
                    // declared type, so the message names the collection, not the element.
                    throw new Exception("Unprocessable field type: " + fieldType);
            }
        }
    }
}
