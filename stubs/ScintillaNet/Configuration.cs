// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
namespace ScintillaNet
{
    /// <summary>The configuration that sets the editor up for a language.</summary>
    public class Configuration
    {
        public string Language { get; set; } = "";
    }
}
