// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
namespace ScintillaNet
{
    public enum Lexer
    {
        Container,
        Null,
        Python,
        Cpp,
        Html,
        Xml,
        Sql,
        VB,
        VBScript,
        Vbscript,
        VbScript
    }
}
