// Stand-in for the DOSBox emulator, which can't be had here: it reads the file given with
// -conf and prints the values it would run the game with, then exits. Nothing is emulated.
using System;
using System.IO;

namespace DOSBoxStandIn {
    static class Program {
        static int Main(string[] args) {
            int conf = Array.IndexOf(args, "-conf");
            string[] lines;
            try {
                lines = File.ReadAllLines(args[conf + 1]);
            } catch (Exception e) {
                Console.Error.WriteLine("DOSBox stand-in: can't read the conf file: " + e.Message);
                return 1;
            }
            Console.WriteLine("DOSBox stand-in: -conf " + args[conf + 1]);
            string section = "", program = null;
            foreach (string line in lines) {
                string text = line.Trim();
                if (text.StartsWith("[")) {
                    section = text;
                } else if (section == "[autoexec]") {
                    if (text != "" && text.ToLowerInvariant() != "exit") program = text;
                } else if (text.Contains("=")) {
                    string key = text.Substring(0, text.IndexOf('=')).Trim();
                    if (Array.IndexOf(new[] { "output", "windowresolution", "fullscreen", "scaler" }, key) >= 0) {
                        Console.WriteLine(key + "= " + text.Substring(text.IndexOf('=') + 1).Trim());
                    }
                }
            }
            Console.WriteLine("program= " + program);
            return 0;
        }
    }
}
