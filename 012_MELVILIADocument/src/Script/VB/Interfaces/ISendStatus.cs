/*
 * Declares two script interfaces: IZDocSigning reads a document's signature info and signatures by
 * organization, card code and exDocId, and IZGovRequest retrieves NN responses as documents or
 * lists.
 */
using System;

namespace MELVILIA.Document.Script.VB.Interfaces
{
  public interface IZDocSigning
  {
    ZDataset GetDocSignInfo(long idOrg, long cardCode, string exDocId);

    string GetDocSign(long idOrg, long cardCode, string exDocId, int type);
  }

  public interface IZGovRequest
  {
    VisualDocument GetNNResponse(string exDocIDRequest, string docNumRequest, string exDocIDNN);

    ZDataset GetNNResponseList (long idOrg, DateTime datebeg, DateTime dateend, long num_beg, long num_end);

    VisualDocument GetNNResponseNN(long idOrg, System.Data.DataSet nnDS);
  }
}
