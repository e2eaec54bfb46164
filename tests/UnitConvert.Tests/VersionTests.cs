/*
 * Tests the update-check types: reading appvers meta tags from a page into items, comparing a
 * published version with the installed one, writing and reading back check and run logs, and
 * deciding when a check is due. The last test starts a stub HTTP server from a shell script and
 * queries it through Form1.findNewVersion.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using HtmlVersion;
using NUnit.Framework;
using UnitConvert;

[TestFixture]
public class VersionTests
{
    [Test]
    public void EachAppversTagOfThePageBecomesAnItem()
    {
        string page = Path.GetTempFileName();
        // Two appvers tags sit beside a plain meta tag that must be skipped, and the filelist
        // holds an empty entry between its commas.
        File.WriteAllText(page, "<html><meta property='appvers' name='UnitConvert' version='2.1.0' size='1200' verfile='UnitConvert.exe' filelist='UnitConvert.exe,,UnitConvert.exe.config'/>\n"
            + "<meta name='other'/><meta property='appvers' name='Other' version='0.9' verfile='Other.exe'/></html>");
        var versions = new NorverelVersions(Path.GetTempPath(), new Uri(page).AbsoluteUri);
        File.Delete(page);

        Assert.AreEqual(2, versions.Items.Count);
        AppVersion first = versions.Items[0];
        Assert.AreEqual(new object[] { "UnitConvert", "2.1.0", 1200L, "UnitConvert.exe" }, new object[] { first.name, first.version, first.DownloadSize, first.verFile });
        // The empty filelist entry is expected to be dropped, not kept as an empty string.
        CollectionAssert.AreEqual(new[] { "UnitConvert.exe", "UnitConvert.exe.config" }, first.fileList);
        // A tag without a size attribute is expected to give a download size of 0.
        Assert.AreEqual(new object[] { "Other", "0.9", 0L }, new object[] { versions.Items[1].name, versions.Items[1].version, versions.Items[1].DownloadSize });
    }

    [TestCase("2.10.0", "2.9.5", true)]
    [TestCase("2.10.0", "2.10.0.0", false)]
    [TestCase("2.9", "2.10", false)]
    public void OutOfDateOnlyWhenThePublishedVersionIsNewer(string published, string installed, bool outOfDate)
    {
        var item = new AppVersion();
        item.version = published;
        item.install = installed;
        Assert.AreEqual(outOfDate, item.isOutOfDate);
    }

    [Test]
    public void LogsReadBackWhatTheyWrite()
    {
        var check = new LogCheck();
        check.checkDate = new DateTime(2026, 3, 4, 5, 6, 7);
        check.checkInterval = 3;
        var checkBack = new LogCheck(check.ToString());
        Assert.AreEqual(check.checkDate, checkBack.checkDate);
        Assert.AreEqual(3, checkBack.checkInterval);

        var run = new LogRun();
        run.checkDate = new DateTime(2025, 12, 31, 23, 59, 58);
        run.error = "page 'appvers' missing";
        var runBack = new LogRun();
        runBack.FromString(run.ToString());
        Assert.AreEqual(run.checkDate, runBack.checkDate);
        // After the round trip each single quote in the error text is expected to read back as
        // '['.
        Assert.AreEqual("page [appvers[ missing", runBack.error);
    }

    [Test]
    public void CheckIsDueOnceTheIntervalHasPassed()
    {
        var check = new LogCheck();
        Assert.IsTrue(check.isCheckDue);
        check.checkDate = DateTime.Today.AddDays(-7);
        Assert.IsTrue(check.isCheckDue);
        check.checkDate = DateTime.Today.AddDays(-6).AddHours(-12);
        // The default interval must make 7 days ago due but 6.5 days ago not.
        Assert.IsFalse(check.isCheckDue);
    }

    [Test]
    public void StubServerOffersTheNewerVersionAndAnAbsentOneNothing()
    {
        // Port 0 lets the system pick a free port, which is released again so the stub server can
        // bind it.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        string root = AppDomain.CurrentDomain.BaseDirectory;
        // Walks up from the output folder until a directory holding the stub script is found.
        while (!File.Exists(Path.Combine(root, "stubs/update-server.sh")))
            root = Path.GetDirectoryName(root.TrimEnd('/'));
        string url = "http://127.0.0.1:" + port + "/appvers.html";

        Process server = Process.Start("sh", Path.Combine(root, "stubs/update-server.sh") + " " + port);
        AppVersion newer = null;
        try
        {
            // Retries every 100 ms, about 10 seconds at most, while the server is still starting
            // and the result is null.
            for (int i = 0; i < 100 && newer == null; i++, Thread.Sleep(100))
                newer = Form1.findNewVersion(url);
        }
        finally
        {
            // Stopping the server in finally keeps it from outliving a failed test and frees the
            // port for the next check.
            server.Kill();
            server.WaitForExit();
        }
        Assert.AreEqual(new object[] { "1.1.0", 245760L, "1.0.0.0" }, new object[] { newer.version, newer.DownloadSize, newer.install });
        // With the server gone, the same URL must yield null.
        Assert.IsNull(Form1.findNewVersion(url));
    }
}
