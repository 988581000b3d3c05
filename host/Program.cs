using System;
using UnityEngine;

namespace Douququ.Host
{
    /// <summary>
    /// The start: <c>dotnet run --project host [--seed N]</c> builds the scene, then reads one command a line
    /// from standard input until the input ends or the game quits.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            int? seed = null;
            int at = Array.IndexOf(args, "--seed");
            if (at >= 0 && at + 1 < args.Length) seed = int.Parse(args[at + 1]);
            var game = Game.Start(seed);
            string line;
            while (!EngineLoop.QuitRequested && (line = Console.ReadLine()) != null)
            {
                var output = game.Command(line);
                if (output.Length > 0) Console.Write(output.EndsWith("\n") ? output : output + "\n");
            }
        }
    }
}
