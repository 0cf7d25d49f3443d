namespace EvreTix.RTFDoc.RTFDsgn
{
    using System.Collections.Generic;
    using ZvitShared.TextControl;

    /// <summary>
    /// The designer's missing piece: which kinds of the trees' nodes are fields (a field of the scheme, of a table, of a
    /// reference book, a system field, a picture, a counter: what may be dragged or copied into the text) and which are
    /// groups (the folders and tables that hold them, never copied), and the list of the fields the text shows.
    /// </summary>
    public partial class FormRTFDsgn
    {
        internal static readonly HashSet<RTFTreeNodeKind> RTFTreeNodeFields = new HashSet<RTFTreeNodeKind>
        {
            RTFTreeNodeKind.ComplexDataField, RTFTreeNodeKind.CounterField, RTFTreeNodeKind.Customfield,
            RTFTreeNodeKind.DefaultField, RTFTreeNodeKind.DictionaryField, RTFTreeNodeKind.Dictitem, RTFTreeNodeKind.EQField,
            RTFTreeNodeKind.Field, RTFTreeNodeKind.FieldGrid, RTFTreeNodeKind.FieldIndicatorBasic,
            RTFTreeNodeKind.FieldIndicatorBasicLow, RTFTreeNodeKind.HGTableField, RTFTreeNodeKind.ImageField,
            RTFTreeNodeKind.Imagefield, RTFTreeNodeKind.ImgItm, RTFTreeNodeKind.RField, RTFTreeNodeKind.RTFField,
            RTFTreeNodeKind.RefTableField, RTFTreeNodeKind.SchemaField, RTFTreeNodeKind.Simple,
            RTFTreeNodeKind.SimpleDataField, RTFTreeNodeKind.SimpleField, RTFTreeNodeKind.SimpleItm,
            RTFTreeNodeKind.SimpleSys, RTFTreeNodeKind.Simplefield, RTFTreeNodeKind.SprVertField, RTFTreeNodeKind.SpravField,
            RTFTreeNodeKind.SpravoschikField, RTFTreeNodeKind.SysField, RTFTreeNodeKind.Sysfield, RTFTreeNodeKind.SystemField,
            RTFTreeNodeKind.TableField, RTFTreeNodeKind.TableItm, RTFTreeNodeKind.Tablefield, RTFTreeNodeKind.TreeSimpleField,
            RTFTreeNodeKind.TreeSysField, RTFTreeNodeKind.Variable,
        };

        internal static readonly HashSet<RTFTreeNodeKind> RTFTreeNodeGroups = new HashSet<RTFTreeNodeKind>
        {
            RTFTreeNodeKind.DataGroup, RTFTreeNodeKind.DefaultFolder, RTFTreeNodeKind.FieldGridGroup,
            RTFTreeNodeKind.FieldIndicatorBasicGroup, RTFTreeNodeKind.Fields, RTFTreeNodeKind.Group1,
            RTFTreeNodeKind.GroupSimple, RTFTreeNodeKind.GroupSpr, RTFTreeNodeKind.GroupSystem, RTFTreeNodeKind.ImageFolder,
            RTFTreeNodeKind.ImageGroup, RTFTreeNodeKind.ImgGroup, RTFTreeNodeKind.ModuleGroup, RTFTreeNodeKind.SchemaFolder,
            RTFTreeNodeKind.SimpleGroup, RTFTreeNodeKind.SprFields, RTFTreeNodeKind.SysGroup, RTFTreeNodeKind.SystemFolder,
            RTFTreeNodeKind.TableFields, RTFTreeNodeKind.TableGroup, RTFTreeNodeKind.TableGrp, RTFTreeNodeKind.TreeRoot,
        };

        /// <summary>AddToVisibleFields' counterpart: the field no longer shown in the text leaves the list.</summary>
        private void RemoveFromVisibleFields(string name)
        {
            if (_FieldsVisibleOnTemplate != null)
                _FieldsVisibleOnTemplate.Remove(name);
        }
    }
}
