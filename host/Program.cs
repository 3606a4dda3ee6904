/*
 * Starts the game host, reading its script from a file given on the command line or from standard
 * input, and writing to standard output.
 */
using System;
using System.IO;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string data = Path.Combine(Directory.GetCurrentDirectory(), "data"), file = null;
            for (int i = 0; i < args.Length; i++)
            {
                // "--data PATH" replaces the default ./data folder, and any other argument becomes
                // the script file, with the last one winning. A final "--data" with no value after
                // it is taken as a file name.
                if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
                else file = args[i];
            }
            using var input = file == null ? Console.In : new StreamReader(file);
            return new Game(data, Console.Out).Run(input);
        }
    }
}
