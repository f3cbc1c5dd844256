/*
 * Entry point: runs a configForm's message loop on an STA thread until that form closes.
 */
using System;
using System.Windows.Forms;

namespace DOSBoxConf {
    static class Program {
        [STAThread]
        static void Main() {
            Application.Run(new configForm());
        }
    }
}
