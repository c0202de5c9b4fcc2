// Stand-in for the lexing runtime's UnicodeTables type, which no registry serves as a public
// package. The lexers in src/ only declare fields of it, so it has no members.
namespace Internal.Utilities.Text.Lexing
{
    internal class UnicodeTables
    {
    }
}
