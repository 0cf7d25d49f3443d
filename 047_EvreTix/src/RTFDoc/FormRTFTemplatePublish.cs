/*
 * The constructors fill the caption, owner and access fields. A click on publish turns them into
 * document attributes, signs the serialized RTF and sends it; only a successful send closes the
 * form with OK. The admin subclass differs by letting the owner be edited and by overriding
 * SignerEDRPOU.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Document;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The publication of the template of the designer to the service of global templates by a user firm: the access
    /// chosen (global 1, personal 2, as GB_ACCESS reads), the template's GUID, owner (the current firm) and access set
    /// as the document's attributes, its RTF signed with a key of the owner (PDRstUtils.CallCertFormForCheckAndSignBlob)
    /// and sent under the owner's group (IRTFTmpl.PublishGlobalTemplate, InsertOrUpdate), as the mass publication and
    /// the designer send it. OK when the template went.
    /// </summary>
    public class FormRTFTemplatePublish : FormZBase
    {
        private readonly RTFDocument _RtfDoc;
        private readonly string _CharCode;
        private readonly string _Name;
        private readonly short _SDocType;
        private readonly string _Guid;

        private Label lbTemplate;
        private Label lbOwner;
        protected TextBox edOwner;
        private ComboBox cbAccess;
        private Button btnPublish;
        private Button btnCancel;

        /// <summary>
        /// The owner is fixed to the current firm and its field is made read-only, so a user firm
        /// can publish only under itself.
        /// </summary>
        public FormRTFTemplatePublish(RTFDocument rtfDoc, string charCode, string name, short sdocType, string guid, int published, short globalAccess)
            : this(rtfDoc, charCode, name, sdocType, guid, published, globalAccess, Client.Globals.CurrentFirmEDRPOU)
        {
            edOwner.ReadOnly = true;
        }

        /// <summary>
        /// An empty or null ownerEDRPOU falls back to the current firm.
        /// </summary>
        protected FormRTFTemplatePublish(RTFDocument rtfDoc, string charCode, string name, short sdocType, string guid, int published, short globalAccess,
            string ownerEDRPOU)
        {
            _RtfDoc = rtfDoc;
            _CharCode = charCode;
            _Name = name;
            _SDocType = sdocType;
            _Guid = guid;
            InitializeComponent();
            lbTemplate.Text = charCode + " " + name + (published > 0 ? " (опубліковано)" : string.Empty);
            edOwner.Text = string.IsNullOrEmpty(ownerEDRPOU) ? Client.Globals.CurrentFirmEDRPOU : ownerEDRPOU;
            // Access 2 selects the personal item (index 1); any other value selects global (index
            // 0).
            cbAccess.SelectedIndex = globalAccess == 2 ? 1 : 0;
        }

        /// <summary>The firm whose key signs the template.</summary>
        protected virtual string SignerEDRPOU
        {
            // Trimmed like the owner in btnPublish_Click, so by default the signer and the owner
            // are the same firm.
            get { return edOwner.Text.Trim(); }
        }

        private void InitializeComponent()
        {
            this.lbTemplate = new Label();
            this.lbOwner = new Label();
            this.edOwner = new TextBox();
            this.cbAccess = new ComboBox();
            this.btnPublish = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lbTemplate.Location = new Point(12, 12);
            this.lbTemplate.Size = new Size(376, 20);
            this.lbOwner.Location = new Point(12, 42);
            this.lbOwner.Size = new Size(140, 20);
            this.lbOwner.Text = "ЄДРПОУ власника:";
            this.edOwner.Location = new Point(160, 40);
            this.edOwner.Size = new Size(228, 20);
            this.cbAccess.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAccess.Items.AddRange(new object[] { "Глобальний доступ", "Персональний доступ" });
            this.cbAccess.Location = new Point(12, 72);
            this.cbAccess.Size = new Size(376, 21);
            this.btnPublish.Location = new Point(176, 108);
            this.btnPublish.Size = new Size(104, 26);
            this.btnPublish.Text = "Опублікувати";
            this.btnPublish.Click += new EventHandler(this.btnPublish_Click);
            this.btnCancel.Location = new Point(284, 108);
            this.btnCancel.Size = new Size(104, 26);
            this.btnCancel.Text = "Скасувати";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(400, 146);
            this.Controls.Add(this.lbTemplate);
            this.Controls.Add(this.lbOwner);
            this.Controls.Add(this.edOwner);
            this.Controls.Add(this.cbAccess);
            this.Controls.Add(this.btnPublish);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Публікація шаблону";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnPublish_Click(object sender, EventArgs e)
        {
            string owner = edOwner.Text.Trim();
            // With an empty owner the click does nothing and the form stays open.
            if (string.IsNullOrEmpty(owner))
                return;
            // Index 1 means access 2; index 0 means the GlobalAccess value.
            int access = cbAccess.SelectedIndex == 1 ? 2 : (int)GlobalTemplateAccessEnum.GlobalAccess;

            // These attributes must be set before ToBinaryString so that the signed bytes carry
            // them. They stay on the document even if signing or sending stops later.
            _RtfDoc.SetAttribute("doc_guid", _Guid);
            _RtfDoc.SetAttribute("doc_gbaccess", Convert.ToString(access));
            _RtfDoc.SetAttribute("doc_owneredrpou", owner);
            // The same code-page 1251 bytes are signed and then sent as RtfBlob.
            byte[] rtfBlob = Encoding.GetEncoding(1251).GetBytes(_RtfDoc.ToBinaryString());
            var blobs = new Dictionary<string, byte[]> { { "TEMPLATE", rtfBlob } };

            Dictionary<string, byte[]> sign;
            // A false result returns with the form still open.
            if (!PDRstUtils.CallCertFormForCheckAndSignBlob(blobs, SignerEDRPOU, out sign))
                return;

            var item = new GlobalTemplateItem(_Guid)
            {
                Charcode = _CharCode,
                EDRPOU = owner,
                Doctype = _SDocType,
                Access = access,
                Name = _Name,
                ModDate = DateTime.Now.Date,
                RtfBlob = rtfBlob
            };
            // When the owner has no group name, the EDRPOU itself is used as the group.
            string group = ObjHelper.GetRTFTmpl.GetGroupName(owner);
            if (string.IsNullOrEmpty(group))
                group = owner;
            string error = string.Empty;
            bool published = ObjHelper.GetRTFTmpl.PublishGlobalTemplate(Client.Globals.UserID, group, GlobalTemplateOperations.InsertOrUpdate,
                item, sign, false, ref error);
            // A reported error is shown and the form stays open, whatever the returned flag says.
            if (!string.IsNullOrEmpty(error))
            {
                MsgBox.Show(error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // When the flag is false and there is no error, the form stays open without a message.
            if (published)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
