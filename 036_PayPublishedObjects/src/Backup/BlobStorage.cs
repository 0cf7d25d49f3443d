/*
 * Holds two public string lookup tables on a partial class, one keyed by integers and one keyed by
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using PayServerData;
using ZvitInterface;

namespace PayPublishedObjects.Backup
{
    public partial class BlobStorage
    {
        public Dictionary<int, String> ZrpCalcMethods;

        public Dictionary<String, string> ZrpZvit;
    }
}
