using System.Xml;

namespace ZvitShared.Mechanics
{
    /// <summary>An action of one signer, named by the signer's personal code (DRFO), of the signing matrix.</summary>
    public class DocHrefActionSignDrfoMatrix : DocHrefAction
    {
        public DocHrefActionSignDrfoMatrix(DocHrefActionType action)
            : base(action)
        {
        }

        public string Drfo { get; set; }

        /// <summary>The signer is told by e-mail when the action comes to him.</summary>
        public bool SendEmail { get; set; }

        /// <summary>The action is done by the automatic processing, not by a person.</summary>
        public bool IsAutoProcessing { get; set; }

        /// <summary>The signing level the action stands for (the signer's place in the queue: director, accountant, stamp ...).</summary>
        public ZvitInterface.DocSignState SignState { get; set; }

        protected override void ReadXml(XmlElement element)
        {
            base.ReadXml(element);
            Drfo = element.GetAttribute("DRFO");
            SendEmail = element.GetAttribute("SENDEMAIL") == "1";
            IsAutoProcessing = element.GetAttribute("AUTOPROC") == "1";
            int signState;
            if (int.TryParse(element.GetAttribute("SIGNSTATE"), out signState))
                SignState = (ZvitInterface.DocSignState)signState;
        }

        protected override void WriteXml(XmlElement element)
        {
            base.WriteXml(element);
            element.SetAttribute("DRFO", Drfo ?? string.Empty);
            element.SetAttribute("SENDEMAIL", SendEmail ? "1" : "0");
            element.SetAttribute("AUTOPROC", IsAutoProcessing ? "1" : "0");
            element.SetAttribute("SIGNSTATE", ((int)SignState).ToString());
        }
    }
}
