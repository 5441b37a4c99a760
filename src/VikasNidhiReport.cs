/*
 * Displays vnbalance rows in a Crystal Reports viewer, filtered by the class, division and balance
 * choice on the open SelectionCriteria form. On Load, the handler reads those combo boxes and runs
 * the matching query into a DataSet1 table. It then binds the table to vnReport1.rpt and sets that
 * report as the viewer's source. Closing is turned into hiding, so the form and its report
 * persist.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace FeeCollectionSystem
{
    public partial class VikasNidhiReport : Form
    {
        public VikasNidhiReport()
        {
            InitializeComponent();
            scon = new System.Data.SqlClient.SqlConnection(System.Configuration.ConfigurationSettings.AppSettings["Constr"]);
        }

        private void VikasNidhiReport_Load(object sender, EventArgs e)
        {
            // These lookups have no null check, so the SelectionCriteria form and its comboBox1,
            // comboBox2 and comboBox4 must be present when this form first loads.
            string cls = Application.OpenForms["SelectionCriteria"].Controls["comboBox1"].Text;
            string division = Application.OpenForms["SelectionCriteria"].Controls["comboBox2"].Text;
            string filter = Application.OpenForms["SelectionCriteria"].Controls["comboBox4"].Text;

            try
            {
                // The three checks are exclusive; a filter text other than "All", "Nil" or ">0"
                // fills nothing and shows an empty viewer.
                if (filter == "All")
                {
                    scon.Open();


                    sdap = new System.Data.SqlClient.SqlDataAdapter("select * from vnbalance where class=@class and division=@division order by class,division,rollno", scon);
                    // The selected texts travel as parameters and must equal the class and
                    // division columns exactly to return rows.
                    sdap.SelectCommand.Parameters.AddWithValue("@class", cls);
                    sdap.SelectCommand.Parameters.AddWithValue("@division", division);
                    rd = new ReportDocument();
                    string folder = Application.StartupPath;
                    // Cuts the startup path back to the folder holding "bin", so the report file is
                    // loaded from the project folder above the output directory; a path without "bin"
                    // loads it from the program's own folder.
                    folder = folder.LastIndexOf("bin") < 0 ? folder + System.IO.Path.DirectorySeparatorChar : folder.Substring(0, folder.LastIndexOf("bin"));
                    rd.Load(folder + @"vnReport1.rpt");


                    DataSet1 dset = new DataSet1();
                    // Fill writes into the DataSet1 table named vnbalance, the table the report
                    // receives through SetDataSource.
                    sdap.Fill(dset, "vnbalance");


                    rd.SetDataSource(dset);

                    crystalReportViewer1.ReportSource = rd;
                    scon.Close();
                }
                if (filter == "Nil")
                {
                    scon.Open();


                    // Differs from the All query only by balance=0, which keeps just the fully
                    // settled rows.
                    sdap = new System.Data.SqlClient.SqlDataAdapter("select * from vnbalance where class=@class and division=@division and balance=0 order by class,division,rollno", scon);
                    sdap.SelectCommand.Parameters.AddWithValue("@class", cls);
                    sdap.SelectCommand.Parameters.AddWithValue("@division", division);
                    rd = new ReportDocument();
                    string folder = Application.StartupPath;
                    // With a startup path of D:\Fees\bin\Release, "bin" sits at index 8, so the
                    // file read is D:\Fees\vnReport1.rpt.
                    folder = folder.LastIndexOf("bin") < 0 ? folder + System.IO.Path.DirectorySeparatorChar : folder.Substring(0, folder.LastIndexOf("bin"));
                    rd.Load(folder + @"vnReport1.rpt");


                    DataSet1 dset = new DataSet1();
                    sdap.Fill(dset, "vnbalance");


                    rd.SetDataSource(dset);

                    crystalReportViewer1.ReportSource = rd;
                    scon.Close();
                }
                if (filter == ">0")
                {
                    scon.Open();


                    // balance>0 selects only the rows that still show an amount above zero.
                    sdap = new System.Data.SqlClient.SqlDataAdapter("select * from vnbalance where class=@class and division=@division and balance>0 order by class,division,rollno", scon);
                    sdap.SelectCommand.Parameters.AddWithValue("@class", cls);
                    sdap.SelectCommand.Parameters.AddWithValue("@division", division);
                    rd = new ReportDocument();
                    string folder = Application.StartupPath;
                    folder = folder.LastIndexOf("bin") < 0 ? folder + System.IO.Path.DirectorySeparatorChar : folder.Substring(0, folder.LastIndexOf("bin"));
                    rd.Load(folder + @"vnReport1.rpt");


                    DataSet1 dset = new DataSet1();
                    sdap.Fill(dset, "vnbalance");


                    rd.SetDataSource(dset);

                    crystalReportViewer1.ReportSource = rd;
                    scon.Close();
                }
            }
            finally
            {
                // Closes the connection on every path, including exceptions from Open, Fill or
                // Load; a second Close after a branch's own Close does nothing.
                scon.Close();
            }
        }

        private void VikasNidhiReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The cancelled close keeps this form for reuse; showing it again does not raise Load,
            // so the selections are not read again.
            this.Hide();
            e.Cancel = true;
        }
    }
}
