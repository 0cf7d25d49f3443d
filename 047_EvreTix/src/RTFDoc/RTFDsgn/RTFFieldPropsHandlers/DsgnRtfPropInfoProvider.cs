/*
 * Backs the field-properties panel of the RTF template designer. It loads property-item
 * descriptors from an embedded XML resource, then answers for each descriptor name whether the
 * item is visible or read-only, what value to show, and how to store an edited value. Edits go
 * into _NewPropInfo, which is a clone for ordinary fields and the passed object itself for table
 * nodes; OnSave later merges it into, or swaps it for, the original property. SubscribeToEvents
 * uses editor fields that InitControl assigns, so InitControl must run first for each item.
 * Checkbox and combo handlers call OnReInit to recompute lists and visibility, and every text or
 * check change sets the Modified flag that OnSave requires.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Infragistics.Win.UltraWinTree;
using MELVILIA.Document.MetaInfo;
using Infragistics.Win;
using ZvitInterface.RTFDoc;
using ZvitShared.TextControl;
using ZvitShared.TextControl.RTFFieldPropsHandlers;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ZvitInterface;
using Infragistics.Win.UltraWinToolTip;
using ZvitShared.Resource;
using MELVILIA.Document.Setter;
using Infragistics.Win.UltraWinDock;
using MELVILIA.Report.Info;
using MELVILIA.Config;
using System.Text.RegularExpressions;

namespace EvreTix.RTFDoc.RTFDsgn.RTFFieldPropsHandlers
{
    using Utils = ZvitClientInterface.Utils;
    using MELVILIA.Document;
    using ZvitShared.TextControl;

    /// <summary>
    /// Each public member that takes a descriptor name resolves it through the base indexer first.
    /// An unknown name is treated as absent: IsReadOnly returns true, IsVisible false,
    /// GetPropertyValue null and Validate false (no error), while SetPropertyValue and InitControl
    /// do nothing. SubscribeToEvents is the exception, since it compares the raw name and never
    /// looks it up.
    /// </summary>
    class DsgnRtfPropInfoProvider : DsgnPropProviderBase
    {
        /// <summary>
        /// Joins the drop-down values that OnReInit keeps after validation. OnReInit splits the
        /// stored list on the same ';' character, so changing one without the other would merge or
        /// break entries.
        /// </summary>
        public const char SEP = ';';
        /// <summary>
        /// These strings are the item names read from the XML resource. For many items they are
        /// also the keys under which SetPropertyValue stores values in ExtendedProperties. Other
        /// items map to dedicated members instead: "name" to Description, "id" to Name, "digit" to
        /// Digits and "maxlength" to MaxLength.
        /// </summary>
        private const string NAME_DESCRIPTOR = "name";
        public const string ID_DESCRIPTOR = "id";
        private const string TYPE_DESCRIPTOR = "type";
        private const string DIGIT_DESCRIPTOR = "digit";
        private const string MINDIGIT_DESCRIPTOR = "minDigit";
        private const string MAXLENGTH_DESCRIPTOR = "maxlength";
        private const string DATEFORMAT_DESCRIPTOR = "dateformat";
        private const string FLOATFORMAT_DESCRIPTOR = "floatformat";
        private const string TIMEFORMAT_DESCRIPTOR = "timeformat";
        private const string INEFORM_DESCRIPTOR = "ineform";
        private const string TRIADS_DESCRIPTOR = "triads";
        private const string DECIMALSTR_DESCRIPTOR = "decimalstr";
        private const string DIGITSEPARATOR_DESCRIPTOR = "digitseparator";
        /// <summary>
        /// LoadPropsFromXML drops this item unless the document part is the footer, so it exists
        /// only for footer fields.
        /// </summary>
        private const string OP_LINK_FIELD_LIST_DESCRIPTOR = "oplfieldsl";
        private const string EDITABLE_DESCRIPTOR = "editable";
        private const string DROP_DOWN_LIST_DESCRIPTOR = "dropdownlist";
        private const string LINKS_FIELD_LIST_DESCRIPTOR = "linkslist";
        private const string DISABLE_EDIT_DESCRIPTOR = "disedit";
        private const string NULLVALUE_DESCRIPTOR = "nullvalue";
        private const string NOPRINTED_DESCRIPTOR = "hidden";
        private const string INTSTR_DESCRIPTOR = "intstr";
        private const string AUTOINC_DESCRIPTOR = "autoinc";
        private const string TOOLTIP_DESCRIPTOR = "tooltip";
        private const string SPLIT_DESCRIPTOR = "split";
        private const string ALIGNSPLIT_DESCRIPTOR = "alignsplit";
        private const string INVISIBLE_DESCRIPTOR = "invisible";
        private const string BARCODE_DESCRIPTOR = "barcode";
        private const string BARCODETYPE_DESCRIPTOR = "barcodeType";
        private const string BARCODEWIDTH_DESCRIPTOR = "barcodeWidth";
        private const string BARCODEHEIGHT_DESCRIPTOR = "barcodeHeight";
        private const string SPR_TABLE_DESCRIPTOR = "sprTable";
        private const string SPR_FIELD_DESCRIPTOR = "sprField";
        private const string SPR_FILTER_DESCRIPTOR = "sprFilter";
        private const string FLOATSEPARATOR_DESCRIPTOR = "floatSprType";
        private const string DECIMALSTRTYPE_DESCRIPTOR = "decimalStrType";
        private const string DECIMALSTRLANG_DESCRIPTOR = "decimalStrLang";
        private const string IGNOREZEROVALUES_DESCRIPTOR = "IgnoreZeroValues";
        private const string RESTRICTNONSPRVALUES_DESCRIPTOR = "restrictNonSprValues";
        public const string SIGNERFIELD_DESCRIPTOR = "SignerField";
        private const string PRINTPDF_DESCRIPOTR = "PrintPDF";
        private const string CHECKBOXVISIBLE_DESCRIPTOR = "CheckBoxVisible";
        private const string CHECKBOXISPRESENTED_DESCRIPTOR = "CheckBoxIsPresented";
        public const string PARTNERSIGNERFIELD_DESCRIPTOR = "PartnerSignerField";
        private const string DROPDOWNLISTTYPE_DESCRIPTOR = "dropdownlistType";
        private const string BLOCKEDITINGBYRECEIVER_DESCRIPTOR = "BlockReceiverEditing";

        /// <summary>
        /// The three image items apply only to fields whose Name starts with "IMGFIELD". IsVisible
        /// hides them elsewhere, and SetPropertyValue removes their stored values for any other
        /// field.
        /// </summary>
        public const string IMAGETYPE_DESCRIPTOR = "ImageType";
        public const string IMAGESIDE_DESCRIPTOR = "ImageSide";
        public const string IMAGENUMBER_DESCRIPTOR = "ImageNumber";

        /// <summary>
        /// Keys of the editor buttons that InitControl attaches to text editors. A single click
        /// handler, rightEditorButton_Click, dispatches on these keys.
        /// </summary>
        private const string DROPDOWN_KEY = "dropdown";
        private const string LINKED_KEY = "linked";
        private const string SPR_ADD_KEY = "spr_add";
        private const string SPR_CLEAR_KEY = "spr_clear";

        private MELVILIA.Document.RTFDocument _RTFDocument;

        private UltraTreeNode _ActiveTreeNode;
        /// <summary>
        /// The property handed to the constructor. OnSave either copies selected settings onto it
        /// or uses its Name as the key when the edited copy replaces it.
        /// </summary>
        private PropertyXInfo _OldPropInfo;
        /// <summary>
        /// The working property that every getter and setter reads and writes. It is a clone for
        /// ordinary fields and the same object as _OldPropInfo for table nodes.
        /// </summary>
        private PropertyXInfo _NewPropInfo;
        /// <summary>
        /// Null for a field of the document class itself. Otherwise it is the table that owns the
        /// field, which changes where OnSave writes and how OldFullPropInfoName is built.
        /// </summary>
        private PropertyXInfo _TablePropInfo;
        private RTFDocPart _RtfDocPart;
        /// <summary>
        /// Created on the first duplicate-identifier error in Validate and reused afterwards. It is
        /// also hidden again when a later identifier is valid.
        /// </summary>
        private UltraToolTipManager _ErrToolTipManager;
        /// <summary>
        /// Set only by the longer constructor. It stays false otherwise, and IsVisible then hides
        /// both signer items.
        /// </summary>
        private bool _PresntedOnTempalte;
        private bool _GlobalReadOnly;
        /// <summary>
        /// True for node kinds other than plain, counter, table and simple fields. Choosing a
        /// dictionary through the editor button clears it, which makes type and identifier
        /// editable.
        /// </summary>
        private bool _TreeNodeTypeReadOnly;
        private bool _IsTableTreeNode;
        private RTFTreeNodeKind _FieldKind;
        /// <summary>
        /// Raised by control change handlers, by dictionary edits and by reading a date or time
        /// format that is still unset. OnSave does nothing while it is false and resets it after
        /// saving.
        /// </summary>
        private bool _Modified = false;

        /// <summary>
        /// Every control passed to SubscribeToEvents is recorded here so that Dispose can detach
        /// the modified-flag handlers.
        /// </summary>
        List<Control> _ControlListWithChangeEvents;
        List<UltraCheckEditor> _ControlListWithCheckedChangeEvents;

        /// <summary>
        /// The editor fields stay null until InitControl receives the matching item. Handlers and
        /// visibility rules that read them directly assume that InitControl has already run.
        /// </summary>
        UltraComboEditor _ComboType;
        UltraComboEditor _ComboDigitSep;
        UltraComboEditor _ComboNullSep;
        UltraComboEditor _ComboBarCode;
        UltraComboEditor _ComboDecimalStrType;
        UltraComboEditor _ComboDecimalStrLang;
        UltraComboEditor _ComboSprFields;
        UltraComboEditor _ComboDateFormat;
        UltraComboEditor _ComboTimeFormat;
        UltraComboEditor _ComboSprFloatFormat;
        UltraComboEditor _ComboDropdownListType;
        UltraComboEditor _ComboImageType;
        UltraComboEditor _ComboImageSide;

        UltraTextEditor _DropDownList;
        UltraTextEditor _LinkedList;
        UltraTextEditor _SprTableList;

        UltraCheckEditor _CheckEdUseTriads;
        UltraCheckEditor _CheckEdBarcode;
        UltraCheckEditor _CheckEdInvisible;
        UltraCheckEditor _CheckEdSplitReverse;
        UltraCheckEditor _CheckEdDecimalStr;
        UltraCheckEditor _CheckEdIgnoreZero;
        UltraCheckEditor _CheckEdSigner;
        UltraCheckEditor _CheckEdPartnerSigner;

        UltraNumericEditor _NumericEdMaxLength;
        UltraNumericEditor _NumericDigitEditor;
        UltraNumericEditor _NumericEdBarcodeWidth;
        UltraNumericEditor _NumericEdBarcodeHeight;
        UltraNumericEditor _NumericEdImageNumber;
        /// <summary>
        /// Table of system fields. A field whose Name matches one of its columns gets no drop-down
        /// list items.
        /// </summary>
        DataTable _RTFSysFldShema;

        DockableControlPane _DocPropPane;

        /// <summary>
        /// Loaded once in the constructor. GetPropertyValue uses it to turn the stored dictionary
        /// id and group into a display name.
        /// </summary>
        DictionaryInfoList _LoadedDic;

        /// <summary>
        /// The identifier editor that Validate attaches its balloon tip to and focuses on a
        /// duplicate.
        /// </summary>
        UltraTextEditor _TEToolTiped;

        /// <summary>
        /// Delegates to the main constructor, then records whether the field is presented on the
        /// template.
        /// </summary>
        internal DsgnRtfPropInfoProvider(PropertyXInfo propInfo, PropertyXInfo tablePropInfo, UltraTreeNode activeTreeNode, bool readOnly, RTFTreeNodeKind treeNodeFldKind, MELVILIA.Document.RTFDocument rtfDocument, RTFDocPart rtfDocPart, DataTable rtfSysFld, DockableControlPane docPropPane, bool presentedOnTemplate)
            : this(propInfo, tablePropInfo, activeTreeNode, readOnly, treeNodeFldKind, rtfDocument, rtfDocPart, rtfSysFld, docPropPane)
        {
            _PresntedOnTempalte = presentedOnTemplate;
        }

        /// <summary>
        /// Decimal separator used to build the numeric samples in the null-value combo. It stays
        /// ',' until ChangeFloatSeperator finds a selection in the separator combo.
        /// </summary>
        char devider = ',';

        internal DsgnRtfPropInfoProvider(PropertyXInfo propInfo, PropertyXInfo tablePropInfo, UltraTreeNode activeTreeNode, bool readOnly, RTFTreeNodeKind treeNodeFldKind, MELVILIA.Document.RTFDocument rtfDocument, RTFDocPart rtfDocPart, DataTable rtfSysFld, DockableControlPane docPropPane)
        {
            _OldPropInfo = propInfo;
            _TablePropInfo = tablePropInfo;
            _ActiveTreeNode = activeTreeNode;
            _GlobalReadOnly = readOnly;
            // Only plain, counter, table and simple fields keep type and identifier editable.
            // Every other node kind starts with them locked.
            _TreeNodeTypeReadOnly = !(treeNodeFldKind == RTFTreeNodeKind.RTFField 
                || treeNodeFldKind == RTFTreeNodeKind.CounterField 
                || treeNodeFldKind == RTFTreeNodeKind.RTFTableEx 
                || treeNodeFldKind == RTFTreeNodeKind.SimpleField);
            _IsTableTreeNode = treeNodeFldKind == RTFTreeNodeKind.RTFTableEx;
            _FieldKind = treeNodeFldKind;
            _RTFDocument = rtfDocument;
            _RtfDocPart = rtfDocPart;
            _RTFSysFldShema = rtfSysFld;
            _DocPropPane = docPropPane;

            // Table nodes edit the passed object directly, so their name change takes effect
            // without OnSave. OnSave in fact skips table nodes.
            if (_IsTableTreeNode)
            {
                _NewPropInfo = propInfo;
            }
            else
            {
                // Ordinary fields work on the result of PropertyHelper.GetCloneProperty. Edits
                // therefore stay apart from _OldPropInfo until OnSave merges them.
                _NewPropInfo = PropertyHelper.GetCloneProperty(propInfo);
            }

            // Date is turned into DateTime in the working property. The date-format setter and the
            // drop-down date check test only DateTime, so without this step a Date field could not
            // store a format.
            if (_NewPropInfo.Type == TypeProperty.Date)
                SetterPropertyInfo.SetParam(_NewPropInfo, TYPE_DESCRIPTOR, TypeProperty.DateTime);
            // Both lists must exist before any control is subscribed. The descriptor list must be
            // filled before any lookup by name.
            _ControlListWithChangeEvents = new List<Control>();
            _ControlListWithCheckedChangeEvents = new List<UltraCheckEditor>();
            InitDescriptorList();

            _LoadedDic = PropertyHelper.GetDicList(_RTFDocument);
        }

        public override bool Modified
        {
            get
            {
                return _Modified;
            }

            set
            {
                _Modified = value;
            }
        }

        public override bool ReadOnly
        {
            get
            {
                return _GlobalReadOnly;
            }
        }

        public bool TreeNodeTypeReadOnly
        {
            get
            {
                return _TreeNodeTypeReadOnly;
            }
        }

        public override Control ToolTipedControl
        {
            get
            {
                return _TEToolTiped;
            }

            set
            {
                _TEToolTiped = value as UltraTextEditor;
            }
        }
        public PropertyXInfo TablePropInfo
        {
            get
            {
                return _TablePropInfo;
            }
        }

        public PropertyXInfo NewPropInfo
        {
            get
            {
                return _NewPropInfo;
            }
        }

        public PropertyXInfo OldPropInfo
        {
            get
            {
                return _OldPropInfo;
            }
        }

        public bool IsTableTreeNode
        {
            get
            {
                return _IsTableTreeNode;
            }
        }

        /// <summary>
        /// Clears and reloads the descriptors from the XML resource. Every OnReInit therefore
        /// rebuilds the list from scratch instead of patching it.
        /// </summary>
        protected void InitDescriptorList()
        {
            _PropItemDescriptorList.Clear();
            LoadPropsFromXML();
        }

        /// <summary>
        /// Reports the value type of the original property. A dictionary-backed string reports the
        /// dictionary's value type instead.
        /// </summary>
        protected TypeProperty OldPropInfoTypeResolved
        {
            get
            {
                if (_OldPropInfo.Type == TypeProperty.StringFromDictionary)
                {
                    return _OldPropInfo.DicType;
                }
                return _OldPropInfo.Type;
            }
        }

        /// <summary>
        /// Same rule as OldPropInfoTypeResolved, with one addition. A checkbox flag wins first, so
        /// a field that SetPropertyValue stored as String with IsCheckBoxType true is still
        /// reported as Bool, and the type combo shows Bool again.
        /// </summary>
        protected TypeProperty NewPropInfoTypeResolved
        {
            get
            {
                if (_NewPropInfo.IsCheckBoxType.HasValue && _NewPropInfo.IsCheckBoxType.GetValueOrDefault())
                {
                    return TypeProperty.Bool;
                }

                if (_NewPropInfo.Type == TypeProperty.StringFromDictionary)
                {
                    return _NewPropInfo.DicType;
                }

                return _NewPropInfo.Type;
            }
        }

        public override string Caption
        {
            get
            {
                return "Властивості поля";
            }
        }

        private void LoadPropsFromXML()
        {
            // The resource name must match the embedded XML file's manifest name exactly. It is
            // resolved against the executing assembly.
            System.Reflection.Assembly currentAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            string assemblyFileName = @"EvreTix.RTFDoc.RTFDsgn.RTFFieldPropsHandlers.DsgnPropItems.xml";
            System.Xml.XmlDocument xmlDoc;
            using (System.IO.Stream stream = currentAssembly.GetManifestResourceStream(assemblyFileName))
            {
                xmlDoc = MELVILIA.Config.XmlUtils.Load(stream);
            }
            // Each item element anywhere under an items element becomes one descriptor, in
            // document order. That order is the order of the panel's items.
            System.Xml.XmlNodeList xmlDescriptorsItems = xmlDoc.SelectNodes("//items/item");
            if (xmlDescriptorsItems == null)
            {
                return;
            }
            DsgnPropItemDescriptor descriptor;
            foreach (System.Xml.XmlNode xmlNode in xmlDescriptorsItems)
            {
                // The ctrltype, notempty, caption and name attributes are all required. A missing
                // attribute makes GetNamedItem return null and the Value access throw. Enum.Parse
                // throws on an unknown control type, and Boolean.Parse accepts only "true" or
                // "false" in any letter case.
                DsgnPropItemDescriptorControlType type = (DsgnPropItemDescriptorControlType)Enum.Parse(typeof(DsgnPropItemDescriptorControlType), xmlNode.Attributes.GetNamedItem("ctrltype").Value);
                bool notEmpty = Boolean.Parse(xmlNode.Attributes.GetNamedItem("notempty").Value);
                descriptor = new DsgnPropItemDescriptor()
                {
                    ControlType = type,
                    PropItemCaption = xmlNode.Attributes.GetNamedItem("caption").Value,
                    PropItemName = xmlNode.Attributes.GetNamedItem("name").Value,
                    NotEmpty = notEmpty
                };
                // The linked-fields item is kept only for the footer part. Elsewhere it is skipped
                // before it is added, so lookups by that name find nothing there.
                if (_RtfDocPart != RTFDocPart.Footer && descriptor.PropItemName == OP_LINK_FIELD_LIST_DESCRIPTOR)
                {
                    continue;
                }
                _PropItemDescriptorList.Add(descriptor);
            }
        }

        /// <summary>
        /// Global read-only, or an unknown name, locks everything. Otherwise table nodes, then
        /// per-item rules, decide.
        /// </summary>
        public override bool IsReadOnly(string propItemDescriptorName)
        {
            if (_GlobalReadOnly)
            {
                return true;
            }
            DsgnPropItemDescriptor descriptor = this[propItemDescriptorName];
            if (descriptor == null)
            {
                return true;
            }
            // A table node exposes only its display name for editing.
            if (_IsTableTreeNode)
            {
                return descriptor.PropItemName != NAME_DESCRIPTOR;
            }
            switch (descriptor.PropItemName)
            {
                // A field bound to a dictionary may always rename its caption, even when its node
                // kind locks type and identifier.
                case NAME_DESCRIPTOR:
                    {
                        if (!String.IsNullOrEmpty(_NewPropInfo.Dictionary))
                        {
                            return false;
                        }
                        return _TreeNodeTypeReadOnly;
                    }
                    

                // Type and identifier follow the node-kind lock. Choosing a dictionary lifts that
                // lock, because the click handler clears _TreeNodeTypeReadOnly.
                case TYPE_DESCRIPTOR:
                case ID_DESCRIPTOR:
                    return _TreeNodeTypeReadOnly;
                case DIGIT_DESCRIPTOR:
                case MINDIGIT_DESCRIPTOR:
                case MAXLENGTH_DESCRIPTOR:
                case NULLVALUE_DESCRIPTOR:
                case DATEFORMAT_DESCRIPTOR:
                case DECIMALSTR_DESCRIPTOR:
                case FLOATFORMAT_DESCRIPTOR:
                case BARCODETYPE_DESCRIPTOR:
                case TRIADS_DESCRIPTOR:
                case DIGITSEPARATOR_DESCRIPTOR:
                case DECIMALSTRTYPE_DESCRIPTOR:
                case DECIMALSTRLANG_DESCRIPTOR:
                case FLOATSEPARATOR_DESCRIPTOR:
                case IGNOREZEROVALUES_DESCRIPTOR:
                    {
                        // These formatting items are checked in three steps: numeric, date, then
                        // string. Each later step that applies overwrites retVal, so the last
                        // matching block decides. A result still null at the end becomes false.
                        bool? retVal = null;
                        if (NewPropInfoTypeResolved != TypeProperty.Double)
                        {
                            if (descriptor.PropItemName == DIGIT_DESCRIPTOR
                                || descriptor.PropItemName == MINDIGIT_DESCRIPTOR
                                || descriptor.PropItemName == DECIMALSTR_DESCRIPTOR
                                || descriptor.PropItemName == FLOATFORMAT_DESCRIPTOR
                                || descriptor.PropItemName == DIGITSEPARATOR_DESCRIPTOR
                                || descriptor.PropItemName == NULLVALUE_DESCRIPTOR
                                || descriptor.PropItemName == BARCODETYPE_DESCRIPTOR
                                || descriptor.PropItemName == FLOATSEPARATOR_DESCRIPTOR
                                || descriptor.PropItemName == DECIMALSTRTYPE_DESCRIPTOR
                                || descriptor.PropItemName == DECIMALSTRLANG_DESCRIPTOR
                                || descriptor.PropItemName == IGNOREZEROVALUES_DESCRIPTOR
                                
                                )
                            {
                                retVal = true;
                            }
                            else
                            {
                                retVal = false;
                            }
                        }
                        if (NewPropInfoTypeResolved != TypeProperty.DateTime
                            && NewPropInfoTypeResolved != TypeProperty.Date)
                        {
                            if (descriptor.PropItemName == DATEFORMAT_DESCRIPTOR)
                            {
                                retVal = true;
                            }
                            else
                            {
                                retVal = false;
                            }
                        }
                        else if (NewPropInfoTypeResolved == TypeProperty.Time
                            && descriptor.PropItemName == DATEFORMAT_DESCRIPTOR)
                        {
                            retVal = true;
                        }

                        if (NewPropInfoTypeResolved != TypeProperty.String)
                        {
                            if (descriptor.PropItemName == MAXLENGTH_DESCRIPTOR)
                            {
                                retVal = true;
                            }
                            else
                            {
                                retVal = false;
                            }
                        }

                        if (!retVal.HasValue) retVal = false;
                        return retVal.Value;
                    }
                    
                // These three editors have read-only text boxes. Their values change only through
                // the dialogs opened by the editor buttons in rightEditorButton_Click.
                case SPR_TABLE_DESCRIPTOR:
                case OP_LINK_FIELD_LIST_DESCRIPTOR:
                case DROP_DOWN_LIST_DESCRIPTOR:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Visibility depends on the resolved type and on the live check state of related editors.
        /// Handlers therefore call OnReInit after those editors change so that the panel asks
        /// again.
        /// </summary>
        public override bool IsVisible(string propItemDescriptorName)
        {
            DsgnPropItemDescriptor descriptor = this[propItemDescriptorName];
            if (descriptor == null)
            {
                return false;
            }

            // A table node shows only its caption, its identifier and the ineform flag.
            if (_IsTableTreeNode)
            {
                return descriptor.PropItemName == NAME_DESCRIPTOR
                    || descriptor.PropItemName == ID_DESCRIPTOR
                    || descriptor.PropItemName == INEFORM_DESCRIPTOR;
            }

            TypeProperty type = NewPropInfoTypeResolved;

            // A Name containing "IMAGEFIELD" anywhere shows only caption and identifier.
            if (_NewPropInfo.Name.Contains("IMAGEFIELD") && descriptor.PropItemName != NAME_DESCRIPTOR && descriptor.PropItemName != ID_DESCRIPTOR)
                return false;

            // A Name starting with "IMGFIELD" additionally shows the three image items. Everything
            // else is hidden for such a field.
            if (_NewPropInfo.Name.StartsWith("IMGFIELD") && descriptor.PropItemName != NAME_DESCRIPTOR && descriptor.PropItemName != ID_DESCRIPTOR
                    && descriptor.PropItemName != IMAGETYPE_DESCRIPTOR && descriptor.PropItemName != IMAGESIDE_DESCRIPTOR && descriptor.PropItemName != IMAGENUMBER_DESCRIPTOR)
                return false;

            switch (descriptor.PropItemName)
            {
                case DIGIT_DESCRIPTOR:
                case MINDIGIT_DESCRIPTOR:
                case DECIMALSTR_DESCRIPTOR:
                case FLOATFORMAT_DESCRIPTOR:
                case FLOATSEPARATOR_DESCRIPTOR:
                case IGNOREZEROVALUES_DESCRIPTOR:
                    return type == TypeProperty.Double;
                case TRIADS_DESCRIPTOR:
                    return type == TypeProperty.Double || type == TypeProperty.Long;
                case DIGITSEPARATOR_DESCRIPTOR:
                    // An unchecked triads editor hides the separator at once. Otherwise the
                    // separator needs a numeric type, and triads either stored as true or
                    // currently checked.
                    if (_CheckEdUseTriads != null && !_CheckEdUseTriads.Checked)
                    {
                        return false;
                    }

                    return ((type == TypeProperty.Double || type == TypeProperty.Long) && _NewPropInfo != null && _NewPropInfo.ExtendedProperties.Contains(TRIADS_DESCRIPTOR) 
                            || (type == TypeProperty.Double || type == TypeProperty.Long) && _CheckEdUseTriads != null && _CheckEdUseTriads.Checked)
                            && (Convert.ToBoolean(_NewPropInfo.ExtendedProperties[TRIADS_DESCRIPTOR]) || (_CheckEdUseTriads != null && _CheckEdUseTriads.Checked));

                // Same pattern for the barcode sub-items. An unchecked barcode editor hides them;
                // otherwise a String field needs barcode either stored as true or checked.
                case BARCODETYPE_DESCRIPTOR:
                case BARCODEWIDTH_DESCRIPTOR:
                case BARCODEHEIGHT_DESCRIPTOR:
                    if (_CheckEdBarcode != null && !_CheckEdBarcode.Checked)
                    {
                        return false;
                    }
                    return (type == TypeProperty.String && _NewPropInfo != null && _NewPropInfo.ExtendedProperties.Contains(BARCODE_DESCRIPTOR) 
                        || type == TypeProperty.String && _CheckEdBarcode.Checked)
                        && (Convert.ToBoolean(_NewPropInfo.ExtendedProperties[BARCODE_DESCRIPTOR]) || (_CheckEdBarcode != null && _CheckEdBarcode.Checked));

                // The amount-in-words sub-items follow the decimalstr checkbox in the same way,
                // but only for Double fields.
                case DECIMALSTRTYPE_DESCRIPTOR:
                case DECIMALSTRLANG_DESCRIPTOR:
                    if (_CheckEdDecimalStr != null && !_CheckEdDecimalStr.Checked)
                    {
                        return false;
                    }
                    return (type == TypeProperty.Double && _NewPropInfo != null && _NewPropInfo.ExtendedProperties.Contains(DECIMALSTR_DESCRIPTOR)
                        || type == TypeProperty.Double && _CheckEdDecimalStr.Checked)
                        && (Convert.ToBoolean(_NewPropInfo.ExtendedProperties[DECIMALSTR_DESCRIPTOR]) || (_CheckEdDecimalStr != null && _CheckEdDecimalStr.Checked));
                case MAXLENGTH_DESCRIPTOR:
                    return type == TypeProperty.String;
                case DATEFORMAT_DESCRIPTOR:
                    return type == TypeProperty.DateTime || type == TypeProperty.Date;
                case TIMEFORMAT_DESCRIPTOR:
                    return type == TypeProperty.Time;
                case PRINTPDF_DESCRIPOTR:
                case BARCODE_DESCRIPTOR:
                    return type == TypeProperty.String;
                // Checking invisible also unchecks the signer and partner-signer editors here, as
                // a side effect of asking for visibility. Signers are shown only on String fields
                // presented on the template and not invisible.
                case SIGNERFIELD_DESCRIPTOR:
                case PARTNERSIGNERFIELD_DESCRIPTOR:
                    {
                        if (_CheckEdInvisible.Checked)
                        {
                            if (descriptor.PropItemName == SIGNERFIELD_DESCRIPTOR)
                            {
                                _CheckEdSigner.Checked = false;
                            }
                            else if (descriptor.PropItemName == PARTNERSIGNERFIELD_DESCRIPTOR)
                            {
                                _CheckEdPartnerSigner.Checked = false;
                            }
                        }

                        return type == TypeProperty.String
                            && _PresntedOnTempalte && !_CheckEdInvisible.Checked;
                    }

                case IMAGETYPE_DESCRIPTOR:
                case IMAGESIDE_DESCRIPTOR:
                    return _NewPropInfo.Name.StartsWith("IMGFIELD");

                case IMAGENUMBER_DESCRIPTOR:
                    // The number item is shown only while the image-type combo has its first entry
                    // selected. That entry is the one InitControl adds with value 0.
                    return _NewPropInfo.Name.StartsWith("IMGFIELD") && _ComboImageType.SelectedIndex == 0;

                case INTSTR_DESCRIPTOR:
                    return type == TypeProperty.Long;
                case AUTOINC_DESCRIPTOR:
                    return _FieldKind == RTFTreeNodeKind.CounterField && type == TypeProperty.Long;
                // Counter fields never show split. A String field shows it only while max length
                // is above zero, and unchecks split otherwise. For example, max length 0 hides
                // split and clears the check. A DateTime field reaches the final return true;
                // other types are hidden.
                case SPLIT_DESCRIPTOR:
                    if (_FieldKind == RTFTreeNodeKind.CounterField)
                    {
                        return false;
                    }
                    if (type == TypeProperty.String)
                    {
                        bool enabled = _NumericEdMaxLength != null && _NumericEdMaxLength.Value != DBNull.Value && Convert.ToInt32(_NumericEdMaxLength.Value) > 0;
                        if (!enabled)
                        {
                            _CheckEdSplitReverse.Checked = false;
                        }
                        return enabled;

                    }
                    if (type != TypeProperty.DateTime)
                    {
                        return false;
                    }
                    break;
                case ALIGNSPLIT_DESCRIPTOR:
                    return _CheckEdSplitReverse != null && _CheckEdSplitReverse.Checked;
                // The dictionary picker is offered only when type and identifier are editable.
                case SPR_TABLE_DESCRIPTOR:

                    return !_TreeNodeTypeReadOnly;
                // Dictionary field, filter and restriction make sense only once a dictionary is
                // set.
                case SPR_FIELD_DESCRIPTOR:
                case SPR_FILTER_DESCRIPTOR:
                case RESTRICTNONSPRVALUES_DESCRIPTOR:
                    {
                        return !String.IsNullOrEmpty(_NewPropInfo.Dictionary);
                    }

                case CHECKBOXVISIBLE_DESCRIPTOR:
                    return type == TypeProperty.Bool;
                // System fields and checkbox fields get no drop-down list.
                case DROP_DOWN_LIST_DESCRIPTOR:
                case DROPDOWNLISTTYPE_DESCRIPTOR:
                    return !_RTFSysFldShema.Columns.Contains(_NewPropInfo.Name) && type != TypeProperty.Bool;

                // The item stays in the descriptor list but is never displayed. It still takes
                // part in getting, setting and saving.
                case CHECKBOXISPRESENTED_DESCRIPTOR:
                    return false;

                default:
                    return true;
            }
            return true;
        }

        /// <summary>
        /// Maps each item to a member or an ExtendedProperties entry of _NewPropInfo. Stored
        /// entries take precedence over per-item defaults.
        /// </summary>
        public override object GetPropertyValue(string propItemDescriptorName)
        {
            DsgnPropItemDescriptor descriptor = this[propItemDescriptorName];
            if (descriptor == null)
            {
                return null;
            }
            string itemName = descriptor.PropItemName;
            switch (itemName)
            {
                case DATEFORMAT_DESCRIPTOR:
                case TIMEFORMAT_DESCRIPTOR:
                    {
                        // Reading an unset format on a date or time field marks the provider
                        // modified. OnSave will then run even if the user changed nothing.
                        if (_NewPropInfo.CustomDateFormat == null)
                        {
                            if (_NewPropInfo.Type == TypeProperty.DateTime || _NewPropInfo.Type == TypeProperty.Date || _NewPropInfo.Type == TypeProperty.Time)
                            {
                                _Modified = true;
                            }
                        }
                        return _NewPropInfo.CustomDateFormat;
                    }
                    
                // Falls back to Int_Fract when the "floatfrmt" entry is missing or is not a
                // defined RtfFloatFormat name.
                case FLOATFORMAT_DESCRIPTOR:
                    {
                        RtfFloatFormat retVal = RtfFloatFormat.Int_Fract;
                        if (_NewPropInfo.ExtendedProperties.Contains("floatfrmt")
                            && Enum.IsDefined(typeof(RtfFloatFormat), _NewPropInfo.ExtendedProperties["floatfrmt"].ToString()))
                        {
                            retVal = (RtfFloatFormat)Enum.Parse(typeof(RtfFloatFormat), _NewPropInfo.ExtendedProperties["floatfrmt"].ToString());
                        }
                        return retVal;
                    }
                case TYPE_DESCRIPTOR:
                    return NewPropInfoTypeResolved;
                case NAME_DESCRIPTOR:
                    return _NewPropInfo.Description;
                case ID_DESCRIPTOR:
                    return _NewPropInfo.Name;
                case DIGIT_DESCRIPTOR:
                    // Negative digits come back as DBNull, so the nullable editor shows empty.
                    return _NewPropInfo.Digits < 0 ? (object)DBNull.Value : _NewPropInfo.Digits;
                case MAXLENGTH_DESCRIPTOR:
                    // A max length of 0 is shown as empty. Storing an empty editor writes 0 back,
                    // so the two directions round-trip.
                    return _NewPropInfo.MaxLength == 0 ? (object)DBNull.Value : _NewPropInfo.MaxLength;
                case DECIMALSTR_DESCRIPTOR:
                    bool res = false;
                    // The decimalstr item is kept under the key "isnumsrt", not under its own
                    // name.
                    if (_NewPropInfo.ExtendedProperties.Contains("isnumsrt"))
                    {
                        res = Convert.ToBoolean(_NewPropInfo.ExtendedProperties["isnumsrt"]);
                    }
                    return res;
                case DISABLE_EDIT_DESCRIPTOR:
                    return _NewPropInfo.IsEditable == EEditableValue.NOT_Editable;
                case RESTRICTNONSPRVALUES_DESCRIPTOR:
                    return _NewPropInfo.IsNonSprValuesRestricted == ERestrictedNonSprValue.Restricted;
                case NULLVALUE_DESCRIPTOR:
                    {
                        // A missing null-value format is shown as "-", which is also the first
                        // entry of the null-value combo.
                        string retVal = "-";
                        if (_NewPropInfo != null && _NewPropInfo.NullFormatVal != null)
                        {
                            retVal = _NewPropInfo.NullFormatVal;
                        }
                        return retVal;
                    }

                case AUTOINC_DESCRIPTOR:
                    // Returns the stored nullable value boxed when set, otherwise false. Callers
                    // therefore never see null here.
                    return _NewPropInfo.IsAutoIncType.HasValue ? _NewPropInfo.IsAutoIncType : false;
                case SPLIT_DESCRIPTOR:
                    return _NewPropInfo.SplitReverse.HasValue ? _NewPropInfo.SplitReverse : false;
                case ALIGNSPLIT_DESCRIPTOR:
                    {
                        SplitAlign retVal = SplitAlign.Left;

                        if (_NewPropInfo.ExtendedProperties.Contains(itemName) 
                            && Enum.IsDefined(typeof(SplitAlign), _NewPropInfo.ExtendedProperties[itemName].ToString()))
                        {
                            retVal = (SplitAlign)Enum.Parse(typeof(SplitAlign), _NewPropInfo.ExtendedProperties[itemName].ToString());
                        }

                        return retVal;
                    }

                // Converts the stored dictionary id with Convert.ToInt32, which throws
                // FormatException if it is not numeric. It then asks _LoadedDic for the name of
                // that id and group.
                case SPR_TABLE_DESCRIPTOR:
                    {
                        string retVal = string.Empty;
                        if (!String.IsNullOrEmpty(_NewPropInfo.Dictionary))
                        {
                            return _LoadedDic.GetDicName(Convert.ToInt32(_NewPropInfo.Dictionary), _NewPropInfo.GroupIdx);
                        }

                        return retVal;
                    }

                case SPR_FIELD_DESCRIPTOR:
                    {
                        string retVal = string.Empty;
                        if (!String.IsNullOrEmpty(_NewPropInfo.Dictionary))
                        {
                            return _NewPropInfo.DicFieldName;
                        }
                        return retVal;
                    }

                case SPR_FILTER_DESCRIPTOR:
                    {
                        return _NewPropInfo.DicFilter;
                    }

                case DIGITSEPARATOR_DESCRIPTOR:
                    // Separator defaults differ per item: an apostrophe for thousands and a comma
                    // for decimals.
                    return SetDefaultIfEmpty("'", itemName);

                case FLOATSEPARATOR_DESCRIPTOR:
                    return SetDefaultIfEmpty(",", itemName);

                case OP_LINK_FIELD_LIST_DESCRIPTOR:
                case TOOLTIP_DESCRIPTOR:
                case DROP_DOWN_LIST_DESCRIPTOR:
                    return SetDefaultIfEmpty(String.Empty, itemName);

                case SIGNERFIELD_DESCRIPTOR:
                case INVISIBLE_DESCRIPTOR:
                case BARCODE_DESCRIPTOR:
                case INEFORM_DESCRIPTOR:
                case BLOCKEDITINGBYRECEIVER_DESCRIPTOR:
                case PRINTPDF_DESCRIPOTR:
                case IGNOREZEROVALUES_DESCRIPTOR:
                case INTSTR_DESCRIPTOR:
                case NOPRINTED_DESCRIPTOR:
                case TRIADS_DESCRIPTOR:
                case CHECKBOXVISIBLE_DESCRIPTOR:
                case CHECKBOXISPRESENTED_DESCRIPTOR:
                case PARTNERSIGNERFIELD_DESCRIPTOR:
                    {
                        // All boolean flags default to false when no entry is stored.
                        // SetOrRemoveFromNewProp removes false flags, so "absent" and "false" read
                        // the same.
                        return SetDefaultIfEmpty(false, itemName);
                    }
                case BARCODETYPE_DESCRIPTOR:
                    {
                        return SetDefaultIfEmpty("EAN13", itemName);
                    }

                case DECIMALSTRTYPE_DESCRIPTOR:
                    return SetDefaultIfEmpty("Normal", itemName);

                case DECIMALSTRLANG_DESCRIPTOR:
                    return SetDefaultIfEmpty("ua", itemName);

                case DROPDOWNLISTTYPE_DESCRIPTOR:
                    return SetDefaultIfEmpty("fixed", itemName);

                case MINDIGIT_DESCRIPTOR:
                    return SetDefaultIfEmpty(null, itemName);

                case BARCODEWIDTH_DESCRIPTOR:
                case BARCODEHEIGHT_DESCRIPTOR:
                    {
                        return SetDefaultIfEmpty(0, itemName);
                    }

                case IMAGETYPE_DESCRIPTOR:
                case IMAGESIDE_DESCRIPTOR:
                    {
                        return SetDefaultIfEmpty(0, itemName);
                    }

                case IMAGENUMBER_DESCRIPTOR:
                    // The image number is stored zero-based and shown one-based. For example, a
                    // stored 2 is shown as 3, and SetPropertyValue subtracts the 1 again.
                    return Convert.ToInt32(SetDefaultIfEmpty(0, itemName)) + 1;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the stored entry when the key exists, even if that entry is null, and the given
        /// default otherwise. It does not write anything to _NewPropInfo.
        /// </summary>
        private object SetDefaultIfEmpty(object val, string propName)
        {
            if (_NewPropInfo.ExtendedProperties.Contains(propName))
            {
                val = _NewPropInfo.ExtendedProperties[propName];
            }
            return val;
        }

        /// <summary>
        /// Writes one edited value into _NewPropInfo. Many items store only when the resolved type
        /// fits and remove their entry otherwise, so switching type drops settings that no longer
        /// apply.
        /// </summary>
        public override void SetPropertyValue(string propItemDescriptorName, object val)
        {
            DsgnPropItemDescriptor descriptor = this[propItemDescriptorName];
            if (descriptor == null)
            {
                return;
            }
            // Table nodes accept only a caption change, applied directly to the shared property. A
            // null caption becomes an empty string.
            if (_IsTableTreeNode)
            {
                if (descriptor.PropItemName == NAME_DESCRIPTOR)
                    _NewPropInfo.Description = (val == null) ? string.Empty : val.ToString();
                return;
            }
            string itemName = descriptor.PropItemName;
            switch (itemName)
            {
                case NAME_DESCRIPTOR:
                    _NewPropInfo.Description = (val == null) ? string.Empty : val.ToString();
                    return;
                case ID_DESCRIPTOR:
                    // The identifier item sets the property's Name through the "name" parameter. A
                    // null value throws on ToString.
                    SetterPropertyInfo.SetParam(_NewPropInfo, NAME_DESCRIPTOR, val.ToString());
                    return;
                case TYPE_DESCRIPTOR:
                    // Bool is stored as a String of max length 2 flagged as a checkbox.
                    // NewPropInfoTypeResolved reports it back as Bool. Enum.Parse throws on a name
                    // outside TypeProperty.
                    TypeProperty propType = (TypeProperty)Enum.Parse(typeof(TypeProperty), val.ToString());
                    if (propType == TypeProperty.Bool)
                    {
                        propType = TypeProperty.String;
                        _NewPropInfo.MaxLength = 2;
                        _NewPropInfo.IsCheckBoxType = true;
                    }
                    SetterPropertyInfo.SetParam(_NewPropInfo, TYPE_DESCRIPTOR, propType);
                    return;
                // Convert.ToInt16 throws OverflowException above 32767. The max-length editor's
                // range stops at Int16.MaxValue, which keeps normal input inside that limit.
                case MAXLENGTH_DESCRIPTOR:
                    if (val == null || val == DBNull.Value)
                    {
                        _NewPropInfo.MaxLength = 0;
                        return;
                    }
                    _NewPropInfo.MaxLength = Convert.ToInt16(val);
                    return;
                case DIGIT_DESCRIPTOR:
                    if (val == null || val == DBNull.Value)
                    {
                        // An empty digit editor stores negative digits, shown as empty again.
                        _NewPropInfo.Digits = -1;
                        return;
                    }
                    _NewPropInfo.Digits = Convert.ToInt16(val);
                    return;
                // Date and time formats share CustomDateFormat. Each is written only for its own
                // resolved type, and any other case falls through without change.
                case DATEFORMAT_DESCRIPTOR:
                    if (val == null || NewPropInfoTypeResolved != TypeProperty.DateTime)
                    {
                        break;
                    }
                    _NewPropInfo.CustomDateFormat = val.ToString();
                    return;
                case TIMEFORMAT_DESCRIPTOR:
                    if (val == null || NewPropInfoTypeResolved != TypeProperty.Time)
                    {
                        break;
                    }
                    _NewPropInfo.CustomDateFormat = val.ToString();
                    return;
                // Int_Fract is the default, so it is removed rather than stored. The cast expects
                // val to be a boxed RtfFloatFormat; other boxed types throw InvalidCastException.
                // Non-numeric fields lose any stored float format.
                case FLOATFORMAT_DESCRIPTOR:
                    if (NewPropInfoTypeResolved == TypeProperty.Double ||
                        (_NewPropInfo.DicType == TypeProperty.Double && _NewPropInfo.Type == TypeProperty.StringFromDictionary))
                    {
                        if (val == null || val == DBNull.Value || (RtfFloatFormat)val == RtfFloatFormat.Int_Fract)
                        {
                            if (!_NewPropInfo.ExtendedProperties.Contains(FormRTFDsgn.FLOAT_FRMT))
                            {
                                break;
                            }
                            _NewPropInfo.ExtendedProperties.Remove(FormRTFDsgn.FLOAT_FRMT);
                            return;
                        }
                        _NewPropInfo.ExtendedProperties[FormRTFDsgn.FLOAT_FRMT] = val.ToString();
                        return;
                    }
                    else
                    {
                        if (!_NewPropInfo.ExtendedProperties.Contains(FormRTFDsgn.FLOAT_FRMT))
                        {
                            break;
                        }
                        _NewPropInfo.ExtendedProperties.Remove(FormRTFDsgn.FLOAT_FRMT);
                        return;
                    }
                // Stored for every field type. Convert.ToBoolean turns null into false.
                case INEFORM_DESCRIPTOR:
                    _NewPropInfo.ExtendedProperties[itemName] = Convert.ToBoolean(val);
                    return;
                // Triads and the digit separator are kept for Long and Double fields, including
                // dictionary strings of those types. They are removed for all others.
                case TRIADS_DESCRIPTOR:
                case DIGITSEPARATOR_DESCRIPTOR:
                    if (NewPropInfoTypeResolved == TypeProperty.Double || NewPropInfoTypeResolved == TypeProperty.Long 
                        || (_NewPropInfo.DicType == TypeProperty.Double && _NewPropInfo.Type == TypeProperty.StringFromDictionary)
                        || (_NewPropInfo.DicType == TypeProperty.Long && _NewPropInfo.Type == TypeProperty.StringFromDictionary))
                    {
                        _NewPropInfo.ExtendedProperties[itemName] = val;
                        return;
                    }
                    else
                    {
                        if (!_NewPropInfo.ExtendedProperties.Contains(itemName))
                        {
                            break;
                        }
                        _NewPropInfo.ExtendedProperties.Remove(itemName);
                        return;
                    }
                // Stored as a bool under "isnumsrt" for Double or Double-dictionary fields only.
                case DECIMALSTR_DESCRIPTOR:
                    if (NewPropInfoTypeResolved == TypeProperty.Double || (_NewPropInfo.DicType == TypeProperty.Double && _NewPropInfo.Type == TypeProperty.StringFromDictionary))
                    {
                        _NewPropInfo.ExtendedProperties["isnumsrt"] = Convert.ToBoolean(val);
                        return;
                    }
                    else
                    {
                        if (!_NewPropInfo.ExtendedProperties.Contains("isnumsrt"))
                        {
                            break;
                        }
                        _NewPropInfo.ExtendedProperties.Remove("isnumsrt");
                        return;
                    }
                // Null or empty input means editable. Otherwise Convert.ToBoolean decides, and it
                // throws on text other than a boolean.
                case DISABLE_EDIT_DESCRIPTOR:
                    {
                        bool boolVal = false;
                        if (val != null && !string.IsNullOrEmpty(val.ToString()))
                        {
                            boolVal = Convert.ToBoolean(val);
                        }
                        if (boolVal)
                        {
                            _NewPropInfo.IsEditable = EEditableValue.NOT_Editable;
                        }
                        else
                        {
                            _NewPropInfo.IsEditable = EEditableValue.Editable;
                        }
                        return;
                    }
                // Without a dictionary the restriction is always NotSpecified, whatever was
                // checked.
                case RESTRICTNONSPRVALUES_DESCRIPTOR:
                    {
                        bool boolVal = false;
                        if (val != null && !string.IsNullOrEmpty(val.ToString()))
                        {
                            boolVal = Convert.ToBoolean(val);
                        }

                        if (string.IsNullOrEmpty(_NewPropInfo.Dictionary))
                        {
                            _NewPropInfo.IsNonSprValuesRestricted = ERestrictedNonSprValue.NotSpecified;
                        }
                        else
                        {
                            if (boolVal)
                            {
                                _NewPropInfo.IsNonSprValuesRestricted = ERestrictedNonSprValue.Restricted;
                            }
                            else
                            {
                                _NewPropInfo.IsNonSprValuesRestricted = ERestrictedNonSprValue.NotRestricted;
                            }
                        }

                        return;
                    }
               
                // A null or DBNull value leaves the previous null-value text unchanged instead of
                // clearing it.
                case NULLVALUE_DESCRIPTOR:
                    if (val == null || val == DBNull.Value)
                    {
                        break;
                    }
                    _NewPropInfo.NullFormatVal = val.ToString();
                    return;
                // Null or empty input stores null rather than false, so "not set" stays
                // distinguishable.
                case AUTOINC_DESCRIPTOR:
                    {
                        bool? enabled = null;
                        if (val != null && !string.IsNullOrEmpty(val.ToString()))
                        {
                            enabled = Convert.ToBoolean(val);
                        }
                        _NewPropInfo.IsAutoIncType = enabled;
                        return;
                    }
                    
                case SPLIT_DESCRIPTOR:
                    {
                        bool? enabled = null;
                        if ((NewPropInfoTypeResolved == TypeProperty.String && _NewPropInfo.MaxLength > 0) 
                            || (NewPropInfoTypeResolved == TypeProperty.DateTime && _NewPropInfo.CustomDateFormat == "dd.MM.yyyy")
                            && val != null && !string.IsNullOrEmpty(val.ToString()))
                        {
                            enabled = Convert.ToBoolean(val);
                        }

                        _NewPropInfo.SplitReverse = enabled;
                        return;
                    }
                  
                // An alignment is kept only while split is on and the field qualifies: a String
                // with max length above 0, or a DateTime with format dd.MM.yyyy. In every other
                // case the stored alignment is removed.
                case ALIGNSPLIT_DESCRIPTOR:
                    {
                        if (_NewPropInfo.SplitReverse.HasValue && _NewPropInfo.SplitReverse.Value)
                        {
                            if ((NewPropInfoTypeResolved == TypeProperty.String && _NewPropInfo.MaxLength > 0)
                                || (NewPropInfoTypeResolved == TypeProperty.DateTime && _NewPropInfo.CustomDateFormat == "dd.MM.yyyy"))
                            {
                                if (val == null || val == DBNull.Value)
                                {
                                    if (!_NewPropInfo.ExtendedProperties.Contains(itemName))
                                    {
                                        break;
                                    }
                                    _NewPropInfo.ExtendedProperties.Remove(itemName);
                                    return;

                                }
                                _NewPropInfo.ExtendedProperties[itemName] = val.ToString();
                                return;
                            }
                        }
                        if (!_NewPropInfo.ExtendedProperties.Contains(itemName)) break;

                        _NewPropInfo.ExtendedProperties.Remove(itemName);
                        return;
                    }
                    
                // Only null has an effect. It clears the dictionary, its group index, field and
                // filter. A non-null value is ignored, because choosing a dictionary happens in
                // the SPR_ADD branch of rightEditorButton_Click.
                case SPR_TABLE_DESCRIPTOR:
                    {
                        if (val == null)
                        {
                            SetterPropertyInfo.SetParam(_NewPropInfo, "dictionary", string.Empty);
                            _NewPropInfo.GroupIdx = int.MinValue + 1;
                            _NewPropInfo.DicFieldName = null;
                            _NewPropInfo.DicFilter = null;
                            break;
                        }
                        break;
                    }
                case SPR_FIELD_DESCRIPTOR:
                    {
                        _NewPropInfo.DicFieldName = (val != null) ? val.ToString() : null;
                        return;
                    }

                case SPR_FILTER_DESCRIPTOR:
                    {
                        _NewPropInfo.DicFilter = (val != null) ? val.ToString() : null;
                        return;
                    }

                // Setting invisible to true also removes both signer flags. Passing false goes
                // through SetOrRemoveFromNewProp, which drops boolean false. A null val throws on
                // ToString.
                case INVISIBLE_DESCRIPTOR:
                    {
                        SetOrRemoveFromNewProp(ControlType.None, itemName, val);
                        bool isInvisible = false;
                        bool.TryParse(val.ToString(), out isInvisible);
                        if (isInvisible)
                        {
                            SetOrRemoveFromNewProp(ControlType.None, SIGNERFIELD_DESCRIPTOR, false);
                            SetOrRemoveFromNewProp(ControlType.None, PARTNERSIGNERFIELD_DESCRIPTOR, false);
                        }
                        break;
                    }


                // These items are stored whenever non-empty, whatever the field type, with boolean
                // false removed.
                case OP_LINK_FIELD_LIST_DESCRIPTOR:
                case SIGNERFIELD_DESCRIPTOR:
                case TOOLTIP_DESCRIPTOR:
                case NOPRINTED_DESCRIPTOR:
                case BLOCKEDITINGBYRECEIVER_DESCRIPTOR:
                case PRINTPDF_DESCRIPOTR:
                case DROP_DOWN_LIST_DESCRIPTOR:
                case CHECKBOXVISIBLE_DESCRIPTOR:
                case CHECKBOXISPRESENTED_DESCRIPTOR:
                case PARTNERSIGNERFIELD_DESCRIPTOR:
                case DROPDOWNLISTTYPE_DESCRIPTOR:
                    {
                        SetOrRemoveFromNewProp(ControlType.None, itemName, val);
                        break;
                    }
                // The barcode items are stored only on String fields; on any other type their
                // entry is removed.
                case BARCODETYPE_DESCRIPTOR:
                case BARCODE_DESCRIPTOR:
                    {
                        SetOrRemoveFromNewProp(ControlType.Text, itemName, val);
                        break;
                    }
                // A null value leaves these entries untouched. Otherwise they are stored only for
                // Double or Double-dictionary fields.
                case DECIMALSTRTYPE_DESCRIPTOR:
                case DECIMALSTRLANG_DESCRIPTOR:
                case MINDIGIT_DESCRIPTOR:
                case FLOATSEPARATOR_DESCRIPTOR:
                case IGNOREZEROVALUES_DESCRIPTOR:
                    if (val != null)
                    {
                        SetOrRemoveFromNewProp(ControlType.Float, itemName, val);
                    }
                    break;
                case INTSTR_DESCRIPTOR:
                    SetOrRemoveFromNewProp(ControlType.Long, itemName, val);
                    break;                

                // An empty editor stores 0 even on non-String fields. A number is stored as Int16
                // for String fields and removed for others.
                case BARCODEWIDTH_DESCRIPTOR:
                case BARCODEHEIGHT_DESCRIPTOR:
                    {
                        if (val == null || val == DBNull.Value)
                        {
                            _NewPropInfo.ExtendedProperties[itemName] = 0;
                        }
                        else
                        {
                            if (NewPropInfoTypeResolved == TypeProperty.String)
                            {
                                _NewPropInfo.ExtendedProperties[itemName] = Convert.ToInt16(val);
                            }
                            else
                            {
                                if (!_NewPropInfo.ExtendedProperties.Contains(itemName))
                                {
                                    break;
                                }
                                _NewPropInfo.ExtendedProperties.Remove(itemName);
                            }
                        }
                        break;
                    }

                // The image number is written only while the first image type is selected, and
                // converted to zero-based. For example, editor value 1 is stored as 0. Fields not
                // named IMGFIELD lose all three entries.
                case IMAGESIDE_DESCRIPTOR:
                case IMAGETYPE_DESCRIPTOR:
                case IMAGENUMBER_DESCRIPTOR:
                    {
                        if (_NewPropInfo.Name.StartsWith("IMGFIELD"))
                        {

                            if (itemName == IMAGENUMBER_DESCRIPTOR)
                            {
                                if (_ComboImageType.SelectedIndex == 0)
                                {
                                    _NewPropInfo.ExtendedProperties[itemName] = Convert.ToInt32(val) - 1;
                                }
                            }
                            else
                            {
                                _NewPropInfo.ExtendedProperties[itemName] = val;                                
                            }
                        }
                        else
                        {
                            _NewPropInfo.ExtendedProperties.Remove(itemName);
                        }                        
                        break;
                    }
            }
        }

        /// <summary>
        /// Stores val under propName only when it is non-empty and fits the control type's required
        /// field type. Otherwise it removes the entry. For example, Text with "EAN13" is stored on
        /// a String field and removed on a Double field.
        /// </summary>
        private void SetOrRemoveFromNewProp(ControlType type, string propName, object val)
        {
            bool useProp = false;
            if (val != null && !String.IsNullOrEmpty(val.ToString()))
            {
                switch (type)
                {
                    case ControlType.Float:
                        if (NewPropInfoTypeResolved == TypeProperty.Double || (_NewPropInfo.DicType == TypeProperty.Double && _NewPropInfo.Type == TypeProperty.StringFromDictionary))
                            useProp = true;
                        break;
                    case ControlType.Text:
                        if (NewPropInfoTypeResolved == TypeProperty.String)
                            useProp = true;
                        break;
                    case ControlType.Long:
                        if (NewPropInfoTypeResolved == TypeProperty.Long)
                            useProp = true;
                        break;
                    case ControlType.None:
                        useProp = true;
                        break;
                }
            }
            // A boolean is kept only when true. For example, false gives TryParse("False"), which
            // sets useProp to false and so removes the key.
            if (useProp && val is bool)
            {
                bool.TryParse(val.ToString(), out useProp);
            }
            if (useProp)
            {
                _NewPropInfo.ExtendedProperties[propName] = val;
            }
            else if (_NewPropInfo.ExtendedProperties.Contains(propName))
            {
                _NewPropInfo.ExtendedProperties.Remove(propName);
            }
        }

        /// <summary>
        /// Rebuilds the descriptors, then revalidates the stored drop-down values against the
        /// current type and pushes the cleaned list to the editor. It also refills the dictionary
        /// field combo before letting the base refresh. _DropDownList must already be initialized
        /// by InitControl.
        /// </summary>
        protected override void OnReInit(object sender, EventArgs args)
        {
            InitDescriptorList();

            if (NewPropInfo.ExtendedProperties.Contains(DROP_DOWN_LIST_DESCRIPTOR))
            {
                string ddlStr = string.Empty;
                if (NewPropInfo.ExtendedProperties.Contains(DROP_DOWN_LIST_DESCRIPTOR))
                {
                    ddlStr = NewPropInfo.ExtendedProperties[DROP_DOWN_LIST_DESCRIPTOR].ToString();
                }
                StringBuilder strVals = new StringBuilder();
                if (!String.IsNullOrEmpty(ddlStr))
                {
                    // Empty pieces are discarded. For example, "a;;b;" yields two values.
                    string[] values = ddlStr.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    if (values.Length > 0)
                    {
                        foreach (string val in values)
                        {
                            bool validated = true;
                            // Validation uses the unresolved Type, so dictionary-backed and
                            // checkbox fields fall into the default branch and keep every value.
                            switch (_NewPropInfo.Type)
                            {
                                case TypeProperty.Double: //float
                                    double outF;
                                    // Currency style allows grouping, sign and currency symbols in
                                    // the app culture. For example, on a Long field "1;x;3"
                                    // becomes "1;3".
                                    validated = Double.TryParse(val, System.Globalization.NumberStyles.Currency, MELVILIAEnvironment.AppCulture, out outF);
                                    break;
                                case TypeProperty.DateTime: //date
                                case TypeProperty.Time: //time
                                    {
                                        DateTime outD;
                                        // Date and time values may be in dd.MM.yyyy, HH:mm, or the
                                        // field's own custom format if one is set.
                                        List<string> allowedDateFormats = new List<string>(new string[] { "dd.MM.yyyy", "HH:mm" });
                                        if (!String.IsNullOrEmpty(_NewPropInfo.CustomDateFormat))
                                        {
                                            allowedDateFormats.Add(_NewPropInfo.CustomDateFormat);
                                        }
                                        validated = DateTime.TryParseExact(val, allowedDateFormats.ToArray(), MELVILIAEnvironment.AppCulture, System.Globalization.DateTimeStyles.None, out outD);
                                    }
                                    break;
                                case TypeProperty.Long: //int
                                    long outL;
                                    validated = long.TryParse(val, out outL);
                                    break;
                                default:
                                    break;
                            }
                            if (!validated)
                            {
                                continue;
                            }
                            if (strVals.Length > 0)
                            {
                                strVals.Append(SEP);
                            }
                            strVals.Append(val);
                        }
                    }
                }

                // Writing back through SetPropertyValue removes the entry when no value survived,
                // because an empty string is not stored.
                SetPropertyValue(DROP_DOWN_LIST_DESCRIPTOR, strVals.ToString());

                _DropDownList.Text = strVals.ToString();
            }
            else
            {
                _DropDownList.Text = String.Empty;
            }

            // Re-running InitControl reloads the fields of the current dictionary and selects the
            // first one. This requires the dictionary to have at least one field.
            if (!String.IsNullOrEmpty(_NewPropInfo.Dictionary))
            {
                InitControl(SPR_FIELD_DESCRIPTOR, _ComboSprFields);
                _ComboSprFields.Value = _ComboSprFields.Items[0];
            }
            base.OnReInit(sender, args);
        }
        /// <summary>
        /// Returns true when the value is invalid. On an error with a message or tooltip,
        /// previousValue receives the current Name, the properties pane is pinned and shown, and a
        /// message box is displayed.
        /// </summary>
        public override bool Validate(string propItemDescriptorName, object valToValidate, out object previousValue)
        {
            previousValue = null;
            if (_GlobalReadOnly)
            {
                return false;
            }
            DsgnPropItemDescriptor descriptor = this[propItemDescriptorName];
            if (descriptor == null)
            {
                return false;
            }
            bool isError = false;
            bool showTooltip = false;
            string errorMsg = string.Empty;
            // For a table node only an empty caption is rejected, and the method returns before
            // any pane handling or message box.
            if (_IsTableTreeNode)
            {
                if (descriptor.PropItemName == NAME_DESCRIPTOR)
                {
                    if (valToValidate == null || valToValidate.ToString() == string.Empty)
                    {
                        isError = true;
                        errorMsg = RTFDsg.NeedValue;
                    }
                }

                return isError;
            }
            // An identifier must be non-empty, start with a Latin letter, contain only letters,
            // digits and underscores, and be unique.
            if (descriptor.PropItemName == ID_DESCRIPTOR)
            {
                string val = (valToValidate == null) ? string.Empty : valToValidate.ToString();
                if (String.IsNullOrEmpty(val))
                {
                    isError = true;
                    errorMsg = RTFDsg.NeedValue;
                }
                if (!isError)
                {
                    // For example, "Field_1" passes, while "1Field" and "Field-1" fail the
                    // pattern.
                    System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^[A-Za-z][A-Za-z0-9_]*$");
                    isError = !regex.IsMatch(val);
                    if (isError) {
                        errorMsg = RTFDsg.IDError;
                    }
                }
                if (!isError)
                {
                    // The trimmed, upper-cased value is looked up among the class properties. A
                    // hit counts as a duplicate unless the edited property already has exactly
                    // that name, so re-entering its own name passes.
                    string valUpper = val.ToUpper().Trim();
                    if (Utils.FindPropertyInfo(_RTFDocument.Class.Properties, valUpper) != null && _NewPropInfo.Name != valUpper)
                    {
                        isError = true;

                        if (_TEToolTiped != null)
                        {
                            // The manager is built once and reused. The balloon opens at the
                            // editor's screen position and focus returns to the editor so the user
                            // can correct the value.
                            UltraToolTipManager utm = _ErrToolTipManager == null ? new UltraToolTipManager() : _ErrToolTipManager;
                            utm.InitialDelay = 1000;
                            utm.AutoPopDelay = 10000;
                            utm.DisplayStyle = ToolTipDisplayStyle.BalloonTip;
                            utm.ToolTipTitle = RTFDsg.ErrorIDExists;
                            utm.ToolTipTitleAppearance.ForeColor = Color.Red;
                            _ErrToolTipManager = utm;
                            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo prevInfo = utm.GetUltraToolTip(_TEToolTiped);
                            prevInfo.ToolTipText = "Змініть значення!";
                            utm.SetUltraToolTip(_TEToolTiped, prevInfo);
                            utm.ShowToolTip(_TEToolTiped, _TEToolTiped.Parent.PointToScreen(_TEToolTiped.Location));
                            _TEToolTiped.Focus();
                            showTooltip = true;
                        }
                        errorMsg = "Даний ідентифікатор вже існує, змініть значення!";
                    }
                    else
                    {
                        // A valid identifier closes any balloon left over from an earlier
                        // duplicate.
                        if (_ErrToolTipManager != null)
                        {
                            _ErrToolTipManager.HideToolTip();
                        }
                    }
                }
            }
            else if (descriptor.PropItemName == NAME_DESCRIPTOR)
            {
                if (valToValidate == null || valToValidate.ToString() == String.Empty)
                {
                    isError = true;
                    errorMsg = RTFDsg.NeedValue;
                }
            }

            // Error handling runs when a message was set or a balloon was shown.
            if (!(String.IsNullOrEmpty(errorMsg) && !showTooltip))
            {
                previousValue = _NewPropInfo.Name;
                try
                {
                    // If pinning or showing the pane throws, the error is still reported through
                    // the return value, but no message box appears.
                    if (!_DocPropPane.Pinned)
                    {
                        _DocPropPane.Pin();
                        _DocPropPane.Show();
                    }
                }
                catch
                {
                    return isError;
                }

                ZvitClientInterface.MsgBox.Show(errorMsg, ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return isError;
            }

            else return isError;
        }

        /// <summary>
        /// Captures each editor into its field and configures it. Fixed item lists are added only
        /// when the combo is empty, so repeated calls do not duplicate entries. The casts throw
        /// InvalidCastException if the host passes a different control type.
        /// </summary>
        public override void InitControl(string propItemDescriptorName, Control control)
        {
            DsgnPropItemDescriptor descriptor = this[propItemDescriptorName];
            if (descriptor == null)
            {
                return;
            }
            if (descriptor.PropItemName == TYPE_DESCRIPTOR)
            {
                _ComboType = (UltraComboEditor)control;
                if (_ComboType.Items.Count == 0)
                {
                    _ComboType.Items.Add(TypeProperty.String, RTFDsg.DTStr);
                    _ComboType.Items.Add(TypeProperty.Double, RTFDsg.DTNum);
                    _ComboType.Items.Add(TypeProperty.DateTime, RTFDsg.DTDate);
                    _ComboType.Items.Add(TypeProperty.Time, RTFDsg.DTTime);
                    _ComboType.Items.Add(TypeProperty.Long, RTFDsg.DTLong);
                    _ComboType.Items.Add(TypeProperty.Bool, RTFDsg.DTBool);
                }
                _ComboType.DropDownStyle = DropDownStyle.DropDownList;
            }
            else if (descriptor.PropItemName == DATEFORMAT_DESCRIPTOR)
            {
                _ComboDateFormat = (UltraComboEditor)control;
                if (_ComboDateFormat.Items.Count == 0)
                {
                    // Samples use the first day of the current month. For example, on day 17
                    // AddDays adds -16. They are formatted in the uk-UA culture.
                    DateTime dt = DateTime.Now;
                    dt = dt.Date;
                    var firstDate = dt.AddDays(1 - DateTime.Now.Day);
                    _ComboDateFormat.Items.Add("dd.MM.yyyy", firstDate.ToString("dd.MM.yyyy", System.Globalization.CultureInfo.GetCultureInfo("uk-UA")));
                    _ComboDateFormat.Items.Add("dd.MM.yy", firstDate.ToString("dd.MM.yy", System.Globalization.CultureInfo.GetCultureInfo("uk-UA")));
                    _ComboDateFormat.Items.Add("dd MMMM yyyy", firstDate.ToString("dd MMMM yyyy", System.Globalization.CultureInfo.GetCultureInfo("uk-UA")));
                    // The display text replaces the parentheses around the day with double quotes,
                    // while the stored format keeps the parentheses.
                    _ComboDateFormat.Items.Add("(dd) MMMM yyyy", firstDate.ToString("(dd) MMMM yyyy", System.Globalization.CultureInfo.GetCultureInfo("uk-UA")).Replace('(', '"').Replace(')', '"'));
                    _ComboDateFormat.Items.Add("MMMM yyyy", firstDate.ToString("MMMM yyyy", System.Globalization.CultureInfo.GetCultureInfo("uk-UA")));
                }
                _ComboDateFormat.DropDownStyle = DropDownStyle.DropDownList;
            }
            else if (descriptor.PropItemName == TIMEFORMAT_DESCRIPTOR)
            {
                _ComboTimeFormat = (UltraComboEditor)control;
                if (_ComboTimeFormat.Items.Count == 0)
                {
                    DateTime dt = DateTime.Now;
                    DateTime tt = dt.Date;
                    // tt is midnight, so the first time sample reads 00:00:00.
                    _ComboTimeFormat.Items.Add("HH:mm:ss", tt.ToString("HH:mm:ss", System.Globalization.CultureInfo.GetCultureInfo("uk-UA")));
                    _ComboTimeFormat.Items.Add("HH:mm", "00:00 (HH:mm)");
                    _ComboTimeFormat.Items.Add("mm:ss", "00:00 (mm:ss)");
                }
                _ComboTimeFormat.DropDownStyle = DropDownStyle.DropDownList;
            }

            else if (descriptor.PropItemName == FLOATFORMAT_DESCRIPTOR)
            {
                UltraComboEditor ucbFloatFormat = (UltraComboEditor)control;
                if (ucbFloatFormat.Items.Count == 0)
                {
                    // One entry per RtfFloatFormat value. Values without a caption here are shown
                    // by their enum name.
                    foreach (RtfFloatFormat val in Enum.GetValues(typeof(RtfFloatFormat)))
                    {
                        string displayStr = string.Empty;
                        switch (val)
                        {
                            case RtfFloatFormat.Int_Fract:
                                displayStr = "Ціла і дробна частина";
                                break;
                            case RtfFloatFormat.Int:
                                displayStr = "Ціла частина";
                                break;
                            case RtfFloatFormat.Fraction:
                                displayStr = "Дробна частина";
                                break;
                            default:
                                displayStr = val.ToString();
                                break;
                        }
                        ucbFloatFormat.Items.Add(val, displayStr);
                    }
                }
                ucbFloatFormat.DropDownStyle = DropDownStyle.DropDownList;
            }
            else if (descriptor.PropItemName == DIGIT_DESCRIPTOR
                || descriptor.PropItemName == MINDIGIT_DESCRIPTOR)
            {
                UltraNumericEditor ume = (UltraNumericEditor)control;

                if (descriptor.PropItemName == DIGIT_DESCRIPTOR)
                {
                    _NumericDigitEditor = ume;
                }

                // Digit counts range from 0 to 15, and the editor may be empty, which
                // SetPropertyValue stores as -1.
                ume.MinValue = 0;
                ume.MaxValue = 15;
                ume.PromptChar = ' ';
                ume.Nullable = true;
                ume.FormatString = "u";
            }
            else if (descriptor.PropItemName == MAXLENGTH_DESCRIPTOR)
            {
                // The upper bound matches the Int16 conversion in SetPropertyValue.
                _NumericEdMaxLength = (UltraNumericEditor)control;
                _NumericEdMaxLength.MinValue = 0;
                _NumericEdMaxLength.MaxValue = Int16.MaxValue;
                _NumericEdMaxLength.PromptChar = ' ';
                _NumericEdMaxLength.Nullable = true;
                _NumericEdMaxLength.FormatString = "u";
            }
            else if (descriptor.PropItemName == BARCODEWIDTH_DESCRIPTOR)
            {
                _NumericEdBarcodeWidth = (UltraNumericEditor)control;
                _NumericEdBarcodeWidth.MinValue = 0;
                _NumericEdBarcodeWidth.MaxValue = Int16.MaxValue;
                _NumericEdBarcodeWidth.PromptChar = ' ';
                _NumericEdBarcodeWidth.Nullable = true;
                _NumericEdBarcodeWidth.FormatString = "u";
            }
            else if (descriptor.PropItemName == BARCODEHEIGHT_DESCRIPTOR)
            {
                _NumericEdBarcodeHeight = (UltraNumericEditor)control;
                _NumericEdBarcodeHeight.MinValue = 0;
                _NumericEdBarcodeHeight.MaxValue = Int16.MaxValue;
                _NumericEdBarcodeHeight.PromptChar = ' ';
                _NumericEdBarcodeHeight.Nullable = true;
                _NumericEdBarcodeHeight.FormatString = "u";
            }

            else if (descriptor.PropItemName == NAME_DESCRIPTOR)
            {
                ((UltraTextEditor)control).MaxLength = 200;
            }
            else if (descriptor.PropItemName == ID_DESCRIPTOR)
            {
                ((UltraTextEditor)control).MaxLength = 40;
            }
            else if (descriptor.PropItemName == DROP_DOWN_LIST_DESCRIPTOR)
            {
                // Each call adds another button to the editor. Its click is handled by
                // rightEditorButton_Click through the DROPDOWN_KEY key.
                _DropDownList = (UltraTextEditor)control;
                Infragistics.Win.UltraWinEditors.EditorButton rightEditorButton1 = new
                Infragistics.Win.UltraWinEditors.EditorButton(DROPDOWN_KEY);
                rightEditorButton1.Text = "...";
                rightEditorButton1.ButtonStyle = UIElementButtonStyle.Office2003;
                _DropDownList.ButtonsRight.Add(rightEditorButton1);

                rightEditorButton1.Click += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(rightEditorButton_Click);
            }
            else if (descriptor.PropItemName == OP_LINK_FIELD_LIST_DESCRIPTOR)
            {
                _LinkedList = (UltraTextEditor)control;
                Infragistics.Win.UltraWinEditors.EditorButton rightEditorButtonLinked = new
                Infragistics.Win.UltraWinEditors.EditorButton(LINKED_KEY);
                rightEditorButtonLinked.Text = "...";
                rightEditorButtonLinked.ButtonStyle = UIElementButtonStyle.Office2003;
                _LinkedList.ButtonsRight.Add(rightEditorButtonLinked);

                rightEditorButtonLinked.Click += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(rightEditorButton_Click);
            }
            else if (descriptor.PropItemName == SPR_TABLE_DESCRIPTOR)
            {
                // The dictionary editor gets a picker button and a clear button. Both route to
                // rightEditorButton_Click by key.
                _SprTableList = (UltraTextEditor)control;
                Infragistics.Win.UltraWinEditors.EditorButton rightEditorButtonSprAdd = new
                Infragistics.Win.UltraWinEditors.EditorButton(SPR_ADD_KEY);
                rightEditorButtonSprAdd.Text = "...";
                rightEditorButtonSprAdd.ButtonStyle = UIElementButtonStyle.Office2003;
                _SprTableList.ButtonsRight.Add(rightEditorButtonSprAdd);

                rightEditorButtonSprAdd.Click += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(rightEditorButton_Click);

                Infragistics.Win.UltraWinEditors.EditorButton rightEditorButtonSprClear = new
                Infragistics.Win.UltraWinEditors.EditorButton(SPR_CLEAR_KEY);
                rightEditorButtonSprClear.Text = "X";
                rightEditorButtonSprClear.ButtonStyle = UIElementButtonStyle.Office2003;
                _SprTableList.ButtonsRight.Add(rightEditorButtonSprClear);

                rightEditorButtonSprClear.Click += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(rightEditorButton_Click);
            }
            else if (descriptor.PropItemName == SPR_FIELD_DESCRIPTOR)
            {
                _ComboSprFields = (UltraComboEditor)control;
                // Unlike the fixed lists, this combo is cleared and refilled every time. OnReInit
                // and the dictionary picker rely on that to show the fields of a newly chosen
                // dictionary.
                _ComboSprFields.Items.Clear();
                if (!String.IsNullOrEmpty(_NewPropInfo.Dictionary))
                {
                    ZvitSprDesc spr = ObjHelper.GetRefBook.GetZvitSprConfigById(Convert.ToInt32(_NewPropInfo.Dictionary));
                    foreach (ZvitSprField field in spr.FieldList)
                    {
                        _ComboSprFields.Items.Add(field.Name, field.Caption);
                    }
                }
                _ComboSprFields.DropDownStyle = DropDownStyle.DropDownList;
            }
            else if (descriptor.PropItemName == IGNOREZEROVALUES_DESCRIPTOR)
            {
                _CheckEdIgnoreZero = (UltraCheckEditor)control;
            }
            else if (descriptor.PropItemName == TRIADS_DESCRIPTOR)
            {
                _CheckEdUseTriads = (UltraCheckEditor)control;
            }
            else if (descriptor.PropItemName == BARCODE_DESCRIPTOR)
            {
                _CheckEdBarcode = (UltraCheckEditor)control;
            }
            else if (descriptor.PropItemName == INVISIBLE_DESCRIPTOR)
            {
                _CheckEdInvisible = (UltraCheckEditor)control;
            }
            else if (descriptor.PropItemName == SIGNERFIELD_DESCRIPTOR)
            {
                _CheckEdSigner = (UltraCheckEditor)control;
            }
            else if (descriptor.PropItemName == PARTNERSIGNERFIELD_DESCRIPTOR)
            {
                _CheckEdPartnerSigner = (UltraCheckEditor)control;
            }
            else if (descriptor.PropItemName == DECIMALSTR_DESCRIPTOR)
            {
                _CheckEdDecimalStr = (UltraCheckEditor)control;
            }
            else if (descriptor.PropItemName == DIGITSEPARATOR_DESCRIPTOR)
            {
                // The first item value is a space, so a plain space is a valid separator.
                _ComboDigitSep = (UltraComboEditor)control;
                if (_ComboDigitSep.Items.Count == 0)
                {
                    _ComboDigitSep.Items.Add(" ", RTFDsg.DigitSep1);
                    _ComboDigitSep.Items.Add("'", RTFDsg.DigitSep2);
                    _ComboDigitSep.Items.Add("`", RTFDsg.DigitSep3);
                    _ComboDigitSep.Items.Add(",", RTFDsg.DigitSep4);
                }
                _ComboDigitSep.DropDownStyle = DropDownStyle.DropDownList;
            }
            else if (descriptor.PropItemName == IMAGETYPE_DESCRIPTOR)
            {
                // Only value 0 allows an image number. IsVisible and SetPropertyValue test
                // SelectedIndex 0, so this entry order matters.
                _ComboImageType = (UltraComboEditor)control;
                if (_ComboImageType.Items.Count == 0)
                {
                    _ComboImageType.Items.Add(0, "Підпис");
                    _ComboImageType.Items.Add(1, "Печатка");
                }
                _ComboImageType.DropDownStyle = DropDownStyle.DropDownList;
            }
            else if (descriptor.PropItemName == IMAGESIDE_DESCRIPTOR)
            {
                _ComboImageSide = (UltraComboEditor)control;
                if (_ComboImageSide.Items.Count == 0)
                {
                    // The number of sides comes from the document attribute "doc_TTNsides",
                    // defaulting to 2. Int32.Parse throws if the attribute is not an integer. For
                    // example, a value of 3 gives indexes 0 to 2, where indexes 1 and 2 get
                    // numbered labels.
                    int maxImagesPerSide = 2;

                    if (_RTFDocument.Attributes.ContainsKey("doc_TTNsides"))
                    {
                        maxImagesPerSide = Int32.Parse(_RTFDocument.Attributes["doc_TTNsides"]);
                    }

                    for (int index = 0; index < maxImagesPerSide; index++)
                    {
                        string val;
                        if (index == 0)
                        {
                            val = "Відправник";
                        }
                        else if ((maxImagesPerSide == 2) && (index == 1))
                        {
                            val = "Отримувач";
                        }
                        else
                        {
                            val = string.Format("Отримувач {0}", index);
                        }
                        _ComboImageSide.Items.Add(index, val);
                    }
                }
                _ComboImageSide.DropDownStyle = DropDownStyle.DropDownList;
            }
            else if (descriptor.PropItemName == IMAGENUMBER_DESCRIPTOR)
            {
                // Shown as 1 to 10 and stored zero-based, as 0 to 9.
                _NumericEdImageNumber = (UltraNumericEditor)control;
                _NumericEdImageNumber.MinValue = 1;
                _NumericEdImageNumber.MaxValue = 10;
                _NumericEdImageNumber.PromptChar = ' ';
                _NumericEdImageNumber.Nullable = false;
                _NumericEdImageNumber.FormatString = "u";
            }
            else if (descriptor.PropItemName == FLOATSEPARATOR_DESCRIPTOR)
            {
                // ChangeFloatSeperator maps SelectedIndex 0, 1 and 2 to these entries, so their
                // order must stay as is.
                _ComboSprFloatFormat = (UltraComboEditor)control;
                if (_ComboSprFloatFormat.Items.Count == 0)
                {
                    _ComboSprFloatFormat.Items.Add(",");
                    _ComboSprFloatFormat.Items.Add(".");
                    _ComboSprFloatFormat.Items.Add("Reg", "Регион. Настр.");
                }
                _ComboSprFloatFormat.DropDownStyle = DropDownStyle.DropDownList;
            }
            else if (descriptor.PropItemName == BARCODETYPE_DESCRIPTOR)
            {
                _ComboBarCode = (UltraComboEditor)control;
                if (_ComboBarCode.Items.Count == 0)
                {
                    _ComboBarCode.Items.Add("EAN13");
                    _ComboBarCode.Items.Add("CODE128");
                    _ComboBarCode.Items.Add("QR-CODE");
                }
                _ComboBarCode.DropDownStyle = DropDownStyle.DropDownList;
            }
            else if (descriptor.PropItemName == DROPDOWNLISTTYPE_DESCRIPTOR)
            {
                _ComboDropdownListType = (UltraComboEditor)control;
                if (_ComboDropdownListType.Items.Count == 0)
                {
                    _ComboDropdownListType.Items.Add("fixed", "Фіксований");
                    _ComboDropdownListType.Items.Add("edited", "Редагований");
                    // The first type is preselected so that a new list starts as fixed, matching
                    // the GetPropertyValue default.
                    _ComboDropdownListType.SelectedIndex = 0;
                }
                _ComboDropdownListType.DropDownStyle = DropDownStyle.DropDownList;
            }
            else if (descriptor.PropItemName == DECIMALSTRTYPE_DESCRIPTOR)
            {
                _ComboDecimalStrType = (UltraComboEditor)control;
                if (_ComboDecimalStrType.Items.Count == 0)
                {
                    _ComboDecimalStrType.Items.Add("Normal");
                    _ComboDecimalStrType.Items.Add("New");
                }
                _ComboDecimalStrType.DropDownStyle = DropDownStyle.DropDownList;
            }
            else if (descriptor.PropItemName == DECIMALSTRLANG_DESCRIPTOR)
            {
                _ComboDecimalStrLang = (UltraComboEditor)control;
                if (_ComboDecimalStrLang.Items.Count == 0)
                {
                    _ComboDecimalStrLang.Items.Add("ua", "Украинский");
                    _ComboDecimalStrLang.Items.Add("ru", "Русский");
                }
                _ComboDecimalStrLang.DropDownStyle = DropDownStyle.DropDownList;
            }

            else if (descriptor.PropItemName == NULLVALUE_DESCRIPTOR)
            {
                // Rebuilt on every call because the entries depend on the type and on the current
                // decimal separator.
                _ComboNullSep = (UltraComboEditor)control;
                _ComboNullSep.Items.Clear();
                _ComboNullSep.Items.Add("-");
                _ComboNullSep.Items.Add("        ", "(пусто)");
                if (NewPropInfo.Type == TypeProperty.Time)
                {
                    _ComboNullSep.Items.Add("00:00:00");
                    _ComboNullSep.Items.Add("00:00");
                }
                else if (NewPropInfo.Type == TypeProperty.Double)
                {
                    // Refreshes devider first. For example, with "." selected the samples become
                    // 0, 0.00, 0.000 and 0.0000.
                    ChangeFloatSeperator();
                    _ComboNullSep.Items.Add("0");
                    string defFloat = "0" + devider;
                    _ComboNullSep.Items.Add(defFloat + "00");
                    _ComboNullSep.Items.Add(defFloat + "000");
                    _ComboNullSep.Items.Add(defFloat + "0000");
                }
                else
                {
                    _ComboNullSep.Items.Add("0");
                    _ComboNullSep.Items.Add("Н/Д");
                    _ComboNullSep.Items.Add("0,00");
                }
                _ComboNullSep.DropDownStyle = DropDownStyle.DropDownList;
            }
            else if (descriptor.PropItemName == ALIGNSPLIT_DESCRIPTOR)
            {
                UltraComboEditor ucbSplitAlign = (UltraComboEditor)control;
                if (ucbSplitAlign.Items.Count == 0)
                {
                    foreach (SplitAlign val in Enum.GetValues(typeof(SplitAlign)))
                    {
                        string displayStr = string.Empty;
                        switch (val)
                        {
                            case SplitAlign.Left:
                                displayStr = "Лівому краю";
                                break;
                            case SplitAlign.Right:
                                displayStr = "Правому краю";
                                break;
                            default:
                                displayStr = val.ToString();
                                break;
                        }
                        ucbSplitAlign.Items.Add(val, displayStr);
                    }
                }
                ucbSplitAlign.DropDownStyle = DropDownStyle.DropDownList;
            }
            else if (descriptor.PropItemName == SPLIT_DESCRIPTOR)
            {
                _CheckEdSplitReverse = (UltraCheckEditor)control;
            }
        }

        /// <summary>
        /// Max length decides split visibility in IsVisible, so a change triggers a full re-init.
        /// </summary>
        void _NumericEdMaxLength_ValueChanged(object sender, EventArgs e)
        {
            OnReInit(this, null);
        }

        /// <summary>
        /// Ignored in read-only mode. Each branch applies a dialog result only when the dialog
        /// reports success.
        /// </summary>
        private void rightEditorButton_Click(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (_GlobalReadOnly)
            {
                return;
            }
            if (e.Button.Key == DROPDOWN_KEY)
            {
                string dropDownVals = null;
                if (FormEditDropDownList.EditDropDownVals(_NewPropInfo, out dropDownVals))
                {
                    _DropDownList.Text = dropDownVals;
                    // A non-empty drop-down list clears any dictionary, because a field holds one
                    // or the other. An empty result only removes the list entry.
                    if (!string.IsNullOrEmpty(dropDownVals))
                    {
                        _NewPropInfo.ExtendedProperties[DROP_DOWN_LIST_DESCRIPTOR] = dropDownVals;
                        ClearCurrentDictionary();
                    }
                    else if (_NewPropInfo.ExtendedProperties.Contains(DROP_DOWN_LIST_DESCRIPTOR))
                    {
                        _NewPropInfo.ExtendedProperties.Remove(DROP_DOWN_LIST_DESCRIPTOR);
                    }
                }
            }
            else if (e.Button.Key == LINKED_KEY)
            {
                string links = null;
                if (FormEditDropDownList.EditLinksVals(_NewPropInfo, out links))
                {
                    _LinkedList.Text = links;
                    if (!string.IsNullOrEmpty(links))
                    {
                        _NewPropInfo.ExtendedProperties[OP_LINK_FIELD_LIST_DESCRIPTOR] = links;
                    }
                    else if (_NewPropInfo.ExtendedProperties.Contains(OP_LINK_FIELD_LIST_DESCRIPTOR))
                    {
                        _NewPropInfo.ExtendedProperties.Remove(OP_LINK_FIELD_LIST_DESCRIPTOR);
                    }
                }
            }
            else if (e.Button.Key == SPR_ADD_KEY)
            {
                DictionaryInfo sprInfo;
                if (FormEditDropDownList.EditSPRTable(_NewPropInfo, _RTFDocument, out sprInfo) && sprInfo != null)
                {
                    // Nothing changes when the same dictionary and group are picked again.
                    if (_NewPropInfo.Dictionary != sprInfo.Id.ToString() || _NewPropInfo.GroupIdx != sprInfo.GroupId)
                    {
                        SetterPropertyInfo.SetParam(_NewPropInfo, "dictionary", sprInfo.Id);
                        _NewPropInfo.GroupIdx = sprInfo.GroupId;

                        _SprTableList.Text = sprInfo.Name;
                        // Binding a dictionary unlocks type and identifier, and asks the host to
                        // reload.
                        _TreeNodeTypeReadOnly = false;
                        _Modified = NeedReload = true;

                        ZvitSprDesc spr = ObjHelper.GetRefBook.GetZvitSprConfigById(sprInfo.Id);
                        // The first dictionary field becomes the default, and any drop-down list
                        // is removed. This happens before OnReInit so that re-init refills the
                        // field combo for the new dictionary; the combo is then set to that field.
                        SetPropertyValue(SPR_FIELD_DESCRIPTOR, spr.FieldList[0].Name);
                        if (NewPropInfo.ExtendedProperties.Contains(DROP_DOWN_LIST_DESCRIPTOR))
                        {
                            NewPropInfo.ExtendedProperties.Remove(DROP_DOWN_LIST_DESCRIPTOR);
                        }
                        OnReInit(this, null);
                        _ComboSprFields.Value = spr.FieldList[0].Name;
                    }
                }
            }
            else if (e.Button.Key == SPR_CLEAR_KEY)
            {
                ClearCurrentDictionary();
            }
        }

        /// <summary>
        /// Clears the stored dictionary through SetPropertyValue with null, empties the editors,
        /// re-initializes, then flags the change and asks the host to reload.
        /// </summary>
        private void ClearCurrentDictionary()
        {
            SetPropertyValue(SPR_TABLE_DESCRIPTOR, null);
            _SprTableList.Value = null;

            _ComboSprFields.Items.Clear();
            _ComboSprFields.Value = null;

            OnReInit(this, null);

            _Modified = NeedReload = true;
        }


        /// <summary>
        /// Removes a handler before adding it, so repeated calls for the same control do not attach
        /// it twice. Items named here require InitControl to have stored their editor first,
        /// otherwise the field is null.
        /// </summary>
        public override void SubscribeToEvents(string propItemDescriptorName, Control control)
        {
            if (propItemDescriptorName == TYPE_DESCRIPTOR)
            {
                _ComboType.SelectionChanged -= cbType_SelectionChanged;
                _ComboType.SelectionChanged += cbType_SelectionChanged;
            }
            if (propItemDescriptorName == TRIADS_DESCRIPTOR)
            {
                _CheckEdUseTriads.CheckedChanged -= _CheckEd_ChChanged;
                _CheckEdUseTriads.CheckedChanged += _CheckEd_ChChanged;
            }
            if (propItemDescriptorName == SPLIT_DESCRIPTOR)
            {
                _CheckEdSplitReverse.CheckedChanged -= _CheckEd_ChChanged;
                _CheckEdSplitReverse.CheckedChanged += _CheckEd_ChChanged;
            }

            if (propItemDescriptorName == BARCODE_DESCRIPTOR)
            {
                _CheckEdBarcode.CheckedChanged -= _CheckEd_ChChanged;
                _CheckEdBarcode.CheckedChanged += _CheckEd_ChChanged;
            }
            if (propItemDescriptorName == DECIMALSTR_DESCRIPTOR)
            {
                _CheckEdDecimalStr.CheckedChanged -= _CheckEd_ChChanged;
                _CheckEdDecimalStr.CheckedChanged += _CheckEd_ChChanged;
            }
            if (propItemDescriptorName == INVISIBLE_DESCRIPTOR)
            {
                _CheckEdInvisible.CheckedChanged -= _CheckEd_ChChanged;
                _CheckEdInvisible.CheckedChanged += _CheckEd_ChChanged;
            }
            if (propItemDescriptorName == FLOATSEPARATOR_DESCRIPTOR)
            {
                _ComboSprFloatFormat.SelectionChanged -= cbSprFloatFormat_SelectionChanged;
                _ComboSprFloatFormat.SelectionChanged += cbSprFloatFormat_SelectionChanged;
            }
            if (propItemDescriptorName == MAXLENGTH_DESCRIPTOR)
            {
                _NumericEdMaxLength.ValueChanged -= _NumericEdMaxLength_ValueChanged;
                _NumericEdMaxLength.ValueChanged += _NumericEdMaxLength_ValueChanged;
            }
            if (propItemDescriptorName == IMAGETYPE_DESCRIPTOR)
            {
                _ComboImageType.ValueChanged -= cbImageType_SelectionChaged;
                _ComboImageType.ValueChanged += cbImageType_SelectionChaged;
            }

            // Checkboxes raise the modified flag on CheckedChanged, and all other controls on
            // TextChanged. Each control is recorded for Dispose.
            if (control is UltraCheckEditor)
            {
                UltraCheckEditor ctrl = (UltraCheckEditor)control;
                ctrl.CheckedChanged -= DsgnRtfPropInfoProvider_CheckedChanged;
                ctrl.CheckedChanged += DsgnRtfPropInfoProvider_CheckedChanged;
                _ControlListWithCheckedChangeEvents.Add(ctrl);
            }
            else
            {
                control.TextChanged -= ctrl_TextChanged;
                control.TextChanged += ctrl_TextChanged;
                _ControlListWithChangeEvents.Add(control);
            }
        }

        /// <summary>
        /// Shared by triads, split, barcode, decimalstr and invisible. Their state feeds IsVisible,
        /// so the panel must be rebuilt.
        /// </summary>
        void _CheckEd_ChChanged(object sender, EventArgs e)
        {
            OnReInit(this, null);
        }

        void DsgnRtfPropInfoProvider_CheckedChanged(object sender, EventArgs e)
        {
            _Modified = true;
        }

        void ctrl_TextChanged(object sender, EventArgs e)
        {
            _Modified = true;
        }

        /// <summary>
        /// A type change sets the type directly and resets every type-dependent setting and editor
        /// before re-initializing. Both numeric editors must already be initialized.
        /// </summary>
        void cbType_SelectionChanged(object sender, EventArgs e)
        {
            if (_ComboType != null && !IsTableTreeNode)
            {
                TypeProperty propType = (TypeProperty)Enum.Parse(typeof(TypeProperty), _ComboType.SelectedItem.DataValue.ToString());
                SetterPropertyInfo.SetParam(_NewPropInfo, TYPE_DESCRIPTOR, propType);

                _NewPropInfo.CustomDateFormat = null;
                _NewPropInfo.NullFormatVal = null;
                _NewPropInfo.IsCheckBoxType = null;
                _NewPropInfo.Digits = 0;
                _NewPropInfo.MaxLength = 0;
                _NumericEdMaxLength.Value = null;
                _NumericDigitEditor.Value = null;
                OnReInit(this, null);
                // Runs after OnReInit so the null-value combo and format combos are rebuilt for
                // the newly selected type.
                resetComboboxes(_ComboType.SelectedItem.DataValue.ToString());
            }
        }

        /// <summary>
        /// A new decimal separator changes the numeric samples, so the null-value combo is rebuilt
        /// and its first entry selected.
        /// </summary>
        void cbSprFloatFormat_SelectionChanged(object sender, EventArgs e)
        {
            if (_ComboNullSep != null)
            {
                InitControl(NULLVALUE_DESCRIPTOR, _ComboNullSep);
            }
            _ComboNullSep.SelectedIndex = 0;
            OnReInit(this, null);
        }

        /// <summary>
        /// The second image type has no number, so its entry is removed. The first stores 0, the
        /// zero-based form of the editor's 1.
        /// </summary>
        void cbImageType_SelectionChaged(Object sender, EventArgs e)
        {
            if (_ComboImageType.SelectedIndex == 1)
            {
                _NewPropInfo.ExtendedProperties.Remove(IMAGENUMBER_DESCRIPTOR);
            }
            else
            {
                _NewPropInfo.ExtendedProperties[IMAGENUMBER_DESCRIPTOR] = 0;
            }
            _NumericEdImageNumber.Value = 1;
            OnReInit(this, null);
        }

        /// <summary>
        /// Leaves devider unchanged while the separator combo is missing or has nothing selected.
        /// </summary>
        private void ChangeFloatSeperator()
        {
            if (_ComboSprFloatFormat != null && _ComboSprFloatFormat.SelectedIndex > -1)
            {
                switch (_ComboSprFloatFormat.SelectedIndex)
                {
                    case 0:
                        devider = ',';
                        break;
                    case 1:
                        devider = '.';
                        break;
                    case 2:
                        devider = Utils.OriginalCultureSeparator();
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the null-value combo. When the type string is "typeDate" or "typeTime", it also
        /// selects the first date and time formats.
        /// </summary>
        private void resetComboboxes(string type)
        {
            if (_ComboNullSep != null)
            {
                InitControl(NULLVALUE_DESCRIPTOR, _ComboNullSep);
            }
            if (type == "typeDate" || type == "typeTime")
            {
                if (_ComboDateFormat != null)
                {
                    _ComboDateFormat.SelectedIndex = 0;
                }
                if (_ComboTimeFormat != null)
                {
                    _ComboTimeFormat.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Detaches only the modified-flag handlers and the type handler before the base cleanup.
        /// </summary>
        public override void Dispose()
        {
            foreach (Control ctrl in _ControlListWithChangeEvents)
            {
                ctrl.TextChanged -= ctrl_TextChanged;
            }
            foreach (UltraCheckEditor ctrl in _ControlListWithCheckedChangeEvents)
            {
                ctrl.CheckedChanged -= DsgnRtfPropInfoProvider_CheckedChanged;
            }
            if (_ComboType != null)
            {
                _ComboType.SelectionChanged -= cbType_SelectionChanged;
            }
            base.Dispose();
        }

        /// <summary>
        /// Saves only when editable, modified, both properties present and the node is not a table.
        /// </summary>
        protected override void OnSave(IDsgnRtfPropInfoAdapter sender, SaveDsgnPropInfoEventArgs args)
        {
            if (!_GlobalReadOnly && _Modified && _OldPropInfo != null && _NewPropInfo != null && !_IsTableTreeNode)
            {
                // Called before anything is read from _NewPropInfo.
                sender.StorePropValues();

                // While type and identifier are locked, the original property is kept and only the
                // caption, ineform flag and the listed settings are copied onto it.
                if (_TreeNodeTypeReadOnly)
                {
                    _OldPropInfo.Description = _NewPropInfo.Description;
                    _OldPropInfo.ExtendedProperties[INEFORM_DESCRIPTOR] = _NewPropInfo.ExtendedProperties[INEFORM_DESCRIPTOR];
                    // Entries in this list are copied only when the new value is non-null; a null
                    // keeps the old value.
                    var copyList = new List<string>();
                    copyList.Add(TRIADS_DESCRIPTOR);
                    copyList.Add("isnumsrt");
                    copyList.Add("negfrmt");
                    copyList.Add(OP_LINK_FIELD_LIST_DESCRIPTOR);
                    copyList.Add(INTSTR_DESCRIPTOR);
                    copyList.Add(TOOLTIP_DESCRIPTOR);
                    copyList.Add(DIGITSEPARATOR_DESCRIPTOR);
                    

                    // Entries in this list mirror the new state: a null new value removes the
                    // entry from the original.
                    var copyRemoveOnNullList = new List<string>() {
                        DROP_DOWN_LIST_DESCRIPTOR ,
                        FLOATSEPARATOR_DESCRIPTOR,
                        NOPRINTED_DESCRIPTOR,
                        ALIGNSPLIT_DESCRIPTOR,
                        "floatfrmt", 
                        INVISIBLE_DESCRIPTOR,
                        BARCODE_DESCRIPTOR,
                        BARCODETYPE_DESCRIPTOR,
                        DECIMALSTRTYPE_DESCRIPTOR,
                        DECIMALSTRLANG_DESCRIPTOR,
                        DROPDOWNLISTTYPE_DESCRIPTOR,
                        SIGNERFIELD_DESCRIPTOR,
                        PRINTPDF_DESCRIPOTR,
                        PARTNERSIGNERFIELD_DESCRIPTOR,
                        BLOCKEDITINGBYRECEIVER_DESCRIPTOR,
                        IMAGENUMBER_DESCRIPTOR,
                        IMAGESIDE_DESCRIPTOR,
                        IMAGETYPE_DESCRIPTOR,
                        TOOLTIP_DESCRIPTOR

                    };
                    foreach (var ex in copyList)
                    {
                        if (_NewPropInfo.ExtendedProperties[ex] != null)
                        {
                            _OldPropInfo.ExtendedProperties[ex] = _NewPropInfo.ExtendedProperties[ex];
                        }
                    }
                    foreach (var ex in copyRemoveOnNullList)
                    {
                        if (_NewPropInfo.ExtendedProperties[ex] != null)
                        {
                            _OldPropInfo.ExtendedProperties[ex] = _NewPropInfo.ExtendedProperties[ex];
                        }
                        else
                        {
                            _OldPropInfo.ExtendedProperties.Remove(ex);
                        }
                    }
                    _OldPropInfo.IsAutoIncType = _NewPropInfo.IsAutoIncType;
                    _OldPropInfo.CustomDateFormat = _NewPropInfo.CustomDateFormat;
                    _OldPropInfo.NullFormatVal = _NewPropInfo.NullFormatVal;
                    _OldPropInfo.IsEditable = _NewPropInfo.IsEditable;
                    _OldPropInfo.Digits = _NewPropInfo.Digits;
                    // Dictionary field and filter are kept only while a dictionary is bound, and
                    // cleared otherwise.
                    if (!String.IsNullOrEmpty(_NewPropInfo.Dictionary))
                    {
                        _OldPropInfo.DicFieldName = _NewPropInfo.DicFieldName;
                        _OldPropInfo.DicFilter = _NewPropInfo.DicFilter;
                    }
                    else
                    {
                        _OldPropInfo.DicFieldName = _OldPropInfo.DicFilter = null;
                    }
                    _ActiveTreeNode.Text = _OldPropInfo.Description;
                }
                else
                {
                    // Otherwise the edited copy replaces the original, keyed by the old name, in
                    // the class or the owning table. The "sort" parameter is then set to false.
                    if (_TablePropInfo == null)
                    {
                        SetterClassInfo.UpdatePropertyInfo(_RTFDocument.Class, _NewPropInfo, _OldPropInfo.Name);
                        SetterClassInfo.SetParam(_RTFDocument.Class, "sort", false);
                    }
                    else
                    {
                        SetterPropertyInfo.UpdatePropertyInfo(_TablePropInfo, _NewPropInfo, _OldPropInfo.Name);
                        SetterPropertyInfo.SetParam(_TablePropInfo, "sort", false);
                    }
                    _ActiveTreeNode.Text = _NewPropInfo.Description;
                    // The node's key is rebuilt with the same kind and the possibly new Name, so
                    // later lookups by node find the renamed field.
                    var userTag = new RTFTreeNodeData((_ActiveTreeNode.DataKey as RTFTreeNodeData).Kind, _NewPropInfo.Name);
                    _ActiveTreeNode.DataKey = userTag;
                }
                _Modified = false;
                base.OnSave(sender, args);
            }
        }

        public override bool ShowPropItemBorder
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Qualified name before editing: empty for a table node, the plain name for a class field,
        /// and "TABLE.FIELD" for a table column. For example, table "T1" with field "F2" gives
        /// "T1.F2".
        /// </summary>
        public string OldFullPropInfoName
        {
            get
            {
                if (IsTableTreeNode)
                {
                    return string.Empty;
                }
                if (_TablePropInfo == null)
                {
                    return _OldPropInfo.Name;
                }
                return _TablePropInfo.Name + "." + _OldPropInfo.Name;
            }
        }
    }
}
