// Stand-in for the Crystal Reports runtime (a Windows-only native report engine that can't run
// here): only the members that FeeCollectionSystem calls. The viewer lists the data source's rows
// in a grid instead of rendering the report's layout.
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        internal DataSet DataSource;

        public void Load(string filename)
        {
            if (!File.Exists(filename))
                throw new FileNotFoundException("Report file not found: " + filename, filename);
        }

        public void SetDataSource(DataSet dataSet)
        {
            DataSource = dataSet;
        }
    }

    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        private object reportSource;

        public CrystalReportViewer()
        {
            Controls.Add(grid);
        }

        public int ActiveViewIndex { get; set; }
        public bool DisplayGroupTree { get; set; }
        public string SelectionFormula { get; set; }
        public string ViewTimeSelectionFormula { get; set; }

        /// <summary>Set to a ReportDocument, shows the rows of every table of its data source.</summary>
        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                var rows = new DataTable();
                var data = (value as CrystalDecisions.CrystalReports.Engine.ReportDocument)?.DataSource;
                if (data != null)
                    foreach (DataTable table in data.Tables)
                        rows.Merge(table);
                grid.DataSource = rows;
            }
        }
    }
}

namespace CrystalDecisions.Shared
{
    public class ExportOptions { }

    public class RequestContext { }
}

namespace CrystalDecisions.ReportSource
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;

    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
    }
}
