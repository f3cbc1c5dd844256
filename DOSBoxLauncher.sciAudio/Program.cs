/*
 * Launches a game by starting the sciAudio helper hidden in the background, then running DOSBox
 * with the game folder's dosbox.conf and waiting for it to exit. When DOSBox ends, it writes an
 * exit command into sciAudio's COMMAND.CON and kills any process named sciAudio. Every path comes
 * from the directory holding this executable, and each required file is checked before use, with a
 * message box shown when one is missing.
 */
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System;
using System.Windows.Forms;

namespace DOSBoxLauncher
{
    internal class Program
    {
        static string assembPath = new System.Uri(Assembly.GetExecutingAssembly().CodeBase).AbsolutePath;
        /// <summary>
        /// CodeBase is a URI, so AbsolutePath leaves spaces as "%20" and other characters escaped
        /// too; every escape is undone here.
        /// </summary>
        static string gamePath = System.Uri.UnescapeDataString(System.IO.Path.GetDirectoryName(assembPath));
        static string dbPath = gamePath + "\\DOSBox\\dosbox.exe";
        static string sciAudioPath = gamePath + "\\sciAudio\\sciAudio.exe";
        static string commandCON = gamePath + "\\sciAudio\\COMMAND.CON";

        /// <summary>
        /// Stays null until sciAudioClose calls ExitString, which runs before the value is read.
        /// </summary>
        static string exitString;

        static string timeStamp = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");

        static void Main(string[] args)
        {
            Process sciAudioProc = new Process();
            Process dosBoxProc = new Process();
            // dosbox.conf is a relative name, so it resolves against the working directory set to
            // gamePath below.
            string arguments = "-conf dosbox.conf -noconsole";

            // SET SCIAUDIO STRINGS
            if(File.Exists(sciAudioPath)) {
                try {
                    sciAudioProc.StartInfo.FileName = sciAudioPath;
                    sciAudioProc.StartInfo.WorkingDirectory = gamePath;
                    // CreateNoWindow only takes effect when UseShellExecute is false.
                    sciAudioProc.StartInfo.UseShellExecute = false;
                    sciAudioProc.StartInfo.CreateNoWindow = true;
                    // Not waited on, so the helper runs alongside DOSBox.
                    sciAudioProc.Start();
                }
                catch(System.ComponentModel.Win32Exception e) {
                    // A helper that fails to start is only logged by appending to error.log, and
                    // the launch still goes on to DOSBox.
                    using(StreamWriter errLog = new StreamWriter(gamePath + "\\error.log", true))
                        {
                            errLog.WriteLine("Error: " + DateTime.Now.ToString("MM/dd/yyyy, h:mm:ss tt") + " " + e.Message);
                        }
                }
            } else {
                //SHOW ERROR IF sciAudio.exe IS NOT FOUND
                MessageBox.Show("sciAudio.exe not found. Please reinstall.");
                return;
            }

            //SET DOSBOX STRINGS
            if(File.Exists(gamePath + "\\dosbox.conf")) {
                if(File.Exists(dbPath)) {
                    try {
                        dosBoxProc.StartInfo.FileName = dbPath;
                        dosBoxProc.StartInfo.Arguments = arguments;
                        dosBoxProc.StartInfo.WorkingDirectory = gamePath;
                        dosBoxProc.Start();
                        // Blocks until the emulator closes, so the helper is only shut down after
                        // the game session ends.
                        dosBoxProc.WaitForExit();
                    }
                    catch(System.ComponentModel.Win32Exception e) {
                        using(StreamWriter errLog = new StreamWriter(gamePath + "\\error.log", true))
                        {
                            errLog.WriteLine("Error: " + DateTime.Now.ToString("MM/dd/yyyy, h:mm:ss tt") + " " + e.Message);
                        }
                    }
                    // Runs after the log write too, so the helper is told to exit even when the
                    // emulator fails to start.
                    sciAudioClose();
                    
                } else {
                    //SHOW MessageBox IF DOSBOX.EXE IS NOT FOUND
                    MessageBox.Show("DOSBox not found. Please reinstall.");
                    return;
                }
            } else {
                //SHOW MessageBox IF DOSBOX.CONF IS NOT FOUND
                MessageBox.Show("dosbox.conf not found. Please run configuration.");
            }
        }

        /// <summary>
        /// Sends the helper its exit command through COMMAND.CON, then ends any process named
        /// sciAudio, including ones this launcher did not start.
        /// </summary>
        static void sciAudioClose(){
            ExitString();
            if(File.Exists(commandCON)){
                // Gives a leading newline, then "(sciAudio", "   exit", ")" on three lines, each
                // ending in CRLF.
                string str = Environment.NewLine + exitString;
                // Create truncates the file to empty, so after the append below the exit command
                // is its only content.
                File.Create(commandCON).Close();
                StreamWriter writer = new StreamWriter(commandCON, true);
                writer.WriteLine(str);
                writer.Close();

                Process[] proc = Process.GetProcessesByName("sciAudio");
                foreach(Process p in proc){
                    p.Kill();
                }
            }
            else{
                MessageBox.Show("COMMAND.CON not found");
            }
        }
     static void ExitString(){
      exitString = "(sciAudio\r\n   exit\r\n)";
     }
    }
}
