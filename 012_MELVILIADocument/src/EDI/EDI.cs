/*
 * Data types for EDI fields and interfaces for converting an RTFDocument to and from XML streams.
 * A factory describes the available transforms by provider and document and returns one by name.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MELVILIA.Document.EDI
{
    [Serializable]
    public enum EDIFieldDataType
    {
        Int,
        Number,
        String,
        Date,
        Time,
        Bool,
        /// <summary>
        /// These aliases share the numbers of the members above, so Int64 equals Int and decimal
        /// equals Number, and parsing either name gives the same value.
        /// </summary>
        Int64 = Int,
        @decimal = Number,
        @string = String,
        date = Date,
        time = Time,
        @bool = Bool
    }

    public interface IEDITransform
    {
        void ToXml(RTFDocument doc, Stream xml);

        void FromXml(RTFDocument doc, Stream xml);
    }

    public interface IEDITransformFactory
    {
        void GetTransformSetDesc(out IEDITransformSetDesc setDesc);

        void GetTransformDoc(string provider, string doc, out IEDITransform transform);
    }

    public interface IEDITransformSetDesc
    {
        List<string> GetProviders();
        List<string> GetProviderDocs(string provider);

        EDITransformDoc GetProviderDoc(string provider, string doc);
    }
}
