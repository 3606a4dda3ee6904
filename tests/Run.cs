using System;
using System.IO;
using Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Runs the start in this process with an input script, as a player would, in a fresh data folder.</summary>
    public sealed class Run
    {
        public string Output { get; private set; }
        public int ExitCode { get; private set; }
        public string DataFolder { get; } = Path.Combine(Path.GetTempPath(), "cornucopia-tests", Guid.NewGuid().ToString("N"));

        public static Run Script(params string[] lines)
        {
            var run = new Run();
            var output = new StringWriter();
            run.ExitCode = new Game(run.DataFolder, output).Run(new StringReader(string.Join("\n", lines)));
            run.Output = output.ToString();
            return run;
        }
    }
}
