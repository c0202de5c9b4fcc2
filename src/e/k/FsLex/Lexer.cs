/*
 * Holds the lexer's static data, three readonly tables and a mutable counter, all hidden from
 * debugger variable windows.
 */
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Internal.Utilities.Text.Lexing;
namespace e.k.FsLex
{
    internal static partial class Lexer
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ushort[][] transitions;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ushort[] actions;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly UnicodeTables tables;

        /// <summary>
        /// Unlike the readonly fields, this can change after type initialization.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int counter;

    }
}
