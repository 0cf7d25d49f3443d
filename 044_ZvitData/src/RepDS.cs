namespace ZvitData {
    public partial class RepDS {

        /// <summary>
        /// The document states that the tax-document helpers of the certification centre's documents write as a
        /// signing row's STATE and the card's status (VALRERELDocHelper: the base of the certificate's document made).
        /// </summary>
        public enum STT {
            stt_UschCreateUCTBase,
        }

        /// <summary>
        /// The card's flags as the RRO register reads them (RepDS.CARD.CARDFLAGS): an archived card has bit 0x2000 of
        /// CARD.FLAGS, the bit the tax invoices' and primary documents' registers keep from deletion. The table stands
        /// as the property CARDTable, since a member and a nested type cannot share the name CARD.
        /// </summary>
        public static class CARD {
            public enum CARDFLAGS { Archive = 0x2000 }
        }

        public partial class DOCSIGNDataTable {

            /// <summary>
            /// A new signing row in the order the document core and the certificate helpers pass its values (code,
            /// card, state, file name, signed data, signer's kind, name for the state body, signature count, file
            /// kind, OCSP/TSP flag). The last argument is the generated form's parent row, which no caller passes.
            /// </summary>
            public DOCSIGNRow AddDOCSIGNRow(decimal CODE, long CARDCODE, decimal STATE, string FILENAME, byte[] SIGNFILE, int SIGNTYPE, string GOVFILENM, int SIGNNUM, int FILETYPE, int TSPOCSP, global::System.Data.DataRow parentRow) {
                return this.AddDOCSIGNRow(CARDCODE, (long)CODE, FILENAME, FILETYPE, GOVFILENM, SIGNFILE, SIGNNUM, STATE, TSPOCSP, SIGNTYPE);
            }
        }

        /// <summary>
        /// The signing rows of one portion of a packet (IReps.GetPacketDocSign, with the portion's packed data beside
        /// it); the signers re-sign the packed data and save it back with the table (IReps.SavePacketDocSign).
        /// </summary>
        [global::System.Serializable]
        public class PACKETDOCSIGNDataTable : global::System.Data.DataTable {

            public PACKETDOCSIGNDataTable() {
                this.TableName = "PACKETDOCSIGN";
                this.Columns.Add("CODE", typeof(long));
                this.Columns.Add("PORTIONCODE", typeof(long));
                this.Columns.Add("CARDCODE", typeof(long));
            }

            protected PACKETDOCSIGNDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
            }

            public int Count {
                get { return this.Rows.Count; }
            }
        }
    }
}
