// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
namespace ScintillaNet
{
    /// <summary>The language of the text and its comment marks.</summary>
    public class Lexing
    {
        public Lexer Lexer { get; set; } = Lexer.Container;

        public string LexerName { get; set; } = "";

        public string LineCommentPrefix { get; set; } = "";

        public string StreamCommentPrefix { get; set; } = "";

        public string StreamCommentSufix { get; set; } = "";
    }
}
