namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// A contents tree node of a document's section: the main section, or another clause of the document's scheme
    /// named by its identifier.
    /// </summary>
    public class DogTreeNodeDataEx : DogTreeNodeData
    {
        public ESection Section;

        public string SectionIdent;
    }
}
