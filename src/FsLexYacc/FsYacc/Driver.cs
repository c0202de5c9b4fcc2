/*
 * Builds curried F# function objects that put cprintfn behind a fixed call chain: first a writer
 * and counter, then a format, then, for the string variants, one string argument. Each factory
 * unpacks its (TextWriter, FSharpRef<int>) tuple, calls cprintfn bound to the result type, and
 * captures the returned printer in a matching format-stage closure. A format stage applies that
 * printer to the format it receives. The string variants wrap the resulting consumer in a
 * forwarding closure, while the Unit variants return the printer's result directly. The counter is
 * one reference cell shared by the caller and every printer built from it, so a change to its
 * contents through either is seen by both.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.FSharp.Core;
namespace FsLexYacc.FsYacc
{
    internal static partial class Driver
    {
        /// <summary>
        /// Format stage built by StringPrintfFactory2. It holds the printer that cprintfn returned
        /// and can be applied to any number of formats.
        /// </summary>
        [Serializable]
        internal class StringPrintfClosure2 : FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>
        {
            /// <summary>
            /// Assigned once by the constructor and not changed afterwards by this class. The
            /// attribute only hides it from debugger variable windows.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer;
            internal StringPrintfClosure2(FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer)
            {
                this.printer = printer;
            }
            /// <summary>
            /// The incoming format has five type parameters while the printer expects four. This
            /// compiles because the five-parameter PrintfFormat derives from the four-parameter
            /// one, so the same object reaches the printer through its base type.
            /// </summary>
            public override FSharpFunc<string, Unit> Invoke(PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string> format)
            {
                FSharpFunc<string, Unit> print;
                // An exception thrown while the printer handles this format propagates from this
                // call, before any string argument has been supplied.
                print = printer.Invoke(format);
                // The resulting string consumer is wrapped rather than returned directly, so
                // callers always get a StringArgClosure instance.
                return new StringArgClosure(print);
            }
        }
        /// <summary>
        /// Entry stage for the string form. It has no fields, so one instance can be invoked
        /// repeatedly, and each call builds a fresh printer and format stage.
        /// </summary>
        [Serializable]
        internal class StringPrintfFactory2 : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>>
        {
            internal StringPrintfFactory2()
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
                // Only references are read here: the writer and the counter cell are not copied,
                // so the caller keeps sharing both with the printer.
                writer = tupledArg.Item1;
                counter = tupledArg.Item2;
                FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer;
                // A new tuple is built around the same two references instead of passing tupledArg
                // on. The counter cell inside it is the caller's own object.
                printer = cprintfn<FSharpFunc<string, Unit>>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
                // At this point only the printer is captured. No format has been applied and no
                // string has been supplied.
                return new StringPrintfClosure2(printer);
            }
        }
        /// <summary>
        /// Format stage for formats that take no string argument. The printer's result is returned
        /// as it is, without a consumer step.
        /// </summary>
        [Serializable]
        internal class UnitPrintfClosure7 : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            /// <summary>
            /// Hidden from debugger variable windows; set only by the constructor.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer;
            internal UnitPrintfClosure7(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer)
            {
                this.printer = printer;
            }
            /// <summary>
            /// The five-to-four format passing matches StringPrintfClosure2. Unlike the string
            /// stages, nothing is wrapped around the result.
            /// </summary>
            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> format)
            {
                return printer.Invoke(format);
            }
        }
        /// <summary>
        /// Entry stage for the no-argument form. It has the same shape as StringPrintfFactory2, but
        /// binds cprintfn to Unit instead of a string consumer.
        /// </summary>
        [Serializable]
        internal class UnitPrintfFactory7 : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal UnitPrintfFactory7()
            {
            }
            /// <summary>
            /// Each call yields a new UnitPrintfClosure7 around a new printer. The factory keeps
            /// nothing between calls.
            /// </summary>
            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer;
                FSharpRef<int> counter;
                // The tuple items are not checked for null here. They are handed to cprintfn as
                // received.
                writer = tupledArg.Item1;
                counter = tupledArg.Item2;
                FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer;
                // The counter cell is shared with the caller, as in StringPrintfFactory2.
                printer = cprintfn<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
                // Wrapping the printer fixes the public signature to the five-parameter Unit
                // format.
                return new UnitPrintfClosure7(printer);
            }
        }
        /// <summary>
        /// String consumer returned by StringPrintfClosure3. It adds no behaviour of its own, so
        /// the text reaches the wrapped consumer unchanged, including a null string.
        /// </summary>
        [Serializable]
        internal class StringArgClosure3 : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> print;
            internal StringArgClosure3(FSharpFunc<string, Unit> print)
            {
                this.print = print;
            }
            /// <summary>
            /// The result is whatever the wrapped consumer returns for this text, and its
            /// exceptions propagate unchanged.
            /// </summary>
            public override Unit Invoke(string text)
            {
                return print.Invoke(text);
            }
        }
        /// <summary>
        /// Format stage paired with StringArgClosure3; it differs from StringPrintfClosure2 only in
        /// the wrapper type it returns.
        /// </summary>
        [Serializable]
        internal class StringPrintfClosure3 : FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>
        {
            /// <summary>
            /// Hidden from debugger variable windows; assigned once in the constructor.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer;
            internal StringPrintfClosure3(FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer)
            {
                this.printer = printer;
            }
            /// <summary>
            /// Same five-to-four format passing as StringPrintfClosure2. The printer runs for the
            /// format first, and only then is its consumer wrapped.
            /// </summary>
            public override FSharpFunc<string, Unit> Invoke(PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string> format)
            {
                FSharpFunc<string, Unit> print;
                print = printer.Invoke(format);
                // Each format application makes a new StringArgClosure3, so applying one format
                // twice gives two independent consumers.
                return new StringArgClosure3(print);
            }
        }
        /// <summary>
        /// Entry stage that produces StringPrintfClosure3. The body matches StringPrintfFactory2
        /// and StringPrintfFactory4; only the format-stage type differs.
        /// </summary>
        [Serializable]
        internal class StringPrintfFactory3 : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>>
        {
            internal StringPrintfFactory3()
            {
            }
            /// <summary>
            /// Invoking twice with the same tuple builds two printers that share one counter cell,
            /// so updates through either are seen by both.
            /// </summary>
            public override FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer;
                FSharpRef<int> counter;
                writer = tupledArg.Item1;
                counter = tupledArg.Item2;
                FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer;
                // Bound to a string consumer so that the format stage can hand back a function
                // still waiting for its string argument.
                printer = cprintfn<FSharpFunc<string, Unit>>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
                return new StringPrintfClosure3(printer);
            }
        }
        /// <summary>
        /// String consumer returned by StringPrintfClosure4; it only forwards the string to the
        /// captured printer.
        /// </summary>
        [Serializable]
        internal class StringArgClosure4 : FSharpFunc<string, Unit>
        {
            /// <summary>
            /// Hidden from debugger variable windows; set once here and never reassigned by this
            /// class.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> print;
            internal StringArgClosure4(FSharpFunc<string, Unit> print)
            {
                this.print = print;
            }
            /// <summary>
            /// Pure delegation: the text, any exception and the Unit result all pass straight
            /// through.
            /// </summary>
            public override Unit Invoke(string text)
            {
                return print.Invoke(text);
            }
        }
        /// <summary>
        /// Format stage paired with StringArgClosure4; its behaviour otherwise matches
        /// StringPrintfClosure3.
        /// </summary>
        [Serializable]
        internal class StringPrintfClosure4 : FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>
        {
            /// <summary>
            /// Printer captured at construction. Every format applied to this stage goes through
            /// this same instance.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer;
            internal StringPrintfClosure4(FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer)
            {
                this.printer = printer;
            }
            /// <summary>
            /// Applies the captured printer to the format, then wraps the consumer it returns.
            /// </summary>
            public override FSharpFunc<string, Unit> Invoke(PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string> format)
            {
                FSharpFunc<string, Unit> print;
                print = printer.Invoke(format);
                // A new StringArgClosure4 is made on every call, so consumers from separate format
                // applications never share an instance.
                return new StringArgClosure4(print);
            }
        }
        /// <summary>
        /// Entry stage that produces StringPrintfClosure4, taking the writer and counter as one
        /// tuple.
        /// </summary>
        [Serializable]
        internal class StringPrintfFactory4 : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>>
        {
            internal StringPrintfFactory4()
            {
            }
            /// <summary>
            /// Item1 and Item2 are read before the call. The incoming tuple object itself is
            /// therefore not kept by any closure.
            /// </summary>
            public override FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer;
                FSharpRef<int> counter;
                writer = tupledArg.Item1;
                counter = tupledArg.Item2;
                FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer;
                // The writer and counter references reach cprintfn unchanged, so output goes to
                // the caller's writer.
                printer = cprintfn<FSharpFunc<string, Unit>>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
                return new StringPrintfClosure4(printer);
            }
        }
        /// <summary>
        /// String consumer returned by StringPrintfClosure5; it only forwards the string to the
        /// captured printer.
        /// </summary>
        [Serializable]
        internal class StringArgClosure5 : FSharpFunc<string, Unit>
        {
            /// <summary>
            /// Field holding the consumer; hidden from debugger variable windows and assigned only
            /// in the constructor.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> print;
            internal StringArgClosure5(FSharpFunc<string, Unit> print)
            {
                this.print = print;
            }
            /// <summary>
            /// The string goes to the wrapped consumer unchanged, and its result is returned as is.
            /// </summary>
            public override Unit Invoke(string text)
            {
                return print.Invoke(text);
            }
        }
        /// <summary>
        /// Format stage paired with StringArgClosure5, with the same five-to-four parameter format
        /// passing as StringPrintfClosure2.
        /// </summary>
        [Serializable]
        internal class StringPrintfClosure5 : FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>
        {
            /// <summary>
            /// Printer from cprintfn, captured once and reused for every format this stage
            /// receives.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer;
            internal StringPrintfClosure5(FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer)
            {
                this.printer = printer;
            }
            public override FSharpFunc<string, Unit> Invoke(PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string> format)
            {
                FSharpFunc<string, Unit> print;
                // Any exception from printer.Invoke leaves before the wrapper is made, so no
                // StringArgClosure5 exists for a failed format.
                print = printer.Invoke(format);
                return new StringArgClosure5(print);
            }
        }
        /// <summary>
        /// Entry stage that produces StringPrintfClosure5. Separate classes exist per call site, so
        /// keep each entry, format and consumer trio together when changing one.
        /// </summary>
        [Serializable]
        internal class StringPrintfFactory5 : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>>
        {
            internal StringPrintfFactory5()
            {
            }
            /// <summary>
            /// Unpacks the tuple and builds one printer per call. Nothing is cached, so repeated
            /// calls with the same tuple do repeated work.
            /// </summary>
            public override FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer;
                FSharpRef<int> counter;
                writer = tupledArg.Item1;
                counter = tupledArg.Item2;
                FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer;
                // Same call shape as the other string factories. Only the type of the returned
                // format stage differs.
                printer = cprintfn<FSharpFunc<string, Unit>>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
                return new StringPrintfClosure5(printer);
            }
        }
        /// <summary>
        /// String consumer returned by StringPrintfClosure6; it only forwards the string to the
        /// captured printer.
        /// </summary>
        [Serializable]
        internal class StringArgClosure6 : FSharpFunc<string, Unit>
        {
            /// <summary>
            /// Field holding the consumer; hidden from debugger variable windows and never
            /// reassigned after construction.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> print;
            internal StringArgClosure6(FSharpFunc<string, Unit> print)
            {
                this.print = print;
            }
            /// <summary>
            /// Forwards the text and returns the wrapped consumer's result without adding any steps
            /// of its own.
            /// </summary>
            public override Unit Invoke(string text)
            {
                return print.Invoke(text);
            }
        }
        /// <summary>
        /// Format stage paired with StringArgClosure6.
        /// </summary>
        [Serializable]
        internal class StringPrintfClosure6 : FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>
        {
            /// <summary>
            /// Hidden from debugger variable windows; the only state this format stage holds.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer;
            internal StringPrintfClosure6(FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer)
            {
                this.printer = printer;
            }
            /// <summary>
            /// The five-parameter format is accepted here and seen by the printer through its
            /// four-parameter base type.
            /// </summary>
            public override FSharpFunc<string, Unit> Invoke(PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string> format)
            {
                FSharpFunc<string, Unit> print;
                // The consumer returned here has already been set up for this format. Only the
                // string argument remains to be supplied.
                print = printer.Invoke(format);
                return new StringArgClosure6(print);
            }
        }
        /// <summary>
        /// Entry stage that produces StringPrintfClosure6; the writer and counter pass straight
        /// through to cprintfn.
        /// </summary>
        [Serializable]
        internal class StringPrintfFactory6 : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>>>
        {
            /// <summary>
            /// No fields, so every instance of this entry stage behaves the same way.
            /// </summary>
            internal StringPrintfFactory6()
            {
            }
            /// <summary>
            /// The tuple items are unpacked and passed on without checks, as in the other
            /// factories.
            /// </summary>
            public override FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>, FSharpFunc<string, Unit>> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer;
                FSharpRef<int> counter;
                writer = tupledArg.Item1;
                counter = tupledArg.Item2;
                FSharpFunc<PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>, FSharpFunc<string, Unit>> printer;
                // The counter cell stays shared with the caller through the new tuple.
                printer = cprintfn<FSharpFunc<string, Unit>>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
                return new StringPrintfClosure6(printer);
            }
        }
        /// <summary>
        /// No-argument format stage, like UnitPrintfClosure7; applying it prints immediately and
        /// returns Unit.
        /// </summary>
        [Serializable]
        internal class UnitPrintfClosure8 : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            /// <summary>
            /// Hidden from debugger variable windows; assigned once in the constructor.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer;
            internal UnitPrintfClosure8(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer)
            {
                this.printer = printer;
            }
            /// <summary>
            /// Accepts the five-parameter Unit format, which the printer sees through its
            /// four-parameter base type.
            /// </summary>
            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> format)
            {
                // The printer's own Unit result is returned, and any exception it throws
                // propagates to the caller.
                return printer.Invoke(format);
            }
        }
    }
}
