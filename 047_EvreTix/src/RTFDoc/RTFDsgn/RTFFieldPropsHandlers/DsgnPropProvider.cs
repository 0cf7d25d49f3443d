/*
 * Provides the shared plumbing for designer property providers: a list of named item descriptors,
 * lookup by name, and the ReInit and Save events. Each subclass supplies the per-item read-only,
 * visibility, value, validation and control-setup logic. A caller gets the descriptors from
 * GetPropertyList and then passes each PropItemName as the key to the abstract per-item methods.
 * Save wraps this provider in SaveDsgnPropInfoEventArgs and sends it through the overridable
 * OnSave, so a subclass decides whether subscribers hear about it. Dispose drops every event
 * subscriber.
 */
using System;

using System.Collections.Generic;


using System.Windows.Forms;



namespace EvreTix.RTFDoc.RTFDsgn.RTFFieldPropsHandlers
{
  public abstract class DsgnPropProviderBase: IDsgnPropProvider, IDisposable
  {
    #region Members

    /// <summary>
    /// Created empty in the constructor and filled by subclasses. GetPropertyList hands out this
    /// same instance, so changes made through it are seen by the indexer.
    /// </summary>
    protected List<DsgnPropItemDescriptor> _PropItemDescriptorList;
    /// <summary>
    /// Backing delegates for the explicit events below, kept as fields so OnReInit, OnSave and
    /// Dispose can invoke or clear them.
    /// </summary>
    protected EventHandler _ReInitEventHandler;
    protected EventHandler<SaveDsgnPropInfoEventArgs> _SaveEventHandler;

    #endregion Members

    #region Ctor

    public DsgnPropProviderBase()
    {
      _PropItemDescriptorList = new List<DsgnPropItemDescriptor>();
    }

    #endregion Ctor

    #region Properties

    public virtual string Caption
    {
      get { return string.Empty; }
    }

    #endregion Properties

    public virtual List<DsgnPropItemDescriptor> GetPropertyList()
    {
      return _PropItemDescriptorList;
    }

    #region IDsgnPropProvider

    public virtual bool NeedReload
    {
      get;
      set;
    }

    public virtual Control ToolTipedControl
    {
      get { return null; }
      set { /* nothing to do */}
    }

    public abstract bool IsReadOnly(string propItemDescriptorName);
    
    public abstract bool IsVisible(string propItemDescriptorName);

    public abstract object GetPropertyValue(string propItemDescriptorName);

    public abstract void SetPropertyValue(string propItemDescriptorName, object val);

    public event EventHandler ReInitEvent
    {
      add
      {
        _ReInitEventHandler += value;
      }
      remove
      {
        _ReInitEventHandler -= value;
      }
    }

    public event EventHandler<SaveDsgnPropInfoEventArgs> SaveEventHandler
    {
      add { _SaveEventHandler += value; }
      remove { _SaveEventHandler -= value; }
    }

    public abstract void InitControl(string propItemDescriptorName, Control control);

    public abstract void SubscribeToEvents(string propItemDescriptorName, Control control);
    
    public virtual bool ShowPropItemBorder
    {
      get { return true; }
    }
    
    public abstract bool Validate(string propItemDescriptorName, object valToValidate, out object previousValue);

    /// <summary>
    /// Linear search on exact, case-sensitive PropItemName, and the first match wins if names
    /// repeat. Null comes back when the list is null or nothing matches, and the subclasses treat
    /// that as an unknown item.
    /// </summary>
    protected DsgnPropItemDescriptor this[string descriporName]
    {
      get
      {
        if (_PropItemDescriptorList == null)
        {
          return null;
        }
        foreach (DsgnPropItemDescriptor item in _PropItemDescriptorList)
        {
          if (item.PropItemName == descriporName)
          {
            return item;
          }
        }
        return null;
      }
    }

    protected virtual void OnReInit(object sender, EventArgs args)
    {
      if (_ReInitEventHandler != null)
      {
        _ReInitEventHandler(sender, args);
      }
    }

    protected virtual void OnSave(IDsgnRtfPropInfoAdapter adapter, SaveDsgnPropInfoEventArgs args)
    {
      if (_SaveEventHandler != null)
      {
        _SaveEventHandler(adapter, args);
      }
    }

    /// <summary>
    /// The adapter travels as the event sender and the args carry this provider. An override of
    /// OnSave that does not call the base stops the event.
    /// </summary>
    public void Save(IDsgnRtfPropInfoAdapter adapter)
    {
      SaveDsgnPropInfoEventArgs args = new SaveDsgnPropInfoEventArgs(this);
      OnSave(adapter, args);
    }

    public abstract bool Modified
    {
      get;
      set;
    }
    
    public abstract bool ReadOnly { get; }

    /// <summary>
    /// Only clears subscribers; a subclass that attached handlers to controls detaches them in its
    /// own override before calling this.
    /// </summary>
    public virtual void Dispose()
    {
      if (_ReInitEventHandler != null)
      {
        _ReInitEventHandler = null;
      }
      if (_SaveEventHandler != null)
      {
        _SaveEventHandler = null;
      }
    }

    #endregion IDsgnPropProvider
  }

  public class DsgnPropItemDescriptor
  {
    public DsgnPropItemDescriptorControlType ControlType { get; set; }
    public string PropItemCaption { set; get; }
    public string PropItemName { get; set; }
    public bool CtrlDisable { get; set; }
    public bool NotEmpty { get; set; }
  }

  public class SaveDsgnPropInfoEventArgs : EventArgs
  {
    #region Ctor

    public SaveDsgnPropInfoEventArgs(DsgnPropProviderBase dsgnPropProvider)
    {
      _DsgnPropProvider = dsgnPropProvider;
    }
    #endregion Ctor

    #region Members

    private DsgnPropProviderBase _DsgnPropProvider;

    #endregion Members

    #region Properties

    public DsgnPropProviderBase DsgnPropProvider { get { return _DsgnPropProvider; } }

    #endregion Properties
  }
}
