using System.Collections.Generic;

namespace ZvitShared.Mechanics
{
    public partial class Mailer
    {
        /// <summary>The documents sent to the tax office at once, with the department (PDR) they go to.</summary>
        public class SendToPdrParams : List<SendToPdrParam>
        {
            public string DeptPdr { get; set; }

            public string DeptPdrName { get; set; }

            /// <summary>The exchange certificate (its DRFO) of the department's reports.</summary>
            public string DeptRepsDRFO { get; set; }
        }
    }
}
