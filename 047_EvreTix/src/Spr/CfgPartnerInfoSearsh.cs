// A stand-in for the client of the reference books' online service (the maker's service that gives partners'
// registered addresses and passport data by EDRPOU): that service cannot be reached from here, so every query
// answers that no data was found; no address is made up.
using System.Collections.Generic;
using ZvitShared.Helpers;

namespace EvreTix.Spr
{
    /// <summary>
    /// The query of the reference books' service for the partners' addresses (PartnerUtils' update of the partners):
    /// one record a partner found, keyed as the server's IPartner.UpdateParnerAdrInfo reads them (org_edrpou,
    /// org_zip, ...). The service is not reachable: no partner is found.
    /// </summary>
    public class CfgPartnerInfoSearsh
    {
        private readonly Ctx ctx;

        public CfgPartnerInfoSearsh(Ctx ctx)
        {
            this.ctx = ctx;
        }

        /// <summary>The records of the partners the service knows of the given EDRPOU codes: none, as it is not reachable.</summary>
        public List<Dictionary<string, string>> DownloadPartnerProp(List<string> edrpouList)
        {
            return new List<Dictionary<string, string>>();
        }
    }
}
