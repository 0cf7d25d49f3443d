using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace EvreTix.RTFDoc
{
  using Utils = ZvitClientInterface.Utils;
  [System.ComponentModel.ToolboxItem(false)]
  [System.ComponentModel.DesignTimeVisible(false)]
  public partial class FormRtfDocChoiceGrp : Form
  {
    private readonly int _partCode;
    private ZvitData.RTFDocDS.RDGROUPDataTable _rdGroups;

    /// <summary>
    /// формирует диалоговое окно выбора группы шаблонов РТФ документов
    /// </summary>
    /// <param name="partCode">код партии</param>
    /// <param name="charCode">стр.код</param>
    /// <param name="docName">наименование документа</param>
    public FormRtfDocChoiceGrp(int partCode, string charCode, String docName)
    {
      _partCode = partCode;
      InitializeComponent();
      // Button styling is applied only outside spreadsheet interop mode.
      if (Globals.InteropMode != PrgInteropMode.Spreadsheet) Common.UI.CustomControls.SetButtonsStyle(ubClose);
      ulCharCode.Text = charCode;
      ulDocName.Text = docName;
    }

    public static bool Edit(int partCode, string charCode, string docName, out int grpCode)
    {
      grpCode = 0;
      using (var f = new FormRtfDocChoiceGrp(partCode, charCode, docName))
      {
        if (f.ShowDialog() == DialogResult.OK)
        {
          grpCode = f.SelectedGroup;
          // True only for OK with a group; grpCode is -1 if nothing was selected, 0 on cancel.
          return grpCode > -1;
        }
        else return false;
      }
    }

    private void FormRtfDocChoiceGrp_Load(object sender, EventArgs e)
    {
      // The tree is built on Load, after the constructor has stored _partCode.
      LoadTree(_partCode);
    }

    /// <summary> в возвр - код выбранной группы или -1 если ничего не выбрано</summary>
    public int SelectedGroup
    {
      get
      {
        if (uTree.SelectedNodes != null && uTree.SelectedNodes.Count > 0)
          return Convert.ToInt32(Utils.GetTreeSelection(uTree)[0].Tag);
        return -1;
      }
    }

    /// <summary>
    /// загружает структуру групп шаблонов РТФ документа
    /// </summary>
    /// <param name="partCode">код партии</param>
    private void LoadTree(int partCode)
    {
      _rdGroups = ObjHelper.GetRTFTmpl.GetGroups((int)Globals.CurrentFirm, partCode, true);
      uTree.Nodes.Clear();
      // Only groups without a parent become root nodes.
      var rows = (ZvitData.RTFDocDS.RDGROUPRow[])_rdGroups.Select("PARENTCODE IS NULL");
      CreateNodes(partCode, rows, null);
      uTree.ExpandAll();
    }

    /// <summary>
    /// рекурсивно создает структуру групп шаблонов РТФ документа
    /// </summary>
    /// <param name="codePart"></param>
    /// <param name="group"></param>
    /// <param name="utnParrent"></param>
    private void CreateNodes(int codePart, IEnumerable<ZvitData.RTFDocDS.RDGROUPRow> group, UltraTreeNode utnParrent)
    {
      foreach (var row in group)
      {
        // Node key joins part code and group code, so part 5 and group 12 give "5:12".
        var nd = new UltraTreeNode(string.Format("{0}:{1}", codePart, row.CODE), row.NAME);
        // The code is kept as a string in Tag; SelectedGroup turns it back into an int.
        nd.Tag = row.CODE.ToString();
        SetFontDataForNode(nd, row.ISUSER);
        if (utnParrent == null) uTree.Nodes.Add(nd);
        else utnParrent.Nodes.Add(nd);
        // Each level queries the whole table for children, so a group whose parent code matches no
        // row never appears in the tree.
        var rowC = (ZvitData.RTFDocDS.RDGROUPRow[])_rdGroups.Select(string.Format("PARENTCODE={0}", row.CODE));
        if (rowC.Length != 0) CreateNodes(codePart, rowC, nd);
      }
    }

    /// <summary>
    /// устанавливает данные шрифта для узла дерева
    /// </summary>
    private static void SetFontDataForNode(UltraTreeNode uTreeNode, Boolean isUser)
    {
      //задание наклонного шрифта в зависимости от типов групп шаблонов РТФ документов
      if(isUser)
      uTreeNode.Override.NodeAppearance.FontData.Italic = DefaultableBoolean.True;
    }
  }
}
