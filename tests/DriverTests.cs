/*
 * Tests the Driver's printer factories by binding each one to a StringWriter and a counter,
 * applying the returned printer to a format and its arguments, and then checking the written text
 * and the counter value. Bind builds factories by reflection, so each test only names a factory
 * type and the curried argument and result types its format needs.
 */
using System;
using System.IO;
using FsLexYacc.FsYacc;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xunit;

namespace Tests
{
    public class DriverTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test case, so each theory row writes into its own
        /// empty writer.
        /// </summary>
        private readonly StringWriter writer = new StringWriter();

        /// <summary>
        /// nonPublic: true lets Activator use a non-public parameterless constructor. The cast
        /// throws at runtime if the factory's function types do not match the caller's T and R. The
        /// result is the factory already applied to the (writer, counter) pair.
        /// </summary>
        private static FSharpFunc<PrintfFormat<T, TextWriter, Unit, Unit, R>, T> Bind<T, R>(Type factory, TextWriter writer, FSharpRef<int> counter)
        {
            var create = (FSharpFunc<Tuple<TextWriter, FSharpRef<int>>, FSharpFunc<PrintfFormat<T, TextWriter, Unit, Unit, R>, T>>)Activator.CreateInstance(factory, nonPublic: true);
            return create.Invoke(Tuple.Create(writer, counter));
        }

        [Theory]
        [InlineData(typeof(Driver.UnitPrintfFactory1))]
        [InlineData(typeof(Driver.UnitPrintfFactory2))]
        [InlineData(typeof(Driver.UnitPrintfFactory3))]
        [InlineData(typeof(Driver.UnitPrintfFactory4))]
        [InlineData(typeof(Driver.UnitPrintfFactory5))]
        [InlineData(typeof(Driver.UnitPrintfFactory6))]
        [InlineData(typeof(Driver.UnitPrintfFactory7))]
        [InlineData(typeof(Driver.PlainLinePrinterFactoryA))]
        [InlineData(typeof(Driver.PlainLinePrinterFactoryB))]
        [InlineData(typeof(Driver.PlainLinePrinterFactoryC))]
        [InlineData(typeof(Driver.PlainLinePrinterFactoryD))]
        public void NoArgumentLinesFromOnePairShareItsCounter(Type factory)
        {
            // Starting at 3 shows that printers add to the counter's current value instead of
            // resetting it: two lines take it from 3 to 5.
            var counter = new FSharpRef<int>(3);
            var first = Bind<Unit, Unit>(factory, writer, counter);
            // Two separate bindings of one factory to the same writer and counter show that both
            // append to one output and one count.
            var second = Bind<Unit, Unit>(factory, writer, counter);

            first.Invoke(new PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>("one"));
            second.Invoke(new PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>("two"));

            Assert.Equal("one" + Environment.NewLine + "two" + Environment.NewLine, writer.ToString());
            Assert.Equal(5, counter.Value);
        }

        [Theory]
        [InlineData(typeof(Driver.StringPrintfFactory))]
        [InlineData(typeof(Driver.StringPrintfFactory2))]
        [InlineData(typeof(Driver.StringPrintfFactory3))]
        [InlineData(typeof(Driver.StringPrintfFactory4))]
        [InlineData(typeof(Driver.StringPrintfFactory5))]
        [InlineData(typeof(Driver.StringPrintfFactory6))]
        public void StringLine(Type factory)
        {
            var counter = new FSharpRef<int>(0);
            var print = Bind<FSharpFunc<string, Unit>, string>(factory, writer, counter);

            // The format takes one string, so the printer returns a function, and the line is
            // written only when "grammar" is applied.
            print.Invoke(new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>("name: %s")).Invoke("grammar");

            Assert.Equal("name: grammar" + Environment.NewLine, writer.ToString());
            Assert.Equal(1, counter.Value);
        }

        [Fact]
        public void IntLine()
        {
            var counter = new FSharpRef<int>(0);
            var print = Bind<FSharpFunc<int, Unit>, int>(typeof(Driver.IntLinePrinterFactory), writer, counter);

            print.Invoke(new PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>("%d states")).Invoke(42);

            Assert.Equal("42 states" + Environment.NewLine, writer.ToString());
            Assert.Equal(1, counter.Value);
        }

        [Fact]
        public void ThreeStringLineIsWrittenOnlyWithTheThirdString()
        {
            var counter = new FSharpRef<int>(0);
            // The type arguments follow the curried shape of "%s-%s-%s": three string parameters
            // ending in Unit, with the three strings as a tuple in the R position.
            var print = Bind<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, Tuple<string, string, string>>(typeof(Driver.ThreeStringPrinterFactory), writer, counter);

            var last = print.Invoke(new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, TextWriter, Unit, Unit, Tuple<string, string, string>>("%s-%s-%s")).Invoke("a").Invoke("b");
            // After two of the three arguments, nothing has been written and the counter is
            // unchanged, because partial application only collects arguments.
            Assert.Equal("", writer.ToString());
            Assert.Equal(0, counter.Value);

            last.Invoke("c");
            Assert.Equal("a-b-c" + Environment.NewLine, writer.ToString());
            Assert.Equal(1, counter.Value);
        }

        [Fact]
        public void IndexedEntries()
        {
            var counter = new FSharpRef<int>(0);
            var entries = ListModule.OfArray(new[]
            {
                Tuple.Create("alpha", FSharpOption<string>.Some("first")),
                Tuple.Create("beta", FSharpOption<string>.None),
            });

            ListModule.IterateIndexed(new Driver.IndexedEntryPrinter(Tuple.Create<TextWriter, FSharpRef<int>>(writer, counter), new Driver.CprintfnTypeFunc()), entries);

            // Each entry line holds the name, text and zero-based index separated by spaces. A
            // None text leaves an empty field, which gives the two spaces in "beta  1".
            Assert.Equal("alpha first 0" + Environment.NewLine + "beta  1" + Environment.NewLine, writer.ToString());
            // Each entry line counts once.
            Assert.Equal(2, counter.Value);
        }
    }
}
