// Does the host program's part: creates the plug-in, prints its hints, runs it on name=value
// arguments and prints the calls the CAD stand-in recorded.
using System;
using System.Collections.Generic;
using Mrx.Plugin;

class Program
{
    static void Main(string[] args)
    {
        var (hints, runner) = new DrawMethod_FBT_ZJ_2.DrawMethod_FBT_ZJ_2().DrawMethod();
        Console.WriteLine(string.Join(" ", hints));
        var s = new Dictionary<string, string>();
        var d = new Dictionary<string, double>();
        foreach (var arg in args)
        {
            var kv = arg.Split(new[] { '=' }, 2);
            if (double.TryParse(kv[1], out var v)) d[kv[0]] = v; else s[kv[0]] = kv[1];
        }
        try { runner(s, d, new List<ulong>()); }
        catch (Exception e) { Console.WriteLine(e.Message); Environment.ExitCode = 1; }
        CCreateObject.Calls.ForEach(Console.WriteLine);
    }
}
