/*
 * Parses each command-line argument into a name and an optional text, prints a heading, one
 * indexed line per entry and a closing count line to Console.Out, and then reports the value left
 * in the shared counter.
 */
using System;
using System.IO;
using System.Linq;
using FsLexYacc.FsYacc;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Example
{
    // Writes each command-line entry, NAME or NAME:TEXT, through the Driver's line printers,
    // all bound to Console.Out and one line counter.
    internal static class Program
    {
        private static void Main(string[] args)
        {
            Tuple<TextWriter, FSharpRef<int>> os = Tuple.Create(Console.Out, new FSharpRef<int>(0));
            FSharpList<Tuple<string, FSharpOption<string>>> entries = ListModule.OfSeq(args.Select(arg =>
            {
                // A count of 2 keeps any later colons inside the text, so "a:b:c" becomes ("a",
                // Some "b:c"); an argument without a colon gives one part and therefore None.
                string[] parts = arg.Split(':', 2);
                return Tuple.Create(parts[0], parts.Length == 2 ? FSharpOption<string>.Some(parts[1]) : FSharpOption<string>.None);
            }));

            new Driver.UnitPrintfFactory7().Invoke(os).Invoke(new PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>("entries:"));
            ListModule.IterateIndexed(new Driver.IndexedEntryPrinter(os, new Driver.CprintfnTypeFunc()), entries);
            new Driver.IntLinePrinterFactory().Invoke(os).Invoke(new PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>("%d entries")).Invoke(entries.Length);
            // This runs only after all printing, so it reads the counter once every printer has
            // had its turn.
            Console.WriteLine("lines counted: " + os.Item2.Value);
        }
    }
}
