/*
 * Shows a compbalance report in a Crystal Reports viewer for the class, division and balance
 * filter chosen on the open SelectionCriteria form. On Load, the handler reads three combo boxes
 * and picks a query by the filter text. It fills a DataSet1 table with the rows, loads
 * CompReport1.rpt and binds the data to it. Closing only hides the form, so the instance and its
 * bound report stay alive.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace FeeCollectionSystem
{
    public partial class CompReport : Form
    {
        public CompReport()
        {
            InitializeComponent();
            scon = new System.Data.SqlClient.SqlConnection(System.Configuration.ConfigurationSettings.AppSettings["Constr"]);
        }

        private void CompReport_Load(object sender, EventArgs e)
        {
            // The SelectionCriteria form must be open, with comboBox1, comboBox2 and comboBox4
            // directly in its Controls; otherwise the indexer yields null and this throws before
            // the try block.
            string cls = Application.OpenForms["SelectionCriteria"].Controls["comboBox1"].Text;
            string division = Application.OpenForms["SelectionCriteria"].Controls["comboBox2"].Text;
            string filter = Application.OpenForms["SelectionCriteria"].Controls["comboBox4"].Text;

            try
            {
                // Only the texts "All", "Nil" and ">0" match a branch; any other text runs no
                // query and leaves the viewer without a report source.
                if (filter == "All")
                {
                    scon.Open();


                    sdap = new System.Data.SqlClient.SqlDataAdapter("select * from compbalance where class=@class and division=@division order by class,division,rollno", scon);
                    // Class and division are compared by equality, so the combo box text has to
                    // match the stored values exactly.
                    sdap.SelectCommand.Parameters.AddWithValue("@class", cls);
                    sdap.SelectCommand.Parameters.AddWithValue("@division", division);
                    rd = new ReportDocument();
                    string folder = Application.StartupPath;
                    // LastIndexOf finds the last "bin" in the path, so the report file has to sit in
                    // the folder just above it; a path without "bin" keeps it beside the program.
                    folder = folder.LastIndexOf("bin") < 0 ? folder + System.IO.Path.DirectorySeparatorChar : folder.Substring(0, folder.LastIndexOf("bin"));
                    rd.Load(folder + @"CompReport1.rpt");

                    rd.Load(folder + @"CompReport1.rpt");

                    DataSet1 dset = new DataSet1();
                    // The rows go into the DataSet1 table named compbalance, which SetDataSource
                    // then hands to the report.
                    sdap.Fill(dset, "compbalance");


                    rd.SetDataSource(dset);

                    crystalReportViewer1.ReportSource = rd;
                    scon.Close();
                }
                if (filter == "Nil")
                {
                    scon.Open();


                    // Same steps as the All branch, but balance=0 keeps only rows with exactly
                    // zero balance.
                    sdap = new System.Data.SqlClient.SqlDataAdapter("select * from compbalance where class=@class and division=@division and balance=0 order by class,division,rollno", scon);
                    sdap.SelectCommand.Parameters.AddWithValue("@class", cls);
                    sdap.SelectCommand.Parameters.AddWithValue("@division", division);
                    rd = new ReportDocument();
                    string folder = Application.StartupPath;
                    // For a startup path of C:\App\bin\Debug, "bin" is found at index 7, so folder
                    // becomes C:\App\ and C:\App\CompReport1.rpt is read.
                    folder = folder.LastIndexOf("bin") < 0 ? folder + System.IO.Path.DirectorySeparatorChar : folder.Substring(0, folder.LastIndexOf("bin"));
                    rd.Load(folder + @"CompReport1.rpt");


                    DataSet1 dset = new DataSet1();
                    sdap.Fill(dset, "compbalance");


                    rd.SetDataSource(dset);

                    crystalReportViewer1.ReportSource = rd;
                    scon.Close();
                }
                if (filter == ">0")
                {
                    scon.Open();


                    // Keeps only rows with a positive balance; zero and negative balances are left
                    // out.
                    sdap = new System.Data.SqlClient.SqlDataAdapter("select * from compbalance where class=@class and division=@division and balance>0 order by class,division,rollno", scon);
                    sdap.SelectCommand.Parameters.AddWithValue("@class", cls);
                    sdap.SelectCommand.Parameters.AddWithValue("@division", division);
                    rd = new ReportDocument();
                    string folder = Application.StartupPath;
                    folder = folder.LastIndexOf("bin") < 0 ? folder + System.IO.Path.DirectorySeparatorChar : folder.Substring(0, folder.LastIndexOf("bin"));
                    rd.Load(folder + @"CompReport1.rpt");


                    DataSet1 dset = new DataSet1();
                    sdap.Fill(dset, "compbalance");


                    rd.SetDataSource(dset);

                    crystalReportViewer1.ReportSource = rd;
                    scon.Close();
                }
            }
            finally
            {
                // Closes the connection even when opening, filling or loading the report throws;
                // closing an already closed SqlConnection has no effect.
                scon.Close();
            }
        }

        private void CompReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps this instance for a later Show; Load is raised only
            // before the first display, so the selections are not read again.
            this.Hide();
            e.Cancel = true;
        }
    }
}
