/*
 * Interfaces through which a document reaches its storage: loading a visual document by
 * identifier, optionally for a version, with scripts on or off; finding or creating an identifier
 * from a code and a period; and saving.
 */
using System;

namespace MELVILIA.Document
{
    public interface IDocumentEnvironment
    {
        IDocumentStorage Storage { get; }
    }

    public interface IDocumentStorage
    {
        VisualDocument GetDocumentByID(long doc_id, bool script_enabled);
        VisualDocument GetDocumentByID(long doc_id, long ver_id, bool script_enabled);
        long GetDocumentID(string code, int period_type, DateTime period_date, int period_modifer);
        long TryCreateDocument(string code, int period_type, DateTime period_date);
        long SaveDocument(VisualDocument document);
    }
}
