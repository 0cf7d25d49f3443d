/*
 * Declares the designer's callbacks and mode enums: a tree copy callback, change and save notices,
 * edit and debug modes, eight stages, tree drag sources and seven view kinds.
 */
using Infragistics.Win.UltraWinTree;

namespace EvreTix.RTFDoc.RTFDsgn
{
    public delegate UltraTree CopyTree();

    internal enum DsgnMode
    {
        EditMode,
        DebugMode
    }

    public delegate void NotifyAboutChanges();

    public delegate void SaveEditedPropInfoEventHandler(object sender, SaveEditedPropInfoEventArgs args);

    /// <summary>
    /// Stage1 is 0 and Stage8 is 7.
    /// </summary>
    internal enum Stages
    {
        Stage1,
        Stage2,
        Stage3,
        Stage4,
        Stage5,
        Stage6,
        Stage7,
        Stage8
    }

    public enum TreeNodeDragType
    {
        CurDocShema,
        DocShemaList,
        SysShemaList
    }

    internal enum ViewKind
    {
        Template,
        Script,
        EditPreview,
        MOriented,
        Operation,
        XSDSchema,
        Preview
    }
}
