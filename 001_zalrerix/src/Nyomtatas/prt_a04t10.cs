using CrystalDecisions.CrystalReports.Engine;

namespace zalrerix.Nyomtatas
{
    /// <summary>
    /// Typed wrapper for the embedded prt_a04t10.rpt layout, which prints the expandable table a04t10 (ne_a04t10).
    /// </summary>
    public class prt_a04t10 : ReportClass
    {
        public override string ResourceName
        {
            get { return "prt_a04t10.rpt"; }
            set { }
        }
    }
}
