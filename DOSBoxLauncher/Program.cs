using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace DOSBoxLauncher
{
	class Program
	{
		public static string assembPath = new Uri(Assembly.GetExecutingAssembly().CodeBase).AbsolutePath;
		/// <summary>
		/// CodeBase is a URI, so AbsolutePath keeps spaces and other characters escaped, as %20
		/// and the like; every escape is undone here.
		/// </summary>
		public static string gamePath = Uri.UnescapeDataString(Path.GetDirectoryName(assembPath));
		static void Main(string[] args)
		{
			if (File.Exists(gamePath + @"\dosbox.conf"))
			{
				if (File.Exists(gamePath + @"\DOSBox\dosbox.exe"))
				{
					try
					{
						// The config path is quoted so a game folder with spaces reaches the
						// emulator as one argument.
						Process.Start(gamePath + @"\DOSBox\dosbox.exe", "-conf \"" + gamePath + "\\dosbox.conf\" -noconsole");
					}
					catch(Exception e)
					{
						// Appends rather than overwrites, so errors from earlier launches stay in
						// the log.
						using (StreamWriter sw = new StreamWriter(gamePath + @"\error.log", true))
						{
							sw.WriteLine(e.Message);
						}
					}
				}
				else { MessageBox.Show("DOSBox not found. Please reinstall."); return; }
			}
			else { MessageBox.Show("dosbox.conf not found. Please run configuration."); return; }
		}
	}
}
