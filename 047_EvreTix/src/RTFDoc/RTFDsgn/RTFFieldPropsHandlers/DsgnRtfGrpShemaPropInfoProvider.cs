/*
 * Presents a field group's name, taken from the text of the tree node given to the constructor, as
 * a single locked property. Every item reads as read-only and visible, and validation never
 * rejects. The set, control-setup, subscription and save paths do nothing, and Modified always
 * reads false.
 */
using System;



using Infragistics.Win.UltraWinTree;

using System.Windows.Forms;



namespace EvreTix.RTFDoc.RTFDsgn.RTFFieldPropsHandlers

{
  public class DsgnRtfGrpShemaPropInfoProvider: DsgnPropProviderBase

  {

    #region Constants



    private const string NAME_DESCRIPTOR = "name";



    #endregion Constants



    #region Ctor



    public DsgnRtfGrpShemaPropInfoProvider(UltraTreeNode activeTreeNode)

    {

      // The node is read each time the name is requested, so a renamed node shows its new text on
      // the next read.
      _ActiveTreeNode = activeTreeNode;

      InitDescriptorList();

    }



    #endregion Ctor



    #region Properties



    public override bool Modified

    {

      get { return false; }

      set { /* nothing to do */}

    }





    public override bool ReadOnly

    {

      get { return true; }

    }



    #endregion Properties



    #region Privates

    private UltraTreeNode _ActiveTreeNode;


    protected void InitDescriptorList()
    {
      _PropItemDescriptorList.Clear();
      DsgnPropItemDescriptor nameDescriptor = new DsgnPropItemDescriptor() { ControlType = DsgnPropItemDescriptorControlType.TextBoxEd, PropItemCaption = "Найменування", PropItemName = NAME_DESCRIPTOR };
      _PropItemDescriptorList.Add(nameDescriptor);
    }



    #endregion Privates



    #region Overrides



    public override string Caption

    {

      get { return "Властивості групи полів"; }

    }



    /// <summary>
    /// Locked for any name, known or not, and IsVisible below likewise returns true for any name.
    /// </summary>
    public override bool IsReadOnly(string propItemDescriptorName)

    {

      return true;

    }



    public override bool IsVisible(string propItemDescriptorName)

    {

      return true;

    }



    public override object GetPropertyValue(string propItemDescriptorName)

    {

      DsgnPropItemDescriptor descriptor = this[propItemDescriptorName];

      if (descriptor == null)

      {

        return null;

      }

      if (descriptor.PropItemName == NAME_DESCRIPTOR)

      {

        return _ActiveTreeNode.Text;

      }

      return string.Empty;

    }



    public override void SetPropertyValue(string propItemDescriptorName, object val)

    {

      //ничего не делаем. не используется

    }



    /// <summary>
    /// The list is rebuilt before subscribers are notified, so a handler that calls GetPropertyList
    /// sees the fresh descriptor.
    /// </summary>
    protected override void OnReInit(object sender, EventArgs args)

    {

      InitDescriptorList();

      base.OnReInit(sender, args);

    }

    /// <summary>
    /// previousValue comes back as an empty string, where the document provider gives null.
    /// </summary>
    public override bool Validate(string propItemDescriptorName, object valToValidate, out object previousValue)

    {

      previousValue = string.Empty;

      return false;

    }



    public override void InitControl(string propItemDescriptorName, Control control)
    {
      //ничего не делаем. не используется
    }



    #region Events



    public override void SubscribeToEvents(string propItemDescriptorName, Control control)
    {
      //ничего не делаем. не используется

    }



    #endregion Events



    /// <summary>
    /// The empty override skips the base call, so SaveEventHandler subscribers are never notified
    /// through Save.
    /// </summary>
    protected override void OnSave(IDsgnRtfPropInfoAdapter sender, SaveDsgnPropInfoEventArgs args)
    {
      //ничего не делаем. не используется
    }



    public override bool ShowPropItemBorder

    {

      get { return false; }

    }



    #endregion Overrides

  }

}
