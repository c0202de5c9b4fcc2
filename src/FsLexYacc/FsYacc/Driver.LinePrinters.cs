/*
 * Builds F# curried line printers that write formatted text to a TextWriter and keep a count of
 * completed lines. cprintfn<T> is the core: given a writer and an int reference, it returns a
 * function from a format to that format's argument consumer, and once the last argument arrives
 * the line is finished, the counter rises by one and a newline follows. The factory classes unpack
 * the writer and counter pair, call cprintfn for their result type, and wrap the printer in a
 * closure chain that takes the format and then each argument. IndexedEntryPrinter reaches cprintfn
 * through CprintfnTypeFunc instead. Printers built on the same pair share one counter.
 */
using System;
using System.IO;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace FsLexYacc.FsYacc
{
    internal static partial class Driver
    {
        /// <summary>
        /// Curried entry point for one-int formats: apply it to a writer and counter, then to the
        /// format, then to the int. The tuple is unpacked and rebuilt for cprintfn with the same
        /// writer and the same FSharpRef, so the printer updates the caller's counter rather than a
        /// copy of its value.
        /// </summary>
        [Serializable]
        internal class IntLinePrinterFactory : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>, FSharpFunc<int, Unit>>>
        {
            /// <summary>
            /// Holds no state; each Invoke builds a fresh printer from its argument, so one
            /// instance can serve any number of writers.
            /// </summary>
            internal IntLinePrinterFactory()
            {
            }

            public override FSharpFunc<PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>, FSharpFunc<int, Unit>> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> counter = tupledArg.Item2;
                // T is the int-consuming function, so the printer cprintfn returns gives back a
                // consumer that still waits for one int before the line can end.
                FSharpFunc<PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit>, FSharpFunc<int, Unit>> printer = Driver.cprintfn<FSharpFunc<int, Unit>>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
                // Wrapping printer in IntLinePrinter adapts it to accept the five-argument format
                // this factory promises; printer alone has the wrong parameter type.
                return new Driver.IntLinePrinter(printer);
            }
        }

        /// <summary>
        /// Format stage for IntLinePrinterFactory: narrows the five-argument format for the
        /// captured printer and wraps the int consumer it returns.
        /// </summary>
        [Serializable]
        internal class IntLinePrinter : FSharpFunc<PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>, FSharpFunc<int, Unit>>
        {
            /// <summary>
            /// The cprintfn printer bound to one writer and counter; each format passed to Invoke
            /// becomes its own line once its int arrives.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit>, FSharpFunc<int, Unit>> clo1;
            internal IntLinePrinter(FSharpFunc<PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit>, FSharpFunc<int, Unit>> clo1)
            {
                this.clo1 = clo1;
            }

            public override FSharpFunc<int, Unit> Invoke(PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int> arg10)
            {
                // Applying the format yields the int consumer; the counter and newline advance
                // only when that int is supplied.
                FSharpFunc<int, Unit> clo2 = this.clo1.Invoke(arg10);
                return new Driver.IntArgClosure(clo2);
            }
        }

        /// <summary>
        /// Printer for formats that take no arguments: one Invoke writes the format's text, raises
        /// the counter and ends the line, returning unit. Example: with the counter at 4, a format
        /// whose text is "x" writes "x" and a newline and leaves the counter at 5.
        /// </summary>
        [Serializable]
        internal class PlainLinePrinterA : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;
            internal PlainLinePrinterA(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }

            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                // The five-argument format converts to the four-argument form that clo1 expects,
                // with no cast written here.
                return this.clo1.Invoke(arg10);
            }
        }

        /// <summary>
        /// Binds a writer and counter to a PlainLinePrinterA; the printer keeps the same FSharpRef,
        /// so its lines add to the count shared with other printers built on that reference.
        /// </summary>
        [Serializable]
        internal class PlainLinePrinterFactoryA : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal PlainLinePrinterFactoryA()
            {
            }

            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> counter = tupledArg.Item2;
                // With T as Unit the printer's result is unit itself, so applying the format is
                // the whole print.
                FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer = Driver.cprintfn<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
                return new Driver.PlainLinePrinterA(printer);
            }
        }

        /// <summary>
        /// Same behaviour as PlainLinePrinterA in a separate type; the four plain printer classes
        /// differ only in name, and each is built by its matching factory.
        /// </summary>
        [Serializable]
        internal class PlainLinePrinterB : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;
            internal PlainLinePrinterB(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }

            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        /// <summary>
        /// Same unpack-and-wrap sequence as PlainLinePrinterFactoryA, producing a
        /// PlainLinePrinterB.
        /// </summary>
        [Serializable]
        internal class PlainLinePrinterFactoryB : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal PlainLinePrinterFactoryB()
            {
            }

            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> counter = tupledArg.Item2;
                FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer = Driver.cprintfn<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
                return new Driver.PlainLinePrinterB(printer);
            }
        }

        /// <summary>
        /// Same behaviour as PlainLinePrinterA, as a distinct type.
        /// </summary>
        [Serializable]
        internal class PlainLinePrinterC : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;
            internal PlainLinePrinterC(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }

            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        /// <summary>
        /// Same unpack-and-wrap sequence as the other plain factories, producing a
        /// PlainLinePrinterC.
        /// </summary>
        [Serializable]
        internal class PlainLinePrinterFactoryC : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal PlainLinePrinterFactoryC()
            {
            }

            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> counter = tupledArg.Item2;
                FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer = Driver.cprintfn<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
                return new Driver.PlainLinePrinterC(printer);
            }
        }

        /// <summary>
        /// Same behaviour as PlainLinePrinterA, as a distinct type.
        /// </summary>
        [Serializable]
        internal class PlainLinePrinterD : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1;
            internal PlainLinePrinterD(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> clo1)
            {
                this.clo1 = clo1;
            }

            public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10)
            {
                return this.clo1.Invoke(arg10);
            }
        }

        /// <summary>
        /// Same unpack-and-wrap sequence as the other plain factories, producing a
        /// PlainLinePrinterD.
        /// </summary>
        [Serializable]
        internal class PlainLinePrinterFactoryD : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit>>
        {
            internal PlainLinePrinterFactoryD()
            {
            }

            public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>, Unit> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> counter = tupledArg.Item2;
                FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit>, Unit> printer = Driver.cprintfn<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
                return new Driver.PlainLinePrinterD(printer);
            }
        }

        /// <summary>
        /// Last link of the three-string chain: it passes the third string to the captured
        /// consumer, which is the point where the line is completed, the counter goes up by one and
        /// the newline is written.
        /// </summary>
        [Serializable]
        internal class ThreeStringPrinterLastArg : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> clo4;
            internal ThreeStringPrinterLastArg(FSharpFunc<string, Unit> clo4)
            {
                this.clo4 = clo4;
            }

            public override Unit Invoke(string arg40)
            {
                return this.clo4.Invoke(arg40);
            }
        }

        /// <summary>
        /// Middle link: applying the second string to clo3 gives the consumer for the third, which
        /// is wrapped so each argument stage has its own closure class.
        /// </summary>
        [Serializable]
        internal class ThreeStringPrinterSecondArg : FSharpFunc<string, FSharpFunc<string, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, Unit>> clo3;
            internal ThreeStringPrinterSecondArg(FSharpFunc<string, FSharpFunc<string, Unit>> clo3)
            {
                this.clo3 = clo3;
            }

            public override FSharpFunc<string, Unit> Invoke(string arg30)
            {
                FSharpFunc<string, Unit> clo4 = this.clo3.Invoke(arg30);
                return new Driver.ThreeStringPrinterLastArg(clo4);
            }
        }

        /// <summary>
        /// First link of the chain. Example: for a format "%s-%s-%s", calling it with "a", then
        /// "b", then "c" ends one line "a-b-c" and raises the counter once; stopping after two
        /// strings writes no newline and leaves the counter unchanged.
        /// </summary>
        [Serializable]
        internal class ThreeStringPrinterFirstArg : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> clo2;
            internal ThreeStringPrinterFirstArg(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> clo2)
            {
                this.clo2 = clo2;
            }

            public override FSharpFunc<string, FSharpFunc<string, Unit>> Invoke(string arg20)
            {
                FSharpFunc<string, FSharpFunc<string, Unit>> clo3 = this.clo2.Invoke(arg20);
                return new Driver.ThreeStringPrinterSecondArg(clo3);
            }
        }

        /// <summary>
        /// Format stage for three-string formats; the format's last type argument is the tuple of
        /// the three string types, and the result is the curried first-string link.
        /// </summary>
        [Serializable]
        internal class ThreeStringPrinter : FSharpFunc<PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, TextWriter, Unit, Unit, Tuple<string, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, TextWriter, Unit, Unit>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>> clo1;
            internal ThreeStringPrinter(FSharpFunc<PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, TextWriter, Unit, Unit>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>> clo1)
            {
                this.clo1 = clo1;
            }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> Invoke(PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, TextWriter, Unit, Unit, Tuple<string, string, string>> arg10)
            {
                // The five-argument format is passed as the four-argument form that cprintfn
                // accepts. This is the only place the two format shapes meet for the
                // three-string case.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> clo2 = this.clo1.Invoke(arg10);
                return new Driver.ThreeStringPrinterFirstArg(clo2);
            }
        }

        /// <summary>
        /// Binds writer and counter for three-string formats; the order of use is the pair, then
        /// the format, then the three strings one at a time.
        /// </summary>
        [Serializable]
        internal class ThreeStringPrinterFactory : FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, TextWriter, Unit, Unit, Tuple<string, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>
        {
            internal ThreeStringPrinterFactory()
            {
            }

            public override FSharpFunc<PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, TextWriter, Unit, Unit, Tuple<string, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>> Invoke(Tuple<TextWriter, FSharpRef<int>> tupledArg)
            {
                TextWriter writer = tupledArg.Item1;
                FSharpRef<int> counter = tupledArg.Item2;
                // cprintfn is instantiated with the full curried three-string function type so
                // that its result type matches the chain ThreeStringPrinter builds.
                FSharpFunc<PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, TextWriter, Unit, Unit>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>> printer = Driver.cprintfn<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
                return new Driver.ThreeStringPrinter(printer);
            }
        }

        /// <summary>
        /// Two-argument closure, index first and then an entry of a name and an optional text; the
        /// OptimizedClosures base lets callers supply both arguments in one call.
        /// </summary>
        [Serializable]
        internal class IndexedEntryPrinter : OptimizedClosures.FSharpFunc<int, Tuple<string, FSharpOption<string>>, Unit>
        {
            /// <summary>
            /// The writer and line counter that every line goes to; the counter is shared by
            /// reference, so lines written here add to the count of other printers on that pair.
            /// </summary>
            public Tuple<TextWriter, FSharpRef<int>> cos;

            /// <summary>
            /// Type function yielding cprintfn for a chosen result type; Invoke relies on
            /// Specialize returning exactly the function type it casts to, which CprintfnTypeFunc
            /// does.
            /// </summary>
            public FSharpTypeFunc cprintfn;

            internal IndexedEntryPrinter(Tuple<TextWriter, FSharpRef<int>> cos, FSharpTypeFunc cprintfn)
            {
                this.cos = cos;
                this.cprintfn = cprintfn;
            }

            /// <summary>
            /// Writes one line per entry: its name, its text (empty when there is none) and its
            /// index.
            /// </summary>
            public override Unit Invoke(int i, Tuple<string, FSharpOption<string>> entry)
            {
                // Specialize runs on each Invoke, so a new printer function is built per entry;
                // the cast throws InvalidCastException if the type function returns any other
                // type.
                FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, Unit>>>, TextWriter, Unit, Unit>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, Unit>>>>> printer = (FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, Unit>>>, TextWriter, Unit, Unit>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, Unit>>>>>)this.cprintfn.Specialize<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, Unit>>>>();
                // Format "%s %s %d" takes two strings then an int, matching name, text and index.
                // Example: i = 2 with ("foo", None) writes "foo  2", with two spaces because the
                // missing text prints as empty; with ("foo", Some "bar") the line is "foo bar 2".
                // Either raises the counter by one.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, Unit>>> clo2 = printer.Invoke(this.cos).Invoke(new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, Unit>>>, TextWriter, Unit, Unit>("%s %s %d"));
                // Arguments are applied in format order, so the index goes last even though it is
                // the first parameter of Invoke.
                return new Driver.StringStringIntArgClosure(clo2).Invoke(entry.Item1).Invoke(OptionModule.DefaultValue("", entry.Item2)).Invoke(i);
            }
        }

        /// <summary>
        /// Binds a writer and its line counter. Applied to a format and then to all of that
        /// format's arguments, it writes the text, advances the counter and ends the line.
        /// </summary>
        internal static FSharpFunc<PrintfFormat<T, TextWriter, Unit, Unit>, T> cprintfn<T>(Tuple<TextWriter, FSharpRef<int>> tupledArg)
        {
            TextWriter os = tupledArg.Item1;
            FSharpRef<int> outputLineCount = tupledArg.Item2;
            // Printf calls this only once the format's last argument has arrived.
            FSharpFunc<Unit, Unit> endLine = FuncConvert.FromAction(() =>
            {
                // The counter is raised before the newline is written, so when WriteLine throws,
                // the count already includes that line.
                outputLineCount.Value++;
                os.WriteLine();
            });
            // Each application of the returned function to a format starts a separate print, while
            // endLine is created once per cprintfn call and shared by all those prints, closing
            // over the same writer and counter.
            return FSharpFunc<PrintfFormat<T, TextWriter, Unit, Unit>, T>.FromConverter(format => PrintfModule.PrintFormatToTextWriterThen(endLine, os, format));
        }

        /// <summary>
        /// cprintfn as a type function, for IndexedEntryPrinter to instantiate per format.
        /// </summary>
        [Serializable]
        internal class CprintfnTypeFunc : FSharpTypeFunc
        {
            /// <summary>
            /// Each call builds a new function value for T and returns it as object, so callers
            /// must cast it to the matching FSharpFunc type.
            /// </summary>
            public override object Specialize<T>()
            {
                // The method group Driver.cprintfn<T> converts to the Converter delegate that
                // FromConverter takes, so the specialized function behaves exactly like cprintfn
                // for T.
                return FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<T, TextWriter, Unit, Unit>, T>>.FromConverter(Driver.cprintfn<T>);
            }
        }
    }
}
