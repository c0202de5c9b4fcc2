using System;
using System.Diagnostics;
using System.IO;
using Microsoft.FSharp.Core;
namespace FsLexYacc.FsYacc
{
    internal static partial class Driver
    {
        /// <summary>
        /// Curried printer stage: holds a printer already bound to a writer and counter, and
        /// applies it to a format whose result takes one string argument.
        /// </summary>
        [Serializable]
        internal class cg : FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>
        {
            /// <summary>
            /// Hidden from the debugger view; the captured printer is the only state this closure
            /// carries.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer;
            internal cg(FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer)
            {
                this.printer = printer;
            }
            public override FSharpFunc<string, Unit> Invoke(PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string> format)
            {
                FSharpFunc<string, Unit> print;
                // The format carries a fifth type parameter, but the printer takes the
                // four-parameter form; this works because the five-parameter PrintfFormat derives
                // from the four-parameter one.
                print = printer.Invoke(format);
                // The resulting string consumer is wrapped rather than returned directly, so
                // callers always get a StringArgClosure instance.
                return new StringArgClosure(print);
            }
        }
        /// <summary>
        /// Entry stage: takes the writer and counter as one tuple and returns the format stage.
        /// Calls with the same pair share one counter cell.
        /// </summary>
        [Serializable]
        internal class ch : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>>
        {
            internal ch()
            {
            }
            /// <summary>
            /// Both tuple items are handed on without checks, so a null writer or counter surfaces
            /// only inside cprintfn or later.
            /// </summary>
            public override FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer;
                FSharpRef<int> counter;
                TextWriter result;
                FSharpRef<int> result_;
                result = tupledArg.Item1;
                writer = result;
                result_ = tupledArg.Item2;
                counter = result_;
                FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer;
                // The FSharpRef itself is passed, not its current value, so any change made
                // through it is seen by every holder of the same cell.
                printer = cprintfn<FSharpFunc<string, Unit>>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
                // The format stage is built on each call, so every writer and counter pair gets
                // its own printer.
                return new cg(printer);
            }
        }
        /// <summary>
        /// Format stage for formats with no arguments: applying the format completes the print and
        /// yields Unit.
        /// </summary>
        [Serializable]
        internal class ci : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer;
            internal ci(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer)
            {
                this.printer = printer;
            }
            /// <summary>
            /// No wrapper is needed here, because a format that takes no arguments returns Unit
            /// directly.
            /// </summary>
            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> format)
            {
                return printer.Invoke(format);
            }
        }
        /// <summary>
        /// Entry stage for the no-argument form. It has the same shape as ch, but binds cprintfn to
        /// Unit instead of a string consumer.
        /// </summary>
        [Serializable]
        internal class cj : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal cj()
            {
            }
            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer;
                FSharpRef<int> counter;
                TextWriter result;
                FSharpRef<int> result_;
                result = tupledArg.Item1;
                writer = result;
                result_ = tupledArg.Item2;
                counter = result_;
                FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer;
                // The counter cell is shared with the caller, as in ch.
                printer = cprintfn<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
                return new ci(printer);
            }
        }
        /// <summary>
        /// Final stage: forwards one string to the captured printer, so the text is written only
        /// when this is invoked.
        /// </summary>
        [Serializable]
        internal class ck : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> print;
            internal ck(FSharpFunc<string, Unit> print)
            {
                this.print = print;
            }
            /// <summary>
            /// A null string is passed through unchanged; how it is handled depends on the captured
            /// printer.
            /// </summary>
            public override Unit Invoke(string text)
            {
                return print.Invoke(text);
            }
        }
        /// <summary>
        /// Format stage paired with ck; it differs from cg only in the wrapper type it returns.
        /// </summary>
        [Serializable]
        internal class cl : FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer;
            internal cl(FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer)
            {
                this.printer = printer;
            }
            public override FSharpFunc<string, Unit> Invoke(PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string> format)
            {
                FSharpFunc<string, Unit> print;
                print = printer.Invoke(format);
                // Each format application makes a new ck, so applying one format twice gives two
                // independent consumers.
                return new ck(print);
            }
        }
        /// <summary>
        /// Entry stage that produces cl. The body matches ch and cp; only the format-stage type
        /// differs.
        /// </summary>
        [Serializable]
        internal class cm : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>>
        {
            internal cm()
            {
            }
            public override FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer;
                FSharpRef<int> counter;
                TextWriter result;
                FSharpRef<int> result_;
                result = tupledArg.Item1;
                writer = result;
                result_ = tupledArg.Item2;
                counter = result_;
                FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer;
                printer = cprintfn<FSharpFunc<string, Unit>>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
                // Hands the printer, bound to the shared counter, to the format stage.
                return new cl(printer);
            }
        }
        /// <summary>
        /// String consumer returned by co; it only forwards the string to the captured printer.
        /// </summary>
        [Serializable]
        internal class cn : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> print;
            internal cn(FSharpFunc<string, Unit> print)
            {
                this.print = print;
            }
            public override Unit Invoke(string text)
            {
                return print.Invoke(text);
            }
        }
        /// <summary>
        /// Format stage paired with cn; its behaviour otherwise matches cl.
        /// </summary>
        [Serializable]
        internal class co : FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer;
            internal co(FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer)
            {
                this.printer = printer;
            }
            public override FSharpFunc<string, Unit> Invoke(PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string> format)
            {
                FSharpFunc<string, Unit> print;
                print = printer.Invoke(format);
                return new cn(print);
            }
        }
        /// <summary>
        /// Entry stage that produces co, taking the writer and counter as one tuple.
        /// </summary>
        [Serializable]
        internal class cp : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>>
        {
            internal cp()
            {
            }
            public override FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer;
                FSharpRef<int> counter;
                TextWriter result;
                FSharpRef<int> result_;
                result = tupledArg.Item1;
                writer = result;
                result_ = tupledArg.Item2;
                counter = result_;
                FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer;
                printer = cprintfn<FSharpFunc<string, Unit>>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
                return new co(printer);
            }
        }
        /// <summary>
        /// String consumer returned by cr; it only forwards the string to the captured printer.
        /// </summary>
        [Serializable]
        internal class cq : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> print;
            internal cq(FSharpFunc<string, Unit> print)
            {
                this.print = print;
            }
            public override Unit Invoke(string text)
            {
                return print.Invoke(text);
            }
        }
        /// <summary>
        /// Format stage paired with cq, with the same five-to-four parameter format passing as cg.
        /// </summary>
        [Serializable]
        internal class cr : FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer;
            internal cr(FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer)
            {
                this.printer = printer;
            }
            public override FSharpFunc<string, Unit> Invoke(PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string> format)
            {
                FSharpFunc<string, Unit> print;
                print = printer.Invoke(format);
                return new cq(print);
            }
        }
        /// <summary>
        /// Entry stage that produces cr. Separate classes exist per call site, so keep each entry,
        /// format and consumer trio together when changing one.
        /// </summary>
        [Serializable]
        internal class cs : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>>
        {
            internal cs()
            {
            }
            public override FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer;
                FSharpRef<int> counter;
                TextWriter result;
                FSharpRef<int> result_;
                result = tupledArg.Item1;
                writer = result;
                result_ = tupledArg.Item2;
                counter = result_;
                FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer;
                printer = cprintfn<FSharpFunc<string, Unit>>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
                return new cr(printer);
            }
        }
        /// <summary>
        /// String consumer returned by cu; it only forwards the string to the captured printer.
        /// </summary>
        [Serializable]
        internal class ct : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> print;
            internal ct(FSharpFunc<string, Unit> print)
            {
                this.print = print;
            }
            public override Unit Invoke(string text)
            {
                return print.Invoke(text);
            }
        }
        /// <summary>
        /// Format stage paired with ct.
        /// </summary>
        [Serializable]
        internal class cu : FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer;
            internal cu(FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer)
            {
                this.printer = printer;
            }
            public override FSharpFunc<string, Unit> Invoke(PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string> format)
            {
                FSharpFunc<string, Unit> print;
                print = printer.Invoke(format);
                return new ct(print);
            }
        }
        /// <summary>
        /// Entry stage that produces cu; the writer and counter pass straight through to cprintfn.
        /// </summary>
        [Serializable]
        internal class cv : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>>
        {
            internal cv()
            {
            }
            public override FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer;
                FSharpRef<int> counter;
                TextWriter result;
                FSharpRef<int> result_;
                result = tupledArg.Item1;
                writer = result;
                result_ = tupledArg.Item2;
                counter = result_;
                FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer;
                printer = cprintfn<FSharpFunc<string, Unit>>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
                return new cu(printer);
            }
        }
        /// <summary>
        /// No-argument format stage, like ci; applying it prints immediately and returns Unit.
        /// </summary>
        [Serializable]
        internal class cw : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer;
            internal cw(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer)
            {
                this.printer = printer;
            }
            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> format)
            {
                return printer.Invoke(format);
            }
        }
    }
}
