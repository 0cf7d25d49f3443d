using System.Collections.Generic;
using System.Windows.Forms;
using MELVILIA.Document.MetaInfo;
using EvreTix.RTFDoc.RTFDsgn.RTFFieldPropsHandlers;

namespace EvreTix.RTFDoc.RTFDsgn
{
    /// <summary>
    /// The designer's panel that edits the properties of the item chosen in the template (the field, the group,
    /// the document): FormRTFDsgn holds it as its _EditPropHandler and calls these members.
    /// </summary>
    public interface IEditProperties : IDsgnRtfPropInfoAdapter
    {
        IDsgnPropProvider PropProvider { get; }
        bool CancelValidate { get; }
        Dictionary<DsgnPropItemDescriptor, Control> PropDescriptorControlsList { get; }
        void SetNewPropInfoProvider(IDsgnPropProvider newPropProvider);
        void ClearContent();
        void RefreshData();
        PropertyXInfo GetNewPropInfo(string newName);
    }
}
