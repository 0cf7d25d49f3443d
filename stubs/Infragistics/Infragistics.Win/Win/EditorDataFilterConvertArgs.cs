// Stand-in for the Infragistics control suite (Infragistics.Win.EditorDataFilterConvertArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class EditorDataFilterConvertArgs
    {
        public EditorDataFilterConvertArgs(EmbeddableEditorBase editor, ConversionDirection direction, object value, Type type)
        {
            Editor = editor;
            Direction = direction;
            Value = value;
            Type = type;
        }

        public EmbeddableEditorBase Editor { get; private set; }
        public ConversionDirection Direction { get; private set; }
        public object Value { get; private set; }
        public Type Type { get; private set; }
        public bool Handled { get; set; }
        public bool IsValid { get; set; } = true;
        public object Context { get; set; }
    }
}
