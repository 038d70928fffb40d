/*
 * Runs the s4ticmd entry point in-process, captures what it prints and checks the help text and
 * the errors for missing arguments. The assembly attribute turns off parallel test runs, because
 * Run swaps the process-wide Console.Out and other facts set static handlers.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Runs s4ticmd's Main with the given arguments and returns what it printed.
        /// </summary>
        public static string Run(params string[] args)
        {
            var output = new StringWriter();
            var previous = Console.Out;
            Console.SetOut(output);
            try
            {
                // Main takes one string[] parameter, so args is wrapped as the single element of
                // the argument array. Loading by name needs s4ticmd to be resolvable from the test
                // assembly's load path.
                System.Reflection.Assembly.Load("s4ticmd").EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                // The finally block restores the console even if Main throws, so later output is
                // not lost.
                Console.SetOut(previous);
            }
            return output.ToString();
        }

        [Fact]
        public void HelpShowsBannerUsageAndDone()
        {
            var text = Run("-h");
            // The pattern is anchored at the start, and the version must be dotted numbers.
            Assert.Matches(@"^S4TI Command Line Tool\. © 2026\. Version \d+(\.\d+)+", text);
            Assert.Contains("command: -h", text);
            Assert.Contains("usage: s4ticmd", text);
            Assert.Contains("[room|ro|3]", text);
            Assert.EndsWith("done" + Environment.NewLine, text);
            // Running with no arguments also prints the usage.
            Assert.Contains("usage: s4ticmd", Run());
        }

        [Fact]
        public void MissingSourceOrDestinationIsAnError()
        {
            Assert.Contains("Error: no source defined", Run("-l"));
            // "-a" needs a destination in addition to the source.
            Assert.Contains("Error: no destination defined", Run("-a", Path.GetTempPath()));
            Assert.Contains("Invalid parameter.", Run("-ls:xyz", Path.GetTempPath()));
        }
    }
}
