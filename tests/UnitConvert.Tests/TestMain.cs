// Runs every NUnit test in this assembly and closes with "N passed, N failed"; exit code 1 on a
// failure. Options files go to a fresh folder, and numbers format the same on every machine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using NUnit.Framework.Api;
using NUnit.Framework.Interfaces;
using NUnit.Framework.Internal;

static class TestMain
{
    [STAThread]
    static int Main()
    {
        string home = Path.Combine(Path.GetTempPath(), "unitconvert-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(home);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, "data"));
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

        var runner = new NUnitTestAssemblyRunner(new DefaultTestAssemblyBuilder());
        runner.Load(typeof(TestMain).Assembly, new Dictionary<string, object>());
        int[] counts = new int[2];
        Report(runner.Run(TestListener.NULL, TestFilter.Empty), counts);
        Directory.Delete(home, true);
        Console.WriteLine(counts[0] + " passed, " + counts[1] + " failed");
        return (counts[1] == 0 && counts[0] > 0) ? 0 : 1;
    }

    static void Report(ITestResult result, int[] counts)
    {
        if (result.HasChildren)
        {
            foreach (ITestResult child in result.Children)
                Report(child, counts);
        }
        else if (result.ResultState.Status == TestStatus.Passed)
            counts[0]++;
        else
        {
            counts[1]++;
            Console.WriteLine("FAILED " + result.FullName + ": " + result.Message + "\n" + result.StackTrace);
        }
    }
}
