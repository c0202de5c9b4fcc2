/*
 * Declares the lexer's static tables (jagged ushort transitions, ushort actions, Unicode lexing
 * tables) and an int state field, all hidden from debugger variable views.
 */
using System.Diagnostics;
using Microsoft.FSharp.Text;
using Microsoft.FSharp.Core;

namespace Tools.PowerPack.FsLex
{
  internal static partial class Lexer
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly ushort[][] transitions;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly ushort[] actions;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly global::Internal.Utilities.Text.Lexing.UnicodeTables tables;
    /// <summary>
    /// Unlike the three readonly tables, this field can be reassigned after type initialization.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static int initializationState;
  }
}
