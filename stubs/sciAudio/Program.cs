// Stand-in for the sciAudio sound helper, which can't be had here: started in the game folder,
// it plays nothing, watches sciAudio\COMMAND.CON and exits when it reads the exit command there.
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;

namespace SciAudioStandIn {
    static class Program {
        static void Main() {
            string commandCON = Path.Combine(Environment.CurrentDirectory, "sciAudio", "COMMAND.CON");
            Console.WriteLine("sciAudio stand-in: started in " + Environment.CurrentDirectory);
            while (true) {
                Thread.Sleep(100);
                string commands;
                try {
                    commands = File.ReadAllText(commandCON);
                } catch (IOException) {
                    continue;
                }
                if (Regex.IsMatch(commands, @"\(sciAudio\s+exit\s*\)")) {
                    // The command is taken, so the next start doesn't read it again.
                    File.WriteAllText(commandCON, "");
                    Console.WriteLine("sciAudio stand-in: exit command read");
                    return;
                }
            }
        }
    }
}
