using System.Diagnostics;

namespace Tests
{
    /// <summary>
    /// Runs dotnet with the given arguments, as a user would, and returns what it printed.
    /// </summary>
    static class Run
    {
        public static string Dotnet(params string[] args)
        {
            var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
            foreach (string arg in args)
                info.ArgumentList.Add(arg);
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
