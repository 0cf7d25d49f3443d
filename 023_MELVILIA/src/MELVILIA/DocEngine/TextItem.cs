/*
 * A text run in the content tree: its Word list and, for a data field, the property name and
 * metadata it is bound to. Setting PropInfo derives the checkbox, image and special-field flags.
 * Disabled merges an explicit flag with the metadata's editing rules, and Clone goes through the
 * copy constructor, which deep-copies the words.
 */
using System;
using System.Collections.Generic;
using MELVILIA.Common;
using MELVILIA.Document;
using MELVILIA.Report;
using MELVILIA.Report.Info;

namespace MELVILIA.DocEngine;

[LightweightSerializable]
public class TextItem : ContentItem
{
    public List<Word> Contents;

    public bool IsDataField;

    public string PropName;

    public string Link;

    public bool IsSpecialField;

    private string _HRef;

    public ContentItem Parent;

    public bool IsChecker;

    public bool IsImageField;

    private SimpleVisualDocument.PropertyInfo _PropInfo;

    private bool _PageNumberField;

    private bool _PageCountField;

    private bool _Disabled;

    private bool? _FixedList;

    public string HRef
    {
        get
        {
            return _HRef;
        }
        set
        {
            _HRef = value;
        }
    }

    public SimpleVisualDocument.PropertyInfo PropInfo
    {
        get
        {
            return _PropInfo;
        }
        set
        {
            _PropInfo = value;
            IsChecker = _PropInfo.IsCheckBox;
            // This overwrites IsSpecialField, whereas the page-number and page-count setters only
            // OR into it, so setting PropInfo after them clears their contribution. value must not
            // be null, because its members are read here.
            IsSpecialField = value.ImageFieldName != null || value.IsCheckBox || value.BarcodeType != null;
            IsImageField = value.ImageFieldName != null;
        }
    }

    public bool IsPageNumberField
    {
        get
        {
            return _PageNumberField;
        }
        set
        {
            _PageNumberField = value;
            IsSpecialField |= value;
        }
    }

    public bool IsPageCountField
    {
        get
        {
            return _PageCountField;
        }
        set
        {
            _PageCountField = value;
            IsSpecialField |= value;
        }
    }

    public bool FixedList
    {
        get
        {
            if (!_FixedList.HasValue)
            {
                // Computed on first read and cached, so a later PropInfo change does not refresh
                // it. It is true when the metadata defines a dropdown list whose type is missing
                // or is anything other than edited.
                _FixedList = _PropInfo != null
                    && _PropInfo.PXInfo is not null
                    && _PropInfo.PXInfo.ExtendedProperties.Contains("dropdownlist")
                    && (!_PropInfo.PXInfo.ExtendedProperties.Contains("dropdownlistType")
                        || _PropInfo.PXInfo.ExtendedProperties["dropdownlistType"].ToString() != "edited");
            }

            return _FixedList.Value;
        }
    }

    public bool Disabled
    {
        get
        {
            // Read-only when set explicitly, or when the metadata marks the field not editable,
            // gives it a fixed list, or blocks receiver editing.
            return _Disabled
                || (_PropInfo != null
                    && _PropInfo.PXInfo is not null
                    && (((MELVILIA.Document.MetaInfo.PropertyInfo)_PropInfo.PXInfo).IsEditable == EEditableValue.No
                        || FixedList
                        || _PropInfo.BlockedReceiverEditing));
        }
        set
        {
            _Disabled = value;
        }
    }

    public TextItem(ContentItem parent)
    {
        Parent = parent;
    }

    public TextItem(ContentItem parent, TextItem src)
        : base(src)
    {
        Parent = parent;
        // Words are cloned, so laying out the copy does not move the source, and an empty list
        // comes back as null. _FixedList is not copied and is recomputed on first read.
        Contents = src.GetClonedContents();
        IsDataField = src.IsDataField;
        PropName = src.PropName;
        Link = src.Link;
        IsSpecialField = src.IsSpecialField;
        _HRef = src._HRef;
        IsChecker = src.IsChecker;
        IsImageField = src.IsImageField;
        _PropInfo = src._PropInfo;
        _PageNumberField = src._PageNumberField;
        _PageCountField = src._PageCountField;
        _Disabled = src._Disabled;
    }

    public override object Clone()
    {
        return new TextItem(Parent, this);
    }

    public List<Word> GetClonedContents()
    {
        if (Contents == null || Contents.Count == 0)
        {
            return null;
        }

        List<Word> clonedContents = new List<Word>();
        foreach (Word word in Contents)
        {
            clonedContents.Add(word.Clone());
        }

        return clonedContents;
    }

    public override ContentItemType Type
    {
        get
        {
            return ContentItemType.Text;
        }
        set
        {
            // The type is fixed, so setting it throws.
            throw new InvalidOperationException();
        }
    }

    public override PositionType Positioning
    {
        get
        {
            return PositionType.Float;
        }
        // Text always floats; assignments are ignored.
        set
        {
        }
    }
}
