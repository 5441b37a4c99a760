namespace FeeCollectionSystem
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The typed report over vnReport1.rpt that CachedvnReport1 creates.
    /// </summary>
    public class vnReport1 : ReportClass
    {
        public vnReport1()
        {
        }

        public override string ResourceName
        {
            get { return "vnReport1.rpt"; }
            set { }
        }
    }
}
