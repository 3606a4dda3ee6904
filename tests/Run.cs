using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
        /// <summary>
        /// A new folder name for each Run, 32 hex digits, shared with no other run.
        /// </summary>
        public string DataFolder { get; } = Path.Combine(Path.GetTempPath(), "cornucopia-tests", Guid.NewGuid().ToString("N"));

        const string Creation = "Title Canvas/Character Creation/";
        const string Settings = "Title Canvas/Settings Menu/";

        /// <summary>A new game from the title: the player Ada on the farm Acres.</summary>
        public static readonly string[] NewGame =
        {
            "wait 8", "mouse Title Canvas/Title Screen/Starting Menu/Character Selection Screen", "click", "wait 1",
            "mouse " + Creation + "Player Name", "click", "type Ada", "mouse " + Creation + "Farm Name", "click", "type Acres",
            "mouse " + Creation + "New Game", "click", "wait 6",
        };

        /// <summary>A new game with dialog and ambient sound off first in the title's settings, so that the cheat console answers (its own gate).</summary>
        public static readonly string[] QuietNewGame = new[]
        {
            "wait 8", "mouse Title Canvas/Title Screen/Starting Menu/Settings", "click", "wait 1",
            "mouse " + Settings + "Dialog Audio", "click", "mouse " + Settings + "Ambients Audio", "click", "mouse " + Settings + "Back", "click", "wait 1",
        }.Concat(NewGame.Skip(1)).ToArray();

        /// <summary>Save from the player GUI's settings.</summary>
        public static readonly string[] Save = { "mouse Game Canvas/Player GUI/Settings", "click", "wait 1", "mouse " + Settings + "In Game Only/Save", "click", "wait 8" };

        /// <summary>Into the house from the farm by its door, then Save there.</summary>
        public static readonly string[] SaveInTheHome = new[] { "mouse Zones/Farm Zone/Home - Door", "wait 0.2", "click", "wait 4" }.Concat(Save).ToArray();

        /// <summary>A line typed into the cheat console (Z, X and / held together open it).</summary>
        public static string[] Cheat(string command) => new[] { "press Z", "press X", "press Slash", "wait 0.1", "release Slash", "release Z", "release X", "type " + command, "tap Return", "wait 1" };

        /// <summary>A key held for some seconds, then a short rest.</summary>
        public static string[] Walk(string key, double seconds) => new[] { "press " + key, "wait " + seconds.ToString(System.Globalization.CultureInfo.InvariantCulture), "release " + key, "wait 0.3" };

        public static Run Script(params string[] lines) => Steps(lines);

        /// <summary>Input lines, and between them readings of the game's state (actions run when the script reaches them).</summary>
        public static Run Steps(IEnumerable<object> steps, string folder = null)
        {
            var run = new Run();
            var output = new StringWriter();
            // All of the game's output goes into the writer, which is read back as Output once the
            // game returns.
            run.ExitCode = new Game(folder ?? run.DataFolder, output).Run(new Lines(steps));
            run.Output = output.ToString();
            return run;
        }

        /// <summary>
        /// The game reads its input as lines; this reader hands out the steps in order.
        /// </summary>
        sealed class Lines : TextReader
        {
            readonly Queue<object> queue;
            public Lines(IEnumerable<object> steps) { queue = new Queue<object>(steps); }
            public override string ReadLine()
            {
                // Actions run when the game asks for the next line, after everything before them
                // has been played. Several actions in a row all run, and trailing ones run on the
                // last read.
                while (queue.Count > 0 && queue.Peek() is Action step) { queue.Dequeue(); step(); }
                // Null ends the input. A step that is neither a string nor an Action fails the
                // cast.
                return queue.Count > 0 ? (string)queue.Dequeue() : null;
            }
        }
    }
}
