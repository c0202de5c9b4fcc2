/*
 * Builds F# function objects that send printf-style format strings to Driver.cprintfn, together
 * with a TextWriter and a mutable int cell. Each factory takes a (writer, counter) tuple, asks
 * cprintfn for a printer of four-parameter formats, and wraps that printer in a closure that
 * accepts the five-parameter format type. For formats that take a string argument, the printer's
 * result is wrapped again so the argument passes through its own closure. The argument closures at
 * the end of the file peel off curried arguments one per Invoke, wrapping each partial result
 * until an int yields Unit.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.FSharp.Core;

#nullable disable
namespace FsLexYacc.FsYacc
{
  internal static partial class Driver
  {
    /// <summary>
    /// Adapts a five-type-parameter printf format for a function that takes the four-type-parameter
    /// form. This relies on the five-parameter format deriving from the four-parameter one; both
    /// describe the same format with result Unit, so no text is changed.
    /// </summary>
    [Serializable]
    internal class UnitPrintfClosure1 : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> , Unit>
    {
      /// <summary>
      /// Holds the printer that cprintfn built for one writer and counter;
      /// DebuggerBrowsableState.Never hides it from debugger variable windows.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit> , Unit> clo1;

      /// <summary>
      /// The constructor does not check for null, so a null printer only fails later, when Invoke
      /// runs.
      /// </summary>
      internal UnitPrintfClosure1(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit> , Unit> clo1) => this.clo1 = clo1;

      /// <summary>
      /// The five-parameter format is accepted where a four-parameter one is expected because it is
      /// a subtype, and whatever the inner printer returns comes back as the result.
      /// </summary>
      public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10) => this.clo1.Invoke(arg10);
    }

    /// <summary>
    /// Maps a (writer, counter) tuple to a printer for Unit-result formats; no state is kept
    /// between calls, so instances are interchangeable.
    /// </summary>
    [Serializable]
    internal class UnitPrintfFactory1 : FSharpFunc<Tuple<TextWriter, FSharpRef<int>> , FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> , Unit>>
    {
      internal UnitPrintfFactory1()
      {
      }

      /// <summary>
      /// Each call makes a fresh printer through cprintfn, so two calls with the same tuple give
      /// two separate closures over the same writer and counter cell.
      /// </summary>
      public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> , Unit> Invoke(
        Tuple<TextWriter, FSharpRef<int>> tupledArg)
      {
        // A null tuple throws NullReferenceException here, before cprintfn is reached.
        TextWriter writer = tupledArg.Item1;
        FSharpRef<int> counter = tupledArg.Item2;
        // The tuple is rebuilt from its parts rather than passed on, so cprintfn receives the same
        // writer and counter references the caller supplied. The counter is a shared mutable cell,
        // not a copy.
        FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit> , Unit> clo1 = Driver.cprintfn<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
        // The wrapper adds no behaviour beyond taking the five-parameter format.
        return new Driver.UnitPrintfClosure1(clo1);
      }
    }

    /// <summary>
    /// Same wrapping as UnitPrintfClosure1: it turns a five-parameter Unit format into the
    /// four-parameter call on the stored printer.
    /// </summary>
    [Serializable]
    internal class UnitPrintfClosure2 : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> , Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit> , Unit> clo1;

      internal UnitPrintfClosure2(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit> , Unit> clo1) => this.clo1 = clo1;

      public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10) => this.clo1.Invoke(arg10);
    }

    /// <summary>
    /// Same steps as UnitPrintfFactory1, but the printer is wrapped in UnitPrintfClosure2.
    /// </summary>
    [Serializable]
    internal class UnitPrintfFactory2 : FSharpFunc<Tuple<TextWriter, FSharpRef<int>> , FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> , Unit>>
    {
      internal UnitPrintfFactory2()
      {
      }

      public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> , Unit> Invoke(
        Tuple<TextWriter, FSharpRef<int>> tupledArg)
      {
        TextWriter writer = tupledArg.Item1;
        FSharpRef<int> counter = tupledArg.Item2;
        // The writer and counter go to cprintfn unchanged, so output and any counter updates land
        // in the caller's objects.
        FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit> , Unit> clo1 = Driver.cprintfn<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
        return new Driver.UnitPrintfClosure2(clo1);
      }
    }

    /// <summary>
    /// Wraps the function that a string-argument format leaves behind, so the final string is
    /// applied in a separate Invoke.
    /// </summary>
    [Serializable]
    internal class StringArgClosure : FSharpFunc<string, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, Unit> clo2;

      internal StringArgClosure(FSharpFunc<string, Unit> clo2) => this.clo2 = clo2;

      /// <summary>
      /// Passes the string to the stored function; a null string is forwarded as is, and how it is
      /// handled depends on that function.
      /// </summary>
      public override Unit Invoke(string arg20) => this.clo2.Invoke(arg20);
    }

    /// <summary>
    /// Serves formats whose first type parameter is string-to-Unit: applying the format gives back
    /// a function still waiting for the string value.
    /// </summary>
    [Serializable]
    internal class StringPrintfClosure : FSharpFunc<PrintfFormat<FSharpFunc<string, Unit> , TextWriter, Unit, Unit, string> , FSharpFunc<string, Unit>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<FSharpFunc<string, Unit> , TextWriter, Unit, Unit> , FSharpFunc<string, Unit>> clo1;

      internal StringPrintfClosure(FSharpFunc<PrintfFormat<FSharpFunc<string, Unit> , TextWriter, Unit, Unit> , FSharpFunc<string, Unit>> clo1) => this.clo1 = clo1;

      public override FSharpFunc<string, Unit> Invoke(PrintfFormat<FSharpFunc<string, Unit> , TextWriter, Unit, Unit, string> arg10)
      {
        // The five-parameter format is passed as the four-parameter form cprintfn's printer
        // expects; its result type string stays only on the outer signature.
        FSharpFunc<string, Unit> clo2 = this.clo1.Invoke(arg10);
        // The partial result is wrapped rather than returned directly, so callers always get a
        // StringArgClosure instance.
        return new Driver.StringArgClosure(clo2);
      }
    }

    /// <summary>
    /// Factory for single-string-argument formats; like the Unit factories, it builds a new printer
    /// on every Invoke.
    /// </summary>
    [Serializable]
    internal class StringPrintfFactory : FSharpFunc<Tuple<TextWriter, FSharpRef<int>> , FSharpFunc<PrintfFormat<FSharpFunc<string, Unit> , TextWriter, Unit, Unit, string> , FSharpFunc<string, Unit>>>
    {
      internal StringPrintfFactory()
      {
      }

      /// <summary>
      /// For example, a format with one %s given writer w and cell c yields a StringPrintfClosure;
      /// invoking it with the format gives a StringArgClosure, and invoking that with "x" gives
      /// Unit.
      /// </summary>
      public override FSharpFunc<PrintfFormat<FSharpFunc<string, Unit> , TextWriter, Unit, Unit, string> , FSharpFunc<string, Unit>> Invoke(
        Tuple<TextWriter, FSharpRef<int>> tupledArg)
      {
        TextWriter writer = tupledArg.Item1;
        FSharpRef<int> counter = tupledArg.Item2;
        // The generic argument to cprintfn must match the format's first type parameter, here
        // string-to-Unit; a mismatch would not type-check against StringPrintfClosure.
        FSharpFunc<PrintfFormat<FSharpFunc<string, Unit> , TextWriter, Unit, Unit> , FSharpFunc<string, Unit>> clo1 = Driver.cprintfn<FSharpFunc<string, Unit>>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
        // The closure keeps only the printer; the writer and counter stay reachable through it,
        // not as fields here.
        return new Driver.StringPrintfClosure(clo1);
      }
    }

    /// <summary>
    /// Same Unit-format adapter as UnitPrintfClosure1, created only by UnitPrintfFactory3.
    /// </summary>
    [Serializable]
    internal class UnitPrintfClosure3 : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> , Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit> , Unit> clo1;

      internal UnitPrintfClosure3(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit> , Unit> clo1) => this.clo1 = clo1;

      public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10) => this.clo1.Invoke(arg10);
    }

    /// <summary>
    /// Same steps as UnitPrintfFactory1, but returning UnitPrintfClosure3.
    /// </summary>
    [Serializable]
    internal class UnitPrintfFactory3 : FSharpFunc<Tuple<TextWriter, FSharpRef<int>> , FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> , Unit>>
    {
      internal UnitPrintfFactory3()
      {
      }

      public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> , Unit> Invoke(
        Tuple<TextWriter, FSharpRef<int>> tupledArg)
      {
        TextWriter writer = tupledArg.Item1;
        FSharpRef<int> counter = tupledArg.Item2;
        FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit> , Unit> clo1 = Driver.cprintfn<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
        return new Driver.UnitPrintfClosure3(clo1);
      }
    }

    /// <summary>
    /// Same Unit-format adapter, created only by UnitPrintfFactory4.
    /// </summary>
    [Serializable]
    internal class UnitPrintfClosure4 : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> , Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit> , Unit> clo1;

      internal UnitPrintfClosure4(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit> , Unit> clo1) => this.clo1 = clo1;

      public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10) => this.clo1.Invoke(arg10);
    }

    /// <summary>
    /// Same steps as UnitPrintfFactory1, but returning UnitPrintfClosure4.
    /// </summary>
    [Serializable]
    internal class UnitPrintfFactory4 : FSharpFunc<Tuple<TextWriter, FSharpRef<int>> , FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> , Unit>>
    {
      internal UnitPrintfFactory4()
      {
      }

      public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> , Unit> Invoke(
        Tuple<TextWriter, FSharpRef<int>> tupledArg)
      {
        TextWriter writer = tupledArg.Item1;
        FSharpRef<int> counter = tupledArg.Item2;
        FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit> , Unit> clo1 = Driver.cprintfn<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
        return new Driver.UnitPrintfClosure4(clo1);
      }
    }

    /// <summary>
    /// Same Unit-format adapter, created only by UnitPrintfFactory5.
    /// </summary>
    [Serializable]
    internal class UnitPrintfClosure5 : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> , Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit> , Unit> clo1;

      internal UnitPrintfClosure5(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit> , Unit> clo1) => this.clo1 = clo1;

      public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10) => this.clo1.Invoke(arg10);
    }

    /// <summary>
    /// Same steps as UnitPrintfFactory1, but returning UnitPrintfClosure5.
    /// </summary>
    [Serializable]
    internal class UnitPrintfFactory5 : FSharpFunc<Tuple<TextWriter, FSharpRef<int>> , FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> , Unit>>
    {
      internal UnitPrintfFactory5()
      {
      }

      public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> , Unit> Invoke(
        Tuple<TextWriter, FSharpRef<int>> tupledArg)
      {
        TextWriter writer = tupledArg.Item1;
        FSharpRef<int> counter = tupledArg.Item2;
        FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit> , Unit> clo1 = Driver.cprintfn<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
        return new Driver.UnitPrintfClosure5(clo1);
      }
    }

    /// <summary>
    /// Same Unit-format adapter, created only by UnitPrintfFactory6.
    /// </summary>
    [Serializable]
    internal class UnitPrintfClosure6 : FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> , Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit> , Unit> clo1;

      internal UnitPrintfClosure6(FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit> , Unit> clo1) => this.clo1 = clo1;

      public override Unit Invoke(PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> arg10) => this.clo1.Invoke(arg10);
    }

    /// <summary>
    /// Same steps as UnitPrintfFactory1, but returning UnitPrintfClosure6.
    /// </summary>
    [Serializable]
    internal class UnitPrintfFactory6 : FSharpFunc<Tuple<TextWriter, FSharpRef<int>> , FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> , Unit>>
    {
      internal UnitPrintfFactory6()
      {
      }

      public override FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit, Unit> , Unit> Invoke(
        Tuple<TextWriter, FSharpRef<int>> tupledArg)
      {
        TextWriter writer = tupledArg.Item1;
        FSharpRef<int> counter = tupledArg.Item2;
        FSharpFunc<PrintfFormat<Unit, TextWriter, Unit, Unit> , Unit> clo1 = Driver.cprintfn<Unit>(new Tuple<TextWriter, FSharpRef<int>>(writer, counter));
        return new Driver.UnitPrintfClosure6(clo1);
      }
    }

    /// <summary>
    /// Last link of the string-string-int chain: it holds the function that still needs the int.
    /// </summary>
    [Serializable]
    internal class IntArgClosure : FSharpFunc<int, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, Unit> clo4;

      internal IntArgClosure(FSharpFunc<int, Unit> clo4) => this.clo4 = clo4;

      /// <summary>
      /// Applying the int finishes the call and returns the Unit produced by the wrapped function.
      /// </summary>
      public override Unit Invoke(int arg40) => this.clo4.Invoke(arg40);
    }

    /// <summary>
    /// Middle link: it takes the second string and hands back the int-taking remainder.
    /// </summary>
    [Serializable]
    internal class StringIntArgClosure : FSharpFunc<string, FSharpFunc<int, Unit>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<int, Unit>> clo3;

      internal StringIntArgClosure(FSharpFunc<string, FSharpFunc<int, Unit>> clo3) => this.clo3 = clo3;

      public override FSharpFunc<int, Unit> Invoke(string arg30)
      {
        // The stored function is applied once per Invoke; each call makes a new IntArgClosure, so
        // partial applications taken from the same instance stay independent.
        FSharpFunc<int, Unit> clo4 = this.clo3.Invoke(arg30);
        return new Driver.IntArgClosure(clo4);
      }
    }

    /// <summary>
    /// First link of a curried string → string → int → Unit function; for example, with ("a", "b",
    /// 3), Invoke("a") gives a StringIntArgClosure, Invoke("b") on that gives an IntArgClosure, and
    /// Invoke(3) gives Unit.
    /// </summary>
    [Serializable]
    internal class StringStringIntArgClosure : FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, Unit>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, Unit>>> clo2;

      internal StringStringIntArgClosure(FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, Unit>>> clo2) => this.clo2 = clo2;

      public override FSharpFunc<string, FSharpFunc<int, Unit>> Invoke(string arg20)
      {
        // Applying the first string to clo2 yields a function of the second string, which is
        // wrapped so the chain keeps the same closure types down to the int.
        FSharpFunc<string, FSharpFunc<int, Unit>> clo3 = this.clo2.Invoke(arg20);
        return new Driver.StringIntArgClosure(clo3);
      }
    }
  }
}
