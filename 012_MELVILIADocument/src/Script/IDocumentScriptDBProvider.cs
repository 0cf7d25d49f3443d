/*
 * Declares database access for document scripts: reading document data by period or code, and
 * writing a document's flags.
 */
using System;
using System.Data;

namespace MELVILIA.Document.Script
{
  public interface IDocumentScriptDBProvider
  {
    DataSet GetDocDataSetParam(string CharCode, DateTime PerDate, int PerType);

    DataTable GetDocInfoByID(decimal doc_code);

    void SetDocFlags(decimal doc_code, int doc_flags);
  }
}
