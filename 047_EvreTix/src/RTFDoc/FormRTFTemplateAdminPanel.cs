using MELVILIA.Document;
using ZvitClientInterface.Client;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The operator's panel of the administrator firm for the publication of one template: as the users' publication,
    /// but the owner firm (the EDRPOU of the template's group, else the current firm) may be set, and the template is
    /// signed with a key of the administrator firm (the current one), as the mass publication signs.
    /// </summary>
    public class FormRTFTemplateAdminPanel : FormRTFTemplatePublish
    {
        public FormRTFTemplateAdminPanel(RTFDocument rtfDoc, string charCode, string name, short sdocType, string guid, short globalAccess, int published,
            string ownerEDRPOU)
            : base(rtfDoc, charCode, name, sdocType, guid, published, globalAccess, ownerEDRPOU)
        {
            Text = "Публікація шаблону (адміністратор)";
        }

        protected override string SignerEDRPOU
        {
            get { return Client.Globals.CurrentFirmEDRPOU; }
        }
    }
}
