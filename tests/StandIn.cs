using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// The tests share ports, the display and the stand-in scripts: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TortadorSat1.Tests
{
    // Runs stubs/start-standin.sh (a device stand-in on a pty) with the given options
    // until disposed. The test process runs with stubs/ptyshim.so preloaded, as README says.
    public sealed class StandIn : IDisposable
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        static int next = 40;
        readonly Process script;
        public readonly string Port;

        public StandIn(string options = "")
        {
            ProcessStartInfo psi = new ProcessStartInfo("bash", Path.Combine(Root, "stubs/start-standin.sh") + " /dev/ttyUSB" + next++ + " " + options);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            script = Process.Start(psi);
            Port = script.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            Process.Start("kill", script.Id.ToString()).WaitForExit();
            script.WaitForExit();
        }
    }
}
