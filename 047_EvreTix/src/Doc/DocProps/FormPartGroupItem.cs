namespace EvreTix.Doc.DocProps
{
    /// <summary>The part and the group of a form (DocManager.GetFormPartGroup), kept by form code for the properties.</summary>
    public class FormPartGroupItem
    {
        public string Part;
        public string Group;
    }
}
