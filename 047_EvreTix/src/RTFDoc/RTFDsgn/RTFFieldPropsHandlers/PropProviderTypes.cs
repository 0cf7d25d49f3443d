/*
 * Declares the contract through which the designer reads and edits properties by descriptor name:
 * the provider lists descriptors, tells per name whether each is visible or read-only, initialises
 * editor controls and subscribes to their events, validates, gets and sets values, and saves
 * through an adapter. Its enums name value types and editor kinds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvreTix.RTFDoc.RTFDsgn.RTFFieldPropsHandlers
{
    /// <summary>
    /// None is 0, so an unset field reads as None.
    /// </summary>
    internal enum ControlType
    {
        None,
        Float,
        Text,
        Long
    }

    public enum DsgnPropItemDescriptorControlType
    {
        TextBoxEd,
        ComboBoxEd,
        DateTimeEd,
        CheckBoxEd,
        NumericEd,
        // no editor of its own: FormRTFDsgn.14 reads no value for it
        None
    }

    public interface IDsgnPropProvider : IDisposable
    {
        string Caption { get; }
        bool Modified { get; set; }
        bool ReadOnly { get; }
        bool ShowPropItemBorder { get; }
        bool IsReadOnly(string propItemDescriptorName);
        bool IsVisible(string propItemDescriptorName);
        void InitControl(string propItemDescriptorName, Control control);
        void SubscribeToEvents(string propItemDescriptorName, Control control);
        object GetPropertyValue(string propItemDescriptorName);
        void SetPropertyValue(string propItemDescriptorName, object val);
        List<DsgnPropItemDescriptor> GetPropertyList();
        event EventHandler ReInitEvent;
        void Save(IDsgnRtfPropInfoAdapter adapter);
        /// <summary>
        /// Hands back the prior value through an out parameter, so the caller gets it alongside the
        /// bool result.
        /// </summary>
        bool Validate(string propItemDescriptorName, object valToValidate, out object previousValue);
        Control ToolTipedControl { get; set; }
    }

    public interface IDsgnRtfPropInfoAdapter
    {
        void StorePropValues();
        bool SprAdded { get; set; }
    }
}
