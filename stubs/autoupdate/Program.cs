// Stand-in for the maker's updater, autoupdate.exe, which AutoUpdate downloads from the update
// server and starts with "program path|server folder|file|update key|command line". It updates
// nothing: it writes the arguments to the stubs' log ($BILDSPEL_STUBLOG) and starts the program
// again with the update key, as the real updater does when it is done.
using System;
using System.Diagnostics;
using System.IO;

internal static class Program
{
    private static void Main(string[] args)
    {
        string joined = string.Join(" ", args);
        string log = Environment.GetEnvironmentVariable("BILDSPEL_STUBLOG");
        if (!string.IsNullOrEmpty(log))
            File.AppendAllText(log, "autoupdate.exe " + joined + "\n");
        string[] parts = joined.Split('|');
        if (parts.Length > 3)
            Process.Start(parts[0], "\"" + parts[3] + "\"");
    }
}
