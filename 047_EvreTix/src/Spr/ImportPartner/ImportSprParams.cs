using System;
using System.Collections.Generic;
using ZvitInterface;

namespace EvreTix.Spr.ImportPartner
{
    /// <summary>
    /// Параметри для процесу імпорту(параметри для передачі в окремий потік виконання).
    /// </summary>
    class ImportSprParams
    {
        /// <summary>
        /// Ім'я файла даних.
        /// </summary>
        public string FileName;

        /// <summary>
        /// Дані файла.
        /// </summary>
        public byte[] FileBody;

        public ZvitInterface.DocOperationException OperationException;
        public ZvitInterface.ZSprImpResult ImpResult;

        public long IDOrg;

        public ZvitInterface.IProgressParam ProgressParam;

        public Exception Ex;

        public List<string> importedPartners=new List<string>();

    }
}
