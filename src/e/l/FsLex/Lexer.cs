/*
 * Keeps a lexer's data in static fields hidden from the debugger: jagged UInt16 transition rows, a
 * UInt16 action table, a lexing-library UnicodeTables value, and an integer state.
 */
using System;

namespace e.l.FsLex
{
    internal static partial class Lexer
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::System.UInt16[][] transitionTable;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::System.UInt16[] actionTable;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Internal.Utilities.Text.Lexing.UnicodeTables unicodeTables;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int state;
    }
}
