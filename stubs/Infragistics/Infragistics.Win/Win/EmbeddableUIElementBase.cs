// Stand-in for the Infragistics control suite (Infragistics.Win.EmbeddableUIElementBase): only the members the project calls.
namespace Infragistics.Win
{
    /// <summary>The element an editor edits: it leads back to its editor.</summary>
    public class EmbeddableUIElementBase
    {
        public EmbeddableUIElementBase(EmbeddableEditorBase editor)
        {
            Editor = editor;
        }

        public EmbeddableEditorBase Editor { get; private set; }
    }
}
