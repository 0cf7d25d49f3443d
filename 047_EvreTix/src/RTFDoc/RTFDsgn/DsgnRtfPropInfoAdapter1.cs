/*
 * Builds and maintains a property editor inside a host UltraPanel: for each descriptor returned by
 * an IDsgnPropProvider it adds a row panel holding a caption label, a thin splitter and an editor
 * control chosen by the descriptor's control type. SetNewPropInfoProvider saves and disposes the
 * previous provider, removes every row except the caption, builds rows for the new provider and
 * then subscribes to its ReInitEvent, which later re-reads read-only and visibility state for the
 * existing rows. Each editor's Validating event checks its value against the provider.
 * StorePropValues and RefreshData copy values between the editors and the provider. Each row
 * panel's Tag holds its descriptor, and that is how later lookups find the rows again.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDock;
using Infragistics.Shared;

using MELVILIA.Document;
using MELVILIA.Document.Setter;
using MELVILIA.Document.MetaInfo;

using EvreTix.RTFDoc.RTFDsgn.RTFFieldPropsHandlers;

namespace EvreTix.RTFDoc.RTFDsgn
{
  //********************************************************** DsgnRtfPropInfoAdapter1
  public class DsgnRtfPropInfoAdapter1 : IEditProperties, IDisposable
  {
    /// <summary>
    /// Current provider; null before the first SetNewPropInfoProvider call and after ClearContent
    /// or Dispose.
    /// </summary>
    protected IDsgnPropProvider   _PropProvider;
    /// <summary>
    /// Outcome of the most recent editor validation, exposed through CancelValidate.
    /// </summary>
    private   bool                _CancelValidate;
    /// <summary>
    /// Host whose ClientArea receives the caption and one docked row panel per property.
    /// </summary>
    private   UltraPanel          _PanelContainer;
    private   UltraLabel          _LabelCaption;
    /// <summary>
    /// Set only when the caption label sits inside a child panel; stays null when the label is a
    /// direct child of the host. The row loops use it to skip the caption.
    /// </summary>
    private   UltraPanel          _PanelCaption;
    private   bool                _SprAdded;
    private readonly Pen _BlackPen = new Pen(Color.Black);

    /// <summary>
    /// Searches the host's direct children, and the children of any UltraPanel child, for an
    /// UltraLabel with the given name. BuildPropContent and ClearContent use _LabelCaption without
    /// a null check, so a matching label is a precondition for them.
    /// </summary>
    public DsgnRtfPropInfoAdapter1(UltraPanel panelContainer, string captionControlName)
    {
      _PanelContainer   = panelContainer;

      foreach ( var c in _PanelContainer.ClientArea.Controls )
      {
        if ( c is UltraPanel )
        {
          foreach ( var d in ((UltraPanel)c).ClientArea.Controls )
          {
            if ( d is UltraLabel && ((UltraLabel)d).Name == captionControlName )
            {
              _PanelCaption             = (UltraPanel)c;
              _LabelCaption             = (UltraLabel)d;
              // Returning here stops at the first match, so later labels with the same name are
              // ignored.
              return;
            }
          }
        }
        else
        {
          // A label found directly in the host leaves _PanelCaption null.
          if ( c is UltraLabel && ((UltraLabel)c).Name == captionControlName )
          {
            _LabelCaption             = (UltraLabel)c;
            return;
          }
        }
      }
    }

    //********************************************** PropProvider
    public IDsgnPropProvider PropProvider
    {
      get
      {
        return _PropProvider;
      }
    }
    //*************************************************** CancelValidate
    public bool CancelValidate
    {
      // True when the provider rejected the value in the last Validating event.
      get
      {
        return _CancelValidate;
      }
    }
    //*********************************************************** ctrl_Validating
    private void ctrl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // An editor's parent is the row panel's ClientArea, and that control's parent is the row
      // panel, whose Tag holds the descriptor set in BuildPropContent.
      DsgnPropItemDescriptor  dsgnPropInfo = ((DsgnPropItemDescriptor)((Control)sender).Parent.Parent.Tag);
      object                  pValue = null;

      // Reads the raw editor value by control type. The combo gives its selected item's DataValue,
      // or null when nothing is selected, and the check box gives CheckedValue rather than
      // Checked.
      switch ( dsgnPropInfo.ControlType )
      {
        case DsgnPropItemDescriptorControlType.TextBoxEd : pValue = ((Infragistics.Win.UltraWinEditors.UltraTextEditor)sender).Value                                                       ; break;
        case DsgnPropItemDescriptorControlType.ComboBoxEd: pValue = ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender).SelectedItem == null ? null : ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender).SelectedItem.DataValue; break;
        case DsgnPropItemDescriptorControlType.DateTimeEd: pValue = ((Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)sender).Value                                                   ; break;
        case DsgnPropItemDescriptorControlType.NumericEd : pValue = ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)sender).Value                                                    ; break;
        case DsgnPropItemDescriptorControlType.CheckBoxEd: pValue = ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)sender).CheckedValue                                               ; break;
      }

      object setValue;
      // Validate returning true cancels the event, which in WinForms keeps focus in the editor.
      // The provider may also hand back a replacement value through setValue.
      e.Cancel = _PropProvider.Validate(dsgnPropInfo.PropItemName, pValue, out setValue);
      // The replacement is written back only for text editors, and only when validation failed and
      // a non-null value came back.
      if ( e.Cancel && setValue != null && dsgnPropInfo.ControlType == DsgnPropItemDescriptorControlType.TextBoxEd )
        ((Infragistics.Win.UltraWinEditors.UltraTextEditor)sender).Value  = setValue;

      _CancelValidate = e.Cancel;
    }
    //****************************************** SetNewPropInfoProvider
    public void SetNewPropInfoProvider(IDsgnPropProvider newPropProvider)
    {
      // Suspending layout and pausing updates lets all rows be removed and rebuilt with one
      // repaint. The finally block resumes them even if building throws.
      try
      {
        _PanelContainer.ClientArea.SuspendLayout();
        _PanelContainer.BeginUpdate();

        // The old provider saves through this adapter before ClearPropContent runs, so Save still
        // sees the old rows and their values. It is then unsubscribed and disposed.
        if ( _PropProvider != null )
        {
          _PropProvider.Save(this);
          _PropProvider.ReInitEvent -= PropProvider_ReInitEvent;
          _PropProvider.Dispose();
        }

        // Old rows must go first, because BuildPropContent stacks new rows without checking for
        // existing ones.
        ClearPropContent();

        // newPropProvider must not be null, because BuildPropContent and the subscription below
        // use it directly.
        _PropProvider   = newPropProvider;

        BuildPropContent();
        // Subscribing only after the build means the ReInitEvent handler always finds rows to
        // update. If the build throws, this line is skipped, but the finally block still runs.
        _PropProvider.ReInitEvent += PropProvider_ReInitEvent;
      }
      finally
      {
        _PanelContainer.EndUpdate();
        _PanelContainer.ClientArea.ResumeLayout();
      }
    }
    //****************************************** ClearContent
    public void ClearContent()
    {
      // Same teardown as SetNewPropInfoProvider, but it also blanks the caption and leaves no
      // provider. A second call finds _PropProvider null and no rows, so it only clears the text
      // again.
      try
      {
        _PanelContainer.ClientArea.SuspendLayout();
        _PanelContainer.BeginUpdate();

        _LabelCaption.Text  = String.Empty;

        if ( _PropProvider != null )
        {
          _PropProvider.Save(this);
          _PropProvider.ReInitEvent -= PropProvider_ReInitEvent;
          _PropProvider.Dispose();
          _PropProvider = null;
        }

        ClearPropContent();

      }
      finally
      {
        _PanelContainer.EndUpdate();
        _PanelContainer.ClientArea.ResumeLayout();
      }
    }
    //*************************************** ClearPropContent
    private void ClearPropContent()
    {
      // Removals are collected first, because disposing or reparenting a control while enumerating
      // the Controls collection would change the collection mid-loop.
      var controlForRemove = new List<Control>();

      foreach (Control item in _PanelContainer.ClientArea.Controls)
      {
        // Every top-level child other than the caption panel or label counts as a row and gets its
        // handlers detached.
        if (_PanelCaption is null || item != _PanelCaption)
        {
          if (_LabelCaption is null || item != _LabelCaption)
          {
            item.Validating -= ctrl_Validating;
            if (item is UltraSplitter ultraSplitter)
            {
              ultraSplitter.SplitterDragCompleted -= splt_SplitterDragCompleted;
            }
            controlForRemove.Add(item);
          }
        }
      }

      // Disposing a row panel in WinForms also disposes its child label, splitter and editor.
      foreach (var item in controlForRemove)
      {
        item.Dispose();
        item.Parent = null;
      }
    }
   //********************************************* BuildPropContent
    private void BuildPropContent()
    {
      // The caption goes to the label. When the label is hidden and the host is docked in a
      // DockableWindow, it goes to the pane's tab and title instead.
      _LabelCaption.Text  = _PropProvider.Caption;
      if ( !_LabelCaption.Visible && _PanelContainer.Parent is DockableWindow )
      {
        var dockableWindow        = (DockableWindow)_PanelContainer.Parent;

        dockableWindow.Pane.TextTab      = _PropProvider.Caption;
        dockableWindow.Pane.Text         = _PropProvider.Caption;
      }
      // offset is the y position given to the next row's Location. It starts at the caption's
      // height, taken from the wrapping panel when there is one.
      int offset = _PanelCaption is null ? _LabelCaption.Height : _PanelCaption.Height;

      foreach ( var dsgnPropInfo in _PropProvider.GetPropertyList() )
      {
        UltraPanel              panelContainer;
        UltraLabel              label;
        Control                 propEditor = null;

        //---Створення GUI контролів
        label = new UltraLabel();
        // Each descriptor gets exactly one editor. An unknown ControlType throws
        // NotImplementedException, which stops the loop and leaves any rows already added in
        // place.
        switch (dsgnPropInfo.ControlType)
        {
          case DsgnPropItemDescriptorControlType.TextBoxEd : propEditor = new UltraTextEditor    (); break;
          case DsgnPropItemDescriptorControlType.ComboBoxEd: propEditor = new UltraComboEditor   (); break;
          case DsgnPropItemDescriptorControlType.DateTimeEd: propEditor = new UltraDateTimeEditor(); break;
          case DsgnPropItemDescriptorControlType.NumericEd : propEditor = new UltraNumericEditor (); break;
          case DsgnPropItemDescriptorControlType.CheckBoxEd: propEditor = new UltraCheckEditor   (); ((UltraCheckEditor)propEditor).CheckAlign = ContentAlignment.MiddleCenter; break;

          default: throw new NotImplementedException();
        }

        // Only for a DsgnRtfPropInfoProvider, the editor of the property named "id" is handed back
        // to the provider as ToolTipedControl.
        if ( _PropProvider is DsgnRtfPropInfoProvider && dsgnPropInfo.PropItemName == "id" )
        {
          _PropProvider.ToolTipedControl = propEditor;
        }

        // InitControl runs before any value is assigned. The combo branch below reads Items, so
        // the selection is matched against whatever items exist after this call.
        _PropProvider.InitControl(dsgnPropInfo.PropItemName, propEditor);
        propEditor.Dock       = DockStyle.Fill;
        // CtrlDisable disables the editor outright, separately from the read-only flag applied
        // below.
        propEditor.Enabled = !dsgnPropInfo.CtrlDisable;

        var propValue = _PropProvider.GetPropertyValue(dsgnPropInfo.PropItemName);
        bool pReadOnly = _PropProvider.IsReadOnly(dsgnPropInfo.PropItemName);
        UltraSplitter splitter;

        switch (dsgnPropInfo.ControlType)
        {
          // Text editors flagged NotEmpty get a Cornsilk background, and all others get the
          // standard light colour.
          case DsgnPropItemDescriptorControlType.TextBoxEd:                                      
            ((UltraTextEditor)propEditor          ).Value                    = propValue;
            ((UltraTextEditor)propEditor          ).ReadOnly                 = pReadOnly;

            // Only the "tooltip" property gets a multiline editor 20 pixels taller. Its row panel
            // takes its height from the editor later, so the row grows too.
            if (dsgnPropInfo.PropItemName == "tooltip")
            {
              ((UltraTextEditor)propEditor).Multiline               = true; // Дозволяємо багаторядковий текст
              ((UltraTextEditor)propEditor).Scrollbars              = System.Windows.Forms.ScrollBars.Vertical;  // Додаємо вертикальний скроллбар
              // Збільшуємо висоту контрола
              ((UltraTextEditor)propEditor).Size = new System.Drawing.Size(((UltraTextEditor)propEditor).Size.Width, ((UltraTextEditor)propEditor).Size.Height + 20); // Збільшуємо висоту
            }


            ((UltraTextEditor)propEditor          ).DrawFilter               = new EditorDrawFilter();
            ((UltraTextEditor)propEditor          ).Appearance.BackColor     = dsgnPropInfo.NotEmpty ? Color.Cornsilk : SystemColors.ControlLightLight;
            break;
          case DsgnPropItemDescriptorControlType.ComboBoxEd:
            var ctrlEditorComboBox       = ((UltraComboEditor)propEditor);

            // A null or empty value falls back to the first item's DataValue as a string; for
            // example, with items "A" and "B" and a null value, "A" is selected. With no items the
            // value stays null, and the loop below runs zero times.
            if (propValue == null || propValue.ToString() == String.Empty)
              if ( ctrlEditorComboBox.Items.Count > 0 )
                propValue                  = ctrlEditorComboBox.Items[0].DataValue.ToString();  // Перша допустима по списку

            // Matching compares string forms, so an int 1 matches a DataValue of "1". When nothing
            // matches, the selection stays unchanged.
            for ( int i = 0; i < ctrlEditorComboBox.Items.Count; i++ )
            {
              if ( ctrlEditorComboBox.Items[i].DataValue.ToString() == propValue.ToString() )
              {
                ctrlEditorComboBox.SelectedIndex = i;
                break;
              }
            }
            ctrlEditorComboBox.ReadOnly                = pReadOnly;
            ctrlEditorComboBox.DrawFilter              = new EditorDrawFilter();
            ctrlEditorComboBox.Appearance.BackColor    = SystemColors.ControlLightLight;
            break;
          case DsgnPropItemDescriptorControlType.DateTimeEd:
            // A DBNull value from a data source becomes null, which is the editor's empty state.
            if (propValue == null || propValue == DBNull.Value)
              ((UltraDateTimeEditor)propEditor         ).Value                    = null;
            else
              ((UltraDateTimeEditor)propEditor         ).Value                    = propValue;

            ((UltraDateTimeEditor)propEditor          ).ReadOnly                 = pReadOnly;
            ((UltraDateTimeEditor)propEditor          ).DrawFilter               = new EditorDrawFilter();
            ((UltraDateTimeEditor)propEditor          ).Appearance.BackColor     = SystemColors.ControlLightLight;
            break;

          case DsgnPropItemDescriptorControlType.NumericEd:
            if (propValue == null || propValue == DBNull.Value)
              ((UltraNumericEditor)propEditor         ).Value                    = null;
            else
              ((UltraNumericEditor)propEditor         ).Value                    = propValue;

            ((UltraNumericEditor)propEditor          ).ReadOnly                 = pReadOnly;
            ((UltraNumericEditor)propEditor          ).DrawFilter               = new EditorDrawFilter();
            ((UltraNumericEditor)propEditor          ).Appearance.BackColor     = SystemColors.ControlLightLight;
            break;

          // Convert.ToBoolean turns null into false and throws FormatException on a string that is
          // not "true" or "false". Read-only for a check box is expressed through Enabled.
          case DsgnPropItemDescriptorControlType.CheckBoxEd:
            ((UltraCheckEditor)propEditor          ).Checked                = Convert.ToBoolean(propValue);
            ((UltraCheckEditor)propEditor          ).Enabled                = !pReadOnly;
            ((UltraCheckEditor)propEditor          ).DrawFilter             = new EditorDrawFilter();
            ((UltraCheckEditor)propEditor          ).BackColor              = SystemColors.ControlLightLight;
            ((UltraCheckEditor)propEditor          ).Appearance.BackColor   = SystemColors.ControlLightLight;
            break;
        }

        // The provider's own handlers are attached before ctrl_Validating is added.
        _PropProvider.SubscribeToEvents(dsgnPropInfo.PropItemName, propEditor);
        propEditor.Validating  += ctrl_Validating;




        //---Компонуємо контороли
        panelContainer            = new UltraPanel();
        // The row's layout is suspended while its three children are added, and resumed at the end
        // of this iteration.
        panelContainer.SuspendLayout();

        panelContainer.Dock         = DockStyle.Top;
        panelContainer.Height       = propEditor.Height;
        panelContainer.Width        = _PanelContainer.Width;
        // This Tag links the row to its descriptor. ctrl_Validating, splt_SplitterDragCompleted
        // and PropDescriptorControlsList all depend on it.
        panelContainer.Tag          = dsgnPropInfo;
        panelContainer.Location     = new Point(panelContainer.Location.X, offset);
        if (_PropProvider.ShowPropItemBorder)
            panelContainer.BorderStyle = UIElementBorderStyle.Etched;
        _PanelContainer.ClientArea.Controls.Add(panelContainer);
        // WinForms docks controls from the back of the z-order to the front. Bringing each new
        // Top-docked row to the front therefore places it below the earlier rows, so rows appear
        // in GetPropertyList order.
        panelContainer.BringToFront();
        // Hidden rows are still built and still advance offset.
        panelContainer.Visible      = _PropProvider.IsVisible(dsgnPropInfo.PropItemName);  
        
        offset                      += panelContainer.Height;

        panelContainer.DrawFilter   = new PanelDrawFilter();

        label.Text                  = dsgnPropInfo.PropItemCaption;
        label.WrapText              = false;
        label.Dock                  = DockStyle.Left;
        label.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
        label.Height                = propEditor.Height;
        // The label docks Left first, then the splitter docks Left beside it, and the editor added
        // last fills the rest. Changing the add and BringToFront order would reorder the columns.
        panelContainer.ClientArea.Controls.Add(label);   
        label.BringToFront();

        splitter                     = new UltraSplitter();
        splitter.CollapseUIType      = CollapseUIType.None;
        splitter.Dock                = DockStyle.Left;
        // Each splitter's drag handler copies the new label width to every row.
        splitter.SplitterDragCompleted +=  splt_SplitterDragCompleted;
        splitter.Width               = 2;
        panelContainer.ClientArea.Controls.Add(splitter);
        splitter.BringToFront();


        // The label takes half the host width minus the splitter. For example, a width of 300
        // gives a label of 148 and an editor of 300 - 148 - 2 = 150.
        label.Width                  = _PanelContainer.Width / 2 - splitter.Width;
        propEditor.Width             = panelContainer.Width - label.Width - splitter.Width;

        panelContainer.ClientArea.Controls.Add(propEditor);
        propEditor.BringToFront();
        panelContainer.ResumeLayout();
      }
    }
    //****************************************** splt_SplitterDragCompleted
    private void splt_SplitterDragCompleted(object sender,Infragistics.Win.Misc.SplitterDragCompletedEventArgs e)
    {
      // After a drag, copies the width of e.TargetControl, the label the splitter resized, to the
      // label in every tagged row so the columns line up. The cast assumes the target is a label,
      // which matches how each splitter is docked beside its label.
      try
      {
        _PanelContainer.ClientArea.SuspendLayout();
        _PanelContainer.BeginUpdate();

        foreach ( Control c in _PanelContainer.ClientArea.Controls )
        {
          if ( c != e.TargetControl ) //---Великий і жирний костиль
          {
            if ( _PanelCaption is null || c != _PanelCaption )
            {
              if ( _LabelCaption is null || c != _LabelCaption )
              {
                // Only row panels carrying a descriptor are touched; other children are ignored.
                if (c is UltraPanel && c.Tag != null && c.Tag is DsgnPropItemDescriptor )
                {
                  foreach ( var comp in ((UltraPanel)c).ClientArea.Controls )
                  {
                    if ( comp is UltraLabel )
                    {
                      ((UltraLabel)comp  ).Width  = ((UltraLabel)(e.TargetControl)).Width;
                    }
                  }
                }
              }
            }
          }
        }
      }
      finally
      {
        _PanelContainer.EndUpdate();
        _PanelContainer.ClientArea.ResumeLayout();
      }
    }
    //************************************************ PropProvider_ReInitEvent  
    void PropProvider_ReInitEvent(object sender, EventArgs args)
    {
      //--- Нічого страшного не вийде, так буде легше отримати актуальні данні.
      var propertyControlList       = PropDescriptorControlsList;   
      // Re-reads read-only and visibility for every existing row without rebuilding. Editor values
      // are left as they are; RefreshData handles those.
      try
      {
        _PanelContainer.ClientArea.SuspendLayout();
        _PanelContainer.BeginUpdate();

        foreach ( var controlItem in propertyControlList )
        {
          controlItem.Value.SuspendLayout();
          var   propReadOnly    = _PropProvider.IsReadOnly(controlItem.Key.PropItemName);
          var   propVisible     = _PropProvider.IsVisible(controlItem.Key.PropItemName);
          switch ( controlItem.Key.ControlType )
          {
            case DsgnPropItemDescriptorControlType.TextBoxEd  : ((UltraTextEditor    )controlItem.Value).ReadOnly    = propReadOnly; break;
            case DsgnPropItemDescriptorControlType.ComboBoxEd : ((UltraComboEditor   )controlItem.Value).ReadOnly    = propReadOnly; break;
            case DsgnPropItemDescriptorControlType.DateTimeEd : ((UltraDateTimeEditor)controlItem.Value).ReadOnly    = propReadOnly; break;
            case DsgnPropItemDescriptorControlType.NumericEd  : ((UltraNumericEditor )controlItem.Value).ReadOnly    = propReadOnly; break;
            // The check box again expresses read-only through Enabled, as in BuildPropContent.
            case DsgnPropItemDescriptorControlType.CheckBoxEd : ((UltraCheckEditor   )controlItem.Value).Enabled     = !propReadOnly; break;
          }

          // Parent.Parent is the row panel, so this shows or hides the whole row, label included.
          controlItem.Value.Parent.Parent.Visible       = propVisible;
          controlItem.Value.ResumeLayout();
        }
      }
      finally
      {
        _PanelContainer.EndUpdate();
        _PanelContainer.ClientArea.ResumeLayout();
      }
    }

    //********************************* Dispose
    public void Dispose()
    {
      // Disposes the provider without calling Save or detaching ReInitEvent, unlike ClearContent.
      // The rows stay in the host.
      if (_PropProvider != null)
        _PropProvider.Dispose();

      _PropProvider          = null;
      _BlackPen.Dispose();
    }

    //********************************** GetNewPropInfo 
    public PropertyXInfo GetNewPropInfo(string newName)
    {
      // The new PropertyXInfo uses newName for both its name and its description and is always
      // typed String; nothing from the adapter's state is used.
      var metaInfo      = new PropertyXInfo();
      var typeProperty  = TypeProperty.String;

      SetterPropertyInfo.SetParam(metaInfo, "name", newName);
      SetterPropertyInfo.SetParam(metaInfo, "type", typeProperty);

      metaInfo.Description              = newName;

      return metaInfo;
    }
    //***************************************** PropDescriptorControlsList
    public Dictionary<DsgnPropItemDescriptor, Control> PropDescriptorControlsList
    {
      get
      {
        // Built fresh on each access by scanning the host's children from the last index to the
        // first. Because each new row was brought to the front, this visits rows in the order they
        // were built. Add throws ArgumentException if two rows carry equal descriptors.
        var res   = new Dictionary<DsgnPropItemDescriptor, Control>();
        for ( int i = _PanelContainer.ClientArea.Controls.Count - 1; i > -1; i-- )
        {
          var c   = _PanelContainer.ClientArea.Controls[i];
          if ( _PanelCaption is null || c != _PanelCaption )
          {
            if ( _LabelCaption is null || c != _LabelCaption )
            {
              if (c is UltraPanel && c.Tag != null && c.Tag is DsgnPropItemDescriptor )
              {
                // A row without an editor is left out of the result.
                var edControl             = GetEdControl((UltraPanel)c);
                if ( edControl != null )
                  res.Add(c.Tag as DsgnPropItemDescriptor, edControl);
              }
            }
          }
        }
        return res;
      }
    }
    //*************************************** GetEdControl
    private Control GetEdControl(UltraPanel panel)
    {
      // The editor is the first child that is neither a label nor a splitter.
      foreach ( var c in panel.ClientArea.Controls )
        if ( !(c is UltraLabel) && !(c is UltraSplitter) )
          return (Control)c;

      return null;
    }
    //********************************** StorePropValues
    public void StorePropValues()
    {
      // All values are read into a dictionary before any are pushed to the provider, and Add
      // throws on a duplicate property name. A combo with no selection stores null, and a check
      // box stores its Checked boolean.
      var propValueCollection  = new Dictionary<string, object>();
      foreach ( var pCtrl in PropDescriptorControlsList )
      {
        switch ( pCtrl.Key.ControlType )
        {
          case DsgnPropItemDescriptorControlType.TextBoxEd : propValueCollection.Add(pCtrl.Key.PropItemName, ((UltraTextEditor    )pCtrl.Value).Value); break;
          case DsgnPropItemDescriptorControlType.ComboBoxEd: 
            if ( ((UltraComboEditor)pCtrl.Value).SelectedItem != null )
              propValueCollection.Add(pCtrl.Key.PropItemName, ((UltraComboEditor)pCtrl.Value).SelectedItem.DataValue);
            else
              propValueCollection.Add(pCtrl.Key.PropItemName, null);
            break;
          case DsgnPropItemDescriptorControlType.DateTimeEd: propValueCollection.Add(pCtrl.Key.PropItemName, ((UltraDateTimeEditor)pCtrl.Value).Value); break;
          case DsgnPropItemDescriptorControlType.NumericEd : propValueCollection.Add(pCtrl.Key.PropItemName, ((UltraNumericEditor)pCtrl.Value).Value); break;
          case DsgnPropItemDescriptorControlType.CheckBoxEd: propValueCollection.Add(pCtrl.Key.PropItemName, ((UltraCheckEditor   )pCtrl.Value).Checked); break;
        }
      }

      foreach ( var pValue in propValueCollection )
        _PropProvider.SetPropertyValue(pValue.Key, pValue.Value);
    }
    //********************************** RefreshData
    public void RefreshData()
    {
      // The reverse of StorePropValues: each editor is reloaded from the provider, using the same
      // first-item fallback and string matching for combos as BuildPropContent.
      foreach (var pCtrl in PropDescriptorControlsList)
      {
        var info                   = pCtrl.Key;
        var ctrl                   = pCtrl.Value;

        var pValue                 = _PropProvider.GetPropertyValue(info.PropItemName);
        switch ( info.ControlType )
        {
          case DsgnPropItemDescriptorControlType.TextBoxEd   : ((UltraTextEditor     )ctrl).Value = pValue; break;
          case DsgnPropItemDescriptorControlType.ComboBoxEd  :
            var ctrlEditorComboBox       = ((UltraComboEditor)ctrl);

            if ( pValue == null || pValue.ToString() == String.Empty )
              if ( ctrlEditorComboBox.Items.Count > 0 )
                pValue                   = ctrlEditorComboBox.Items[0].DataValue.ToString();  // Перша допустима по списку

            for ( int i = 0; i < ctrlEditorComboBox.Items.Count; i++ )
            {
              if ( ctrlEditorComboBox.Items[i].DataValue.ToString() == pValue.ToString() )
              {
                ctrlEditorComboBox.SelectedIndex = i;
                break;
              }
            }
            break;

          case DsgnPropItemDescriptorControlType.DateTimeEd: ((UltraDateTimeEditor)ctrl).Value = pValue; break;
          case DsgnPropItemDescriptorControlType.NumericEd : ((UltraNumericEditor )ctrl).Value = pValue; break;
          case DsgnPropItemDescriptorControlType.CheckBoxEd: ((UltraCheckEditor   )ctrl).Checked = Convert.ToBoolean(pValue); break;
        }
      }

      // Reset after loading, so values just copied from the provider do not count as pending
      // changes.
      _PropProvider.Modified    = false;
    }
    #region Props
    //*************************** SprAdded
    public bool SprAdded
    {
      get
      {
        return _SprAdded;
      }
      set
      {
        _SprAdded = value;
      }
    }
    #endregion
  } //---End of class DsgnRtfPropInfoAdapter1
}
