using System.Data;

namespace FeeCollectionSystem
{
    /// <summary>
    /// The typed dataset that the report forms fill: one table for each balance report, with the
    /// columns of schema.sql.
    /// </summary>
    public class DataSet1 : DataSet
    {
        public DataSet1()
        {
            DataSetName = "DataSet1";
            foreach (string name in new[] { "vnbalance", "compbalance" })
            {
                DataTable table = Tables.Add(name);
                table.Columns.Add("class", typeof(string));
                table.Columns.Add("division", typeof(string));
                table.Columns.Add("rollno", typeof(int));
                table.Columns.Add("balance", typeof(double));
            }
        }
    }
}
