using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using FeeCollectionSystem;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A database made from src/schema.sql and tests/data.sql, served by the SQL Server stand-in on
/// the port of the test App.config's "Constr".
/// </summary>
public class Database : IDisposable
{
    private readonly Process server;

    public Database()
    {
        string src = Path.GetDirectoryName(Source()) + "/../src/";
        string db = Path.Combine(Path.GetTempPath(), "fees-tests.db");
        File.Delete(db);
        var sqlite = Process.Start(new ProcessStartInfo("sqlite3", db) { UseShellExecute = false, RedirectStandardInput = true });
        sqlite.StandardInput.Write(File.ReadAllText(src + "schema.sql") + File.ReadAllText(src + "../tests/data.sql"));
        sqlite.StandardInput.Close();
        sqlite.WaitForExit();
        string dll = src + "../stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll";
        server = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" \"" + db + "\" 14330") { UseShellExecute = false, RedirectStandardOutput = true });
        server.StandardOutput.ReadLine();
    }

    /// <summary>
    /// This file's path as it was built, so that a copy of the tests elsewhere finds src/.
    /// </summary>
    private static string Source([CallerFilePath] string file = "")
    {
        return file;
    }

    public void Dispose()
    {
        server.Kill();
    }
}

/// <summary>
/// Runs ReportTests again from a copy of the test output folder whose path has no "bin", as an
/// installed program runs.
/// </summary>
public class InstalledTests
{
    [Fact]
    public void ReportsLoadFromAFolderWithoutBin()
    {
        string installed = Path.Combine(Path.GetTempPath(), "fees-installed");
        Directory.CreateDirectory(installed);
        foreach (string file in Directory.GetFiles(Application.StartupPath))
            File.Copy(file, Path.Combine(installed, Path.GetFileName(file)), true);
        var tests = Process.Start(new ProcessStartInfo("mono", "\"" + installed + "/Tests.exe\" -class ReportTests") { UseShellExecute = false, RedirectStandardOutput = true });
        string output = tests.StandardOutput.ReadToEnd();
        tests.WaitForExit();
        // Mono may crash on its way out after the run, so the run's summary decides, not the exit code.
        Assert.Matches(@"Total: [1-9]\d*, Errors: 0, Failed: 0", output);
    }
}

public class ReportTests : IClassFixture<Database>
{
    /// <summary>
    /// Enters the criteria on a SelectionCriteria form, presses a report's button and returns the
    /// rows that the report's viewer lists, each as class, division and roll number.
    /// </summary>
    private static string Press<TReport>(SelectionCriteria selection, string button, string cls, string division, string filter) where TReport : Form
    {
        selection.Controls["comboBox1"].Text = cls;
        selection.Controls["comboBox2"].Text = division;
        selection.Controls["comboBox4"].Text = filter;
        ((Button)selection.Controls[button]).PerformClick();
        using (TReport report = Application.OpenForms.OfType<TReport>().Last())
        {
            var grid = (DataGridView)report.Controls["crystalReportViewer1"].Controls[0];
            return string.Join(" ", grid.Rows.Cast<DataGridViewRow>().Select(r => "" + r.Cells["class"].Value + r.Cells["division"].Value + r.Cells["rollno"].Value));
        }
    }

    private static string Show<TReport>(string button, string cls, string division, string filter) where TReport : Form
    {
        using (var selection = new SelectionCriteria())
        {
            selection.Show();
            return Press<TReport>(selection, button, cls, division, filter);
        }
    }

    [Fact]
    public void VikasNidhiReportListsTheClassAndDivisionsOutstandingBalancesByRollNumber()
    {
        Assert.Equal("5A2 5A3", Show<VikasNidhiReport>("button1", "5", "A", ">0"));
    }

    [Fact]
    public void CompReportListsTheClassAndDivisionsOutstandingBalances()
    {
        Assert.Equal("6B7", Show<CompReport>("button2", "6", "B", ">0"));
    }

    [Theory]
    [InlineData("All", "5A1 5A2 5A3", "5A1 5A2")]
    [InlineData("Nil", "5A1", "5A1")]
    [InlineData("", "", "")]
    public void FilterChoosesTheRowsOfBothReports(string filter, string vikasNidhiRows, string compRows)
    {
        Assert.Equal(vikasNidhiRows, Show<VikasNidhiReport>("button1", "5", "A", filter));
        Assert.Equal(compRows, Show<CompReport>("button2", "5", "A", filter));
    }

    [Fact]
    public void SecondPressWithOtherCriteriaShowsTheNewRows()
    {
        using (var selection = new SelectionCriteria())
        {
            selection.Show();
            Assert.Equal("5A1 5A2 5A3", Press<VikasNidhiReport>(selection, "button1", "5", "A", "All"));
            Assert.Equal("5B4", Press<VikasNidhiReport>(selection, "button1", "5", "B", "All"));
        }
    }

    [Fact]
    public void CreateReportGivesANewVnReport1CarryingTheSite()
    {
        var cached = new CachedvnReport1();
        new Container().Add(cached);
        var report = cached.CreateReport();
        Assert.IsType<vnReport1>(report);
        Assert.NotSame(report, cached.CreateReport());
        Assert.Same(cached.Site, report.Site);
    }
}
