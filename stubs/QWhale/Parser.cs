// Stand-in for the QWhale syntax library: only the members ZalleVio uses. Highlighting is not
// rebuilt; the parser settings are kept as plain properties.
using System.ComponentModel;

namespace QWhale.Syntax
{
    /// <summary>What SyntaxEdit.Lexer accepts.</summary>
    public interface ILexer
    {
    }

    public class Parser : Component, ILexer
    {
        public int DefaultState { get; set; }
        public string XmlScheme { get; set; }
    }

    public class XmlParser : Parser
    {
    }
}
