using System;
using System.Windows.Forms;

namespace Example
{
    /// <summary>Does the host's part: creates the entry's Launch, hands it a session and runs its form.</summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Ice.Lib.App.Launch launch = new Ice.Lib.App.Launch();
            launch.Session = new Ice.Core.Session();
            Application.Run(launch.Start());
        }
    }
}
